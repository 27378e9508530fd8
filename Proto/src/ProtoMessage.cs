/*
 * Base of every message: a subclass sets m_field_size, calls init_fields, then sets the slots'
 * types. serialize_stream writes each non-empty slot as its index and value and ends with -1;
 * unserialize_stream reads index and value pairs until a negative index, choosing how to read by
 * the slot's field_type.
 */
namespace Proto
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  
  
  /// <summary>
  /// Base of every message: its field slots, each written as slot index and value.
  /// </summary>
  public abstract class ProtoMessage
  {
    protected int m_field_size = 0;
    protected ProtoField[] m_field_list = null;
    protected void init_fields() {
      m_field_list = new ProtoField[m_field_size];
      for (int i = 0; (i < m_field_size); i = (i + 1)) {
        m_field_list[i] = new ProtoField();
      }
    }
    protected void serialize_stream(ProtoWriterStream stream) {
      for (int i = 0; (i < m_field_size); i = (i + 1)) {
        ProtoField field = m_field_list[i];
        IList list = (field.object_value as IList);
        // A slot with int 0, an empty string and no or an empty list is skipped, so zeros cost
        // nothing and read back as reset left them.
        if ((field.int32_value == 0) && (field.string_value == "") && ((list == null) || (list.Count == 0))) {
          continue;
        }
        stream.Write(i);
        // Type 7 is a string, which BinaryWriter writes with a length prefix.
        if ((field.field_type == 7)) {
          stream.Write(field.string_value);
        }
        else if ((list == null)) {
          stream.Write(field.int32_value);
        }
        else {
          // A list goes as its count then its items: ids [3,9] in slot 0 of type 101 write 0, 2,
          // 3, 9; other list types nest each item's own Serialize, -1 included.
          stream.Write(list.Count);
          foreach (object item in list) {
            if ((field.field_type == 101)) {
              stream.Write((int)item);
            }
            else {
              (item as ProtoMessage).Serialize(stream);
            }
          }
        }
      }
      stream.Write(-1);
    }
    protected void unserialize_stream(ProtoReaderStream stream) {
      for (int i = stream.ReadInt32(); (i >= 0); i = stream.ReadInt32()) {
        // An index at or past m_field_size throws IndexOutOfRangeException.
        ProtoField field = m_field_list[i];
        if ((field.field_type == 7)) {
          field.string_value = stream.ReadString();
        }
        else if ((field.field_type == 101)) {
          List<int> values = new List<int>();
          // A count of 0 or less gives an empty list.
          for (int n = stream.ReadInt32(); (n > 0); n = (n - 1)) {
            values.Add(stream.ReadInt32());
          }
          field.object_value = values;
        }
        else if ((field.field_type == 108)) {
          List<ProtoMessage> items = new List<ProtoMessage>();
          for (int n = stream.ReadInt32(); (n > 0); n = (n - 1)) {
            // Entries are made by ProtoFactory from field_type_name, so they may be pooled
            // instances reset for reuse.
            ProtoMessage item = ProtoFactory.Instance().get_instance(field.field_type_name);
            item.Deserialize(stream);
            items.Add(item);
          }
          field.object_value = items;
        }
        else {
          field.int32_value = stream.ReadInt32();
        }
      }
    }
    public abstract void Serialize(ProtoWriterStream stream);
    public abstract void Deserialize(ProtoReaderStream stream);
  }
}
