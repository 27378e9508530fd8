/*
 * Wraps one integer, left_time, in a single-slot message: reset zeroes slot and member, Serialize
 * copies the member into the slot before serialize_stream, and Deserialize resets, reads and
 * copies it back.
 */
namespace Proto
{
  using System;
  
  
  public class Proto50403005 : ProtoMessage, IDisposable, IObjectInPool
  {
    public int left_time = 0;
    public Proto50403005() {
      m_field_size = 1;
      init_fields();
      reset();
    }
    public void reset() {
      ProtoField field = null;
      field = m_field_list[0];
      field.field_type = 1;
      field.int32_value = 0;
      this.left_time = 0;
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto50403005>("Proto50403005", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].int32_value = this.left_time;
      serialize_stream(stream);
    }
    /// <summary>
    /// Because reset runs first, a stream that leaves the slot untouched yields left_time 0.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      field = m_field_list[0];
      this.left_time = field.int32_value;
    }
  }
}
