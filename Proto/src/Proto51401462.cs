/*
 * Carries a list of ProtoItem entries and a download_url string in two field slots. reset disposes
 * and clears the items, attaches item_list to slot 0 and blanks the string. Serialize copies both
 * members into the slots before serialize_stream, and Deserialize resets, reads the stream, then
 * moves the items and the string into the members.
 */
namespace Proto
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  
  
  public class Proto51401462 : ProtoMessage, IDisposable, IObjectInPool
  {
    public System.Collections.Generic.List<ProtoItem> item_list = new System.Collections.Generic.List<ProtoItem>();
    public string download_url = "";
    public Proto51401462() {
      m_field_size = 2;
      init_fields();
      reset();
    }
    public void reset() {
      ProtoField field = null;
      field = m_field_list[0];
      field.field_type = 108;
      field.field_type_name = "ProtoItem";
      if ((this.item_list != null)
           && (this.item_list.Count > 0)) {
        for (int i = 0; (i < this.item_list.Count); i = (i + 1)) {
          this.item_list[i].Dispose();
        }
        this.item_list.Clear();
      }
      // An empty slot 0 is pointed at item_list; otherwise the list it holds, which is item_list
      // after Serialize, is only cleared.
      if ((field.object_value == null)) {
        field.object_value = this.item_list;
      }
      else {
        (field.object_value as System.Collections.IList).Clear();
      }
      field = m_field_list[1];
      field.field_type = 7;
      field.string_value = "";
      this.download_url = "";
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto51401462>("Proto51401462", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].object_value = this.item_list;
      m_field_list[1].string_value = this.download_url;
      serialize_stream(stream);
    }
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      System.Collections.IList obj_list;
      field = m_field_list[0];
      // The slot is set to null and its items are copied into item_list, any that are not
      // ProtoItem becoming null; the source list is cleared afterwards.
      obj_list = (field.object_value as System.Collections.IList);
      field.object_value = null;
      if ((obj_list != null)) {
        for (int i = 0; (i < obj_list.Count); i = (i + 1)) {
          this.item_list.Add((obj_list[i] as ProtoItem));
        }
        obj_list.Clear();
      }
      field = m_field_list[1];
      this.download_url = field.string_value;
    }
  }
}
