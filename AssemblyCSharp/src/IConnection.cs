/*
 * Connection contract: connecting, sending a bare command or a message, and polling incoming data
 * with update.
 */
using Proto;

namespace AssemblyCSharp
{
    public interface IConnection
    {
        void connect(string host, int port);
        void sendMsg(BaseCmd cmd);
        void sendMsg(ProtoMessage msg);
        void update();
    }
}
