/*
 * Holds a two-integer message, type and page, kept in two slots of the inherited field list. reset
 * zeroes both slots and members. Serialize copies the members into the slots before
 * serialize_stream, and Deserialize resets, reads the stream, then copies the slots back into the
 * members.
 */
namespace Proto
{
  using System;
  
  
  public class Proto10403004 : ProtoMessage, IDisposable, IObjectInPool
  {
    public int type = 0;
    public int page = 0;
    /// <summary>
    /// m_field_size is set before init_fields, and reset runs afterwards because it indexes slots 0
    /// and 1.
    /// </summary>
    public Proto10403004() {
      m_field_size = 2;
      init_fields();
      reset();
    }
    public void reset() {
      ProtoField field = null;
      field = m_field_list[0];
      field.field_type = 1;
      field.int32_value = 0;
      this.type = 0;
      field = m_field_list[1];
      field.field_type = 1;
      field.int32_value = 0;
      this.page = 0;
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto10403004>("Proto10403004", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].int32_value = this.type;
      m_field_list[1].int32_value = this.page;
      serialize_stream(stream);
    }
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      field = m_field_list[0];
      this.type = field.int32_value;
      field = m_field_list[1];
      this.page = field.int32_value;
    }
  }
}
