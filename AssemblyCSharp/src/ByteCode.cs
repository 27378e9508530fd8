/*
 * Holds one received frame: its message id, the error code from the third header int, and the body
 * array, kept as passed without copying.
 */
namespace AssemblyCSharp
{
    public class ByteCode
    {
        private int id;
        private int errorCode;
        private byte[] body;

        public ByteCode(int id, int errorCode, byte[] body)
        {
            this.id = id;
            this.errorCode = errorCode;
            this.body = body;
        }

        public int getId()
        {
            return id;
        }

        public int getErrorCode()
        {
            return errorCode;
        }

        public byte[] getBody()
        {
            return body;
        }
    }
}
