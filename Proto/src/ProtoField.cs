namespace Proto
{
  using System;
  
  
  /// <summary>
  /// One field slot of a message: its type and its value.
  /// </summary>
  public class ProtoField
  {
    public int field_type = 0;
    public string field_type_name = "";
    public int int32_value = 0;
    public string string_value = "";
    public object object_value = null;
  }
}
