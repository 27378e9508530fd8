/*
 * Carries target_value, cur_value and can_get plus a list of TipsItem entries across four field
 * slots. reset zeroes the integers, disposes every TipsItem before clearing the list, and attaches
 * tipsItem to slot 3. Serialize copies the members into the slots ahead of serialize_stream;
 * Deserialize resets, reads the stream, then moves the slot values into the members.
 */
namespace Proto
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  
  
  public class Proto51401806 : ProtoMessage, IDisposable, IObjectInPool
  {
    public int target_value = 0;
    public int cur_value = 0;
    public int can_get = 0;
    public System.Collections.Generic.List<TipsItem> tipsItem = new System.Collections.Generic.List<TipsItem>();
    /// <summary>
    /// The slot count is set before init_fields, and reset comes after because it indexes slots 0
    /// to 3.
    /// </summary>
    public Proto51401806() {
      m_field_size = 4;
      init_fields();
      reset();
    }
    public void reset() {
      ProtoField field = null;
      field = m_field_list[0];
      field.field_type = 1;
      field.int32_value = 0;
      target_value = 0;
      field = m_field_list[1];
      field.field_type = 1;
      field.int32_value = 0;
      cur_value = 0;
      field = m_field_list[2];
      field.field_type = 1;
      field.int32_value = 0;
      can_get = 0;
      field = m_field_list[3];
      field.field_type = 108;
      field.field_type_name = "TipsItem";
      if ((this.tipsItem != null)
           && (this.tipsItem.Count > 0)) {
        for (int i = 0; (i < this.tipsItem.Count); i = (i + 1)) {
          this.tipsItem[i].Dispose();
        }
        this.tipsItem.Clear();
      }
      // An empty slot 3 is pointed at tipsItem; if it already holds a list, for example tipsItem
      // after Serialize, that list is only cleared.
      if ((field.object_value == null)) {
        field.object_value = this.tipsItem;
      }
      else {
        (field.object_value as System.Collections.IList).Clear();
      }
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto51401806>("Proto51401806", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].int32_value = this.target_value;
      m_field_list[1].int32_value = this.cur_value;
      m_field_list[2].int32_value = this.can_get;
      m_field_list[3].object_value = this.tipsItem;
      serialize_stream(stream);
    }
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      System.Collections.IList obj_list;
      field = m_field_list[0];
      this.target_value = field.int32_value;
      field = m_field_list[1];
      this.cur_value = field.int32_value;
      field = m_field_list[2];
      this.can_get = field.int32_value;
      field = m_field_list[3];
      // Slot 3's list is taken and the slot is set to null; its items go into tipsItem, any
      // non-TipsItem becoming null, and the source list is cleared afterwards.
      obj_list = (field.object_value as System.Collections.IList);
      field.object_value = null;
      if ((obj_list != null)) {
        for (int j = 0; (j < obj_list.Count); j = (j + 1)) {
          this.tipsItem.Add((obj_list[j] as TipsItem));
        }
        obj_list.Clear();
      }
    }
  }
}
