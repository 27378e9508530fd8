/*
 * Slot-less message used as the entry type of Proto51400805's list; it writes only the -1 marker,
 * and Dispose returns it to the pool that get_instance draws entries from.
 */
namespace Proto
{
  using System;
  
  
  /// <summary>
  /// One pair entry; it carries no fields.
  /// </summary>
  public class ProtoPairObj : ProtoMessage, IDisposable, IObjectInPool
  {
    public ProtoPairObj() {
      m_field_size = 0;
      init_fields();
      reset();
    }
    public void reset() {
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<ProtoPairObj>("ProtoPairObj", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      serialize_stream(stream);
    }
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
    }
  }
}
