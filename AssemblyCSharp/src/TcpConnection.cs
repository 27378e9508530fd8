/*
 * Frames messages over one TcpClient as a 12-byte header of three ints (body length, message id,
 * error code) followed by the body. Sending writes a frame straight to the socket stream; update
 * moves all waiting bytes into a buffer, dispatches each complete frame through MsgUtil in order
 * and keeps any partial tail for the next call. connect must succeed before any send or update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Proto;

namespace AssemblyCSharp
{
    public class TcpConnection : IConnection
    {
        private TcpClient client;
        private List<byte> received = new List<byte>();

        public void connect(string host, int port)
        {
            client = new TcpClient(host, port);
        }

        public void sendMsg(BaseCmd cmd)
        {
            send(cmd.getId(), new byte[0]);
        }

        public void sendMsg(ProtoMessage msg)
        {
            ProtoWriterStream stream = new ProtoWriterStream();
            msg.Serialize(stream);
            // The id is the class name after its first five characters, so Proto11400803 goes out
            // with id 11400803.
            send(int.Parse(msg.GetType().Name.Substring(5)), stream.ToArray());
        }

        private void send(int id, byte[] body)
        {
            BinaryWriter writer = new BinaryWriter(client.GetStream());
            writer.Write(body.Length);
            writer.Write(id);
            writer.Write(0);
            writer.Write(body);
        }

        public void update()
        {
            while (client.Available > 0)
            {
                byte[] buffer = new byte[client.Available];
                received.AddRange(buffer[..client.GetStream().Read(buffer, 0, buffer.Length)]);
            }
            byte[] data = received.ToArray();
            int used = 0;
            // A frame needs its 12 header bytes plus its full body: with 20 buffered bytes and a
            // length of 8, end is 20 and it is dispatched; with 19 bytes it waits.
            while (data.Length - used >= 12 && data.Length - used - 12 >= BitConverter.ToInt32(data, used))
            {
                int end = used + 12 + BitConverter.ToInt32(data, used);
                ByteCode bc = new ByteCode(BitConverter.ToInt32(data, used + 4), BitConverter.ToInt32(data, used + 8), data[(used + 12)..end]);
                used = end;
                MsgUtil.dispatch(bc);
            }
            received.RemoveRange(0, used);
        }
    }
}
