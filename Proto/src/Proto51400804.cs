/*
 * Ten-slot VIP info reply whose public fields map to slots 0 to 9 in declaration order, and that
 * slot index is what goes on the wire. Serialize copies every field into its slot before writing;
 * Deserialize resets, parses and copies the slots back; Dispose pools the instance.
 */
namespace Proto
{
  using System;
  
  
  /// <summary>
  /// Reply with the VIP info: vip_type, the isHaveGift flag and eight int32 counts and amounts.
  /// </summary>
  public class Proto51400804 : ProtoMessage, IDisposable, IObjectInPool
  {
    public int vip_type = 0;
    public bool isHaveGift = false;
    public int free_dg_pro_cool = 0;
    public int free_divine_get = 0;
    public int free_divine_reset = 0;
    public int free_transfer = 0;
    public int need_gold = 0;
    public int gold = 0;
    public int vip_gift = 0;
    public int free_relive_times = 0;
    public Proto51400804() {
      // Must match the ten slots indexed below; a lower count leaves m_field_list too short for
      // reset.
      m_field_size = 10;
      init_fields();
      reset();
    }
    public void reset() {
      ProtoField field = null;
      field = m_field_list[0];
      field.field_type = 1;
      field.int32_value = 0;
      this.vip_type = 0;
      field = m_field_list[1];
      // Type 10 is none of 7, 101 or 108, the types ProtoMessage treats specially, so this flag
      // travels as an int32.
      field.field_type = 10;
      field.int32_value = 0;
      this.isHaveGift = false;
      field = m_field_list[2];
      field.field_type = 1;
      field.int32_value = 0;
      this.free_dg_pro_cool = 0;
      field = m_field_list[3];
      field.field_type = 1;
      field.int32_value = 0;
      this.free_divine_get = 0;
      field = m_field_list[4];
      field.field_type = 1;
      field.int32_value = 0;
      this.free_divine_reset = 0;
      field = m_field_list[5];
      field.field_type = 1;
      field.int32_value = 0;
      this.free_transfer = 0;
      field = m_field_list[6];
      field.field_type = 1;
      field.int32_value = 0;
      this.need_gold = 0;
      field = m_field_list[7];
      field.field_type = 1;
      field.int32_value = 0;
      this.gold = 0;
      field = m_field_list[8];
      field.field_type = 1;
      field.int32_value = 0;
      this.vip_gift = 0;
      field = m_field_list[9];
      field.field_type = 1;
      field.int32_value = 0;
      this.free_relive_times = 0;
    }
    public void Dispose() {
      ProtoFactory.Instance().recycle_instance<Proto51400804>("Proto51400804", this);
    }
    public override void Serialize(ProtoWriterStream stream) {
      m_field_list[0].int32_value = this.vip_type;
      // true becomes 1 and false 0, and as a zero value false is left out of the stream.
      m_field_list[1].int32_value = (this.isHaveGift ? 1 : 0);
      m_field_list[2].int32_value = this.free_dg_pro_cool;
      m_field_list[3].int32_value = this.free_divine_get;
      m_field_list[4].int32_value = this.free_divine_reset;
      m_field_list[5].int32_value = this.free_transfer;
      m_field_list[6].int32_value = this.need_gold;
      m_field_list[7].int32_value = this.gold;
      m_field_list[8].int32_value = this.vip_gift;
      m_field_list[9].int32_value = this.free_relive_times;
      // With only gold set to 500, the stream holds index 7, then 500, then the -1 end marker;
      // every zero slot is skipped.
      serialize_stream(stream);
    }
    public override void Deserialize(ProtoReaderStream stream) {
      // Resetting first means any slot absent from the stream yields 0 or false, not a value left
      // from the pooled instance's last use.
      this.reset();
      this.unserialize_stream(stream);
      ProtoField field;
      field = m_field_list[0];
      this.vip_type = field.int32_value;
      field = m_field_list[1];
      // Any nonzero int reads as true, not only 1.
      this.isHaveGift = (field.int32_value != 0);
      field = m_field_list[2];
      this.free_dg_pro_cool = field.int32_value;
      field = m_field_list[3];
      this.free_divine_get = field.int32_value;
      field = m_field_list[4];
      this.free_divine_reset = field.int32_value;
      field = m_field_list[5];
      this.free_transfer = field.int32_value;
      field = m_field_list[6];
      this.need_gold = field.int32_value;
      field = m_field_list[7];
      this.gold = field.int32_value;
      field = m_field_list[8];
      this.vip_gift = field.int32_value;
      field = m_field_list[9];
      this.free_relive_times = field.int32_value;
    }
  }
}
