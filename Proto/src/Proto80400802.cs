/*
 * Push message with the int32 vip_type in slot 0; Serialize and Deserialize copy it to and from
 * that slot, and Dispose pools the instance under its class name.
 */
namespace Proto
{
  using System;
  
  
  /// <summary>
  /// Push telling that the VIP fashion changed, with the int32 vip_type.
  /// </summary>
  public class Proto80400802 : ProtoMessage, IDisposable, IObjectInPool
  {
    public int vip_type = 0;
    public Proto80400802() {
      m_field_size = 1;
      init_fields();
      reset();
    }
    public void reset() {
      ProtoField field = null;
      field = m_field_list[0];
      field.field_type = 1;
      field.int32_value = 0;
      this.vip_type = 0;
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto80400802>("Proto80400802", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].int32_value = this.vip_type;
      serialize_stream(stream);
    }
    /// <summary>
    /// A vip_type of 0 is never written, so on parse it comes from the reset here, not from the
    /// stream.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      field = m_field_list[0];
      this.vip_type = field.int32_value;
    }
  }
}
