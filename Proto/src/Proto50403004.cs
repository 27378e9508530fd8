/*
 * Carries type, page, page_amount and a list of STHistoryRankUnit entries across four slots of the
 * inherited field list. reset zeroes the integers, disposes and clears the entries, and attaches
 * rank_info to slot 3. Serialize fills the slots from the members before serialize_stream;
 * Deserialize resets, reads the stream, then moves the slot values into the members.
 */
namespace Proto
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  
  
  public class Proto50403004 : ProtoMessage, IDisposable, IObjectInPool
  {
    public int type = 0;
    public int page = 0;
    public int page_amount = 0;
    public System.Collections.Generic.List<STHistoryRankUnit> rank_info = new System.Collections.Generic.List<STHistoryRankUnit>();
    public Proto50403004() {
      m_field_size = 4;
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
      field = m_field_list[2];
      field.field_type = 1;
      field.int32_value = 0;
      this.page_amount = 0;
      field = m_field_list[3];
      field.field_type = 108;
      field.field_type_name = "STHistoryRankUnit";
      // Each entry is disposed before the list is cleared, so a reset instance keeps no elements
      // from earlier use.
      if ((this.rank_info != null)
           && (this.rank_info.Count > 0)) {
        for (int i = 0; (i < this.rank_info.Count); i = (i + 1)) {
          this.rank_info[i].Dispose();
        }
        this.rank_info.Clear();
      }
      // An empty slot 3 is pointed at rank_info; otherwise the list it holds, which is rank_info
      // itself after Serialize, is only cleared.
      if ((field.object_value == null)) {
        field.object_value = this.rank_info;
      }
      else {
        (field.object_value as System.Collections.IList).Clear();
      }
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto50403004>("Proto50403004", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].int32_value = this.type;
      m_field_list[1].int32_value = this.page;
      m_field_list[2].int32_value = this.page_amount;
      m_field_list[3].object_value = this.rank_info;
      serialize_stream(stream);
    }
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      System.Collections.IList obj_list;
      field = m_field_list[0];
      this.type = field.int32_value;
      field = m_field_list[1];
      this.page = field.int32_value;
      field = m_field_list[2];
      this.page_amount = field.int32_value;
      field = m_field_list[3];
      // The slot's list is detached and its items are added to rank_info, with any item that is
      // not an STHistoryRankUnit added as null; the source list is then cleared.
      obj_list = (field.object_value as System.Collections.IList);
      field.object_value = null;
      if ((obj_list != null)) {
        for (int i = 0; (i < obj_list.Count); i = (i + 1)) {
          this.rank_info.Add((obj_list[i] as STHistoryRankUnit));
        }
        obj_list.Clear();
      }
    }
  }
}
