namespace Proto
{
  using System;
  using System.IO;
  
  
  /// <summary>
  /// The bytes of one message body, as they are written.
  /// </summary>
  public class ProtoWriterStream : BinaryWriter
  {
    public ProtoWriterStream() : base(new MemoryStream()) {
    }
    public byte[] ToArray() {
      return (BaseStream as MemoryStream).ToArray();
    }
  }
}
