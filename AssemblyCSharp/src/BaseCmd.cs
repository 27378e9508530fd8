/*
 * Holds the message id of a request that TcpConnection sends with an empty body.
 */
namespace AssemblyCSharp
{
    public class BaseCmd
    {
        private int id;

        public BaseCmd(int id)
        {
            this.id = id;
        }

        public int getId()
        {
            return id;
        }
    }
}
