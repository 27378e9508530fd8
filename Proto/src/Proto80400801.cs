/*
 * Push message with one int32, left_time, in slot 0, copied into the slot before serializing and
 * out of it after reset and parsing; Dispose hands the instance back to ProtoFactory.
 */
namespace Proto
{
  using System;
  
  
  /// <summary>
  /// Push with the VIP time left, an int32 left_time.
  /// </summary>
  public class Proto80400801 : ProtoMessage, IDisposable, IObjectInPool
  {
    public int left_time = 0;
    public Proto80400801() {
      m_field_size = 1;
      init_fields();
      reset();
    }
    /// <summary>
    /// Called by the constructor and by ProtoFactory when reusing a pooled instance, so a reused
    /// message starts with left_time 0.
    /// </summary>
    public void reset() {
      ProtoField field = null;
      field = m_field_list[0];
      field.field_type = 1;
      field.int32_value = 0;
      this.left_time = 0;
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto80400801>("Proto80400801", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].int32_value = this.left_time;
      serialize_stream(stream);
    }
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      field = m_field_list[0];
      this.left_time = field.int32_value;
    }
  }
}
