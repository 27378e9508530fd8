/*
 * Carries a flag and a list of integers in two field slots. The flag is written as an integer, 1
 * for true and 0 for false, and the list slot is given recharge_record. Serialize fills the slots
 * before serialize_stream, and Deserialize reads them back after a reset.
 */
namespace Proto
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  
  
  public class Proto51400203 : ProtoMessage, IDisposable, IObjectInPool
  {
    public bool double_recharge = false;
    public System.Collections.Generic.List<int> recharge_record = new System.Collections.Generic.List<int>();
    public Proto51400203() {
      m_field_size = 2;
      init_fields();
      reset();
    }
    public void reset() {
      ProtoField field = null;
      field = m_field_list[0];
      field.field_type = 10;
      field.int32_value = 0;
      this.double_recharge = false;
      field = m_field_list[1];
      field.field_type = 101;
      this.recharge_record.Clear();
      if ((field.object_value == null)) {
        field.object_value = this.recharge_record;
      }
      else {
        (field.object_value as System.Collections.IList).Clear();
      }
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto51400203>("Proto51400203", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].int32_value = (this.double_recharge ? 1 : 0);
      m_field_list[1].object_value = this.recharge_record;
      serialize_stream(stream);
    }
    public override void Deserialize(ProtoReaderStream stream) {
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      field = m_field_list[0];
      // Any nonzero slot value counts as true, so both 1 and 5 give true.
      this.double_recharge = (field.int32_value != 0);
      field = m_field_list[1];
      // recharge_record is replaced by the list the slot holds, and the slot drops its reference,
      // so the next reset attaches this list to the slot again.
      this.recharge_record = (field.object_value as System.Collections.Generic.List<int>);
      field.object_value = null;
    }
  }
}
