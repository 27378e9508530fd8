/*
 * Request carrying a list of int fashion_item_id in slot 0 as type 101, which ProtoMessage writes
 * as a count followed by each int.
 */
namespace Proto
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  
  
  /// <summary>
  /// Request to wear VIP fashion, with a list of int fashion_item_id.
  /// </summary>
  public class Proto11400806 : ProtoMessage, IDisposable, IObjectInPool
  {
    public System.Collections.Generic.List<int> fashion_item_id = new System.Collections.Generic.List<int>();
    public Proto11400806() {
      m_field_size = 1;
      init_fields();
      reset();
    }
    public void reset() {
      ProtoField field = null;
      field = m_field_list[0];
      field.field_type = 101;
      this.fashion_item_id.Clear();
      // The first reset makes the slot share fashion_item_id; later resets clear whichever list
      // the slot holds.
      if ((field.object_value == null)) {
        field.object_value = this.fashion_item_id;
      }
      else {
        (field.object_value as System.Collections.IList).Clear();
      }
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto11400806>("Proto11400806", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].object_value = this.fashion_item_id;
      serialize_stream(stream);
    }
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      field = m_field_list[0];
      // Takes the parsed list; if slot 0 was absent, the slot still holds this object's own
      // emptied list. Nulling the slot lets the next reset re-link it to fashion_item_id.
      this.fashion_item_id = (field.object_value as System.Collections.Generic.List<int>);
      field.object_value = null;
    }
  }
}
