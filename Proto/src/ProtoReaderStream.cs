namespace Proto
{
  using System;
  using System.IO;
  
  
  /// <summary>
  /// The bytes of one message body, as they are read.
  /// </summary>
  public class ProtoReaderStream : BinaryReader
  {
    public ProtoReaderStream(byte[] body) : base(new MemoryStream(body)) {
    }
  }
}
