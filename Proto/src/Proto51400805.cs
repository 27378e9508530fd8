/*
 * Reply carrying vip_fashion_set, a list of ProtoPairObj entries in slot 0 as type 108;
 * ProtoMessage makes each parsed entry through ProtoFactory, and this class moves them into its
 * own list.
 */
namespace Proto
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  
  
  /// <summary>
  /// Reply with the VIP fashion sets, a list of ProtoPairObj.
  /// </summary>
  public class Proto51400805 : ProtoMessage, IDisposable, IObjectInPool
  {
    public System.Collections.Generic.List<ProtoPairObj> vip_fashion_set = new System.Collections.Generic.List<ProtoPairObj>();
    public Proto51400805() {
      m_field_size = 1;
      init_fields();
      reset();
    }
    public void reset() {
      ProtoField field = null;
      field = m_field_list[0];
      field.field_type = 108;
      // This name goes to ProtoFactory.get_instance for each entry, so it must name a class in the
      // Proto namespace.
      field.field_type_name = "ProtoPairObj";
      if ((this.vip_fashion_set != null)
           && (this.vip_fashion_set.Count > 0)) {
        // Entries go back to the factory pool before the list is cleared, so a caller must not
        // keep them past a reset or Deserialize.
        for (int i = 0; (i < this.vip_fashion_set.Count); i = (i + 1)) {
          this.vip_fashion_set[i].Dispose();
        }
        this.vip_fashion_set.Clear();
      }
      if ((field.object_value == null)) {
        field.object_value = this.vip_fashion_set;
      }
      else {
        (field.object_value as System.Collections.IList).Clear();
      }
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto51400805>("Proto51400805", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].object_value = this.vip_fashion_set;
      serialize_stream(stream);
    }
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      System.Collections.IList obj_list;
      field = m_field_list[0];
      obj_list = (field.object_value as System.Collections.IList);
      // Nulling the slot lets the next reset re-link it to vip_fashion_set; if slot 0 was absent,
      // obj_list is that already-empty list and nothing is added.
      field.object_value = null;
      if ((obj_list != null)) {
        for (int i = 0; (i < obj_list.Count); i = (i + 1)) {
          this.vip_fashion_set.Add((obj_list[i] as ProtoPairObj));
        }
        obj_list.Clear();
      }
    }
  }
}
