// Stand-in for the game's server: prints the requests it receives and answers them from a rules file.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Proto;

public class GameServer
{
    public TcpListener listener;
    public string[] rules;
    private BinaryWriter writer;

    public GameServer(int port, string[] rules)
    {
        this.rules = rules;
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
    }

    public static void Main(string[] args)
    {
        new GameServer(int.Parse(args[0]), File.ReadAllLines(args[1])).run();
    }

    public void run()
    {
        while (true)
        {
            NetworkStream stream = listener.AcceptTcpClient().GetStream();
            BinaryReader reader = new BinaryReader(stream);
            writer = new BinaryWriter(stream);
            try
            {
                answer(0);
                while (true)
                {
                    int length = reader.ReadInt32();
                    int id = reader.ReadInt32();
                    reader.ReadInt32();
                    recv(id, reader.ReadBytes(length));
                    answer(id);
                }
            }
            catch (IOException)
            {
            }
        }
    }

    private void recv(int id, byte[] body)
    {
        string text = "recv " + id;
        ProtoMessage msg = message(id);
        if (msg != null)
        {
            msg.Deserialize(new ProtoReaderStream(body));
            foreach (FieldInfo field in msg.GetType().GetFields())
            {
                object value = field.GetValue(msg);
                text += " " + field.Name + "=" + (value is IList list ? string.Join(",", list.Cast<object>()) : value);
            }
        }
        Console.WriteLine(text);
    }

    private void answer(int when)
    {
        foreach (string rule in rules.Where(rule => rule.Split(' ')[0] == when.ToString()))
        {
            string[] words = rule.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            ProtoWriterStream body = new ProtoWriterStream();
            ProtoMessage msg = message(int.Parse(words[1]));
            if (msg != null)
            {
                foreach (string word in words.Skip(3))
                {
                    FieldInfo field = msg.GetType().GetField(word.Split('=')[0]);
                    field.SetValue(msg, parse(field.FieldType, word.Substring(word.IndexOf('=') + 1)));
                }
                msg.Serialize(body);
            }
            byte[] bytes = body.ToArray();
            writer.Write(bytes.Length);
            writer.Write(int.Parse(words[1]));
            writer.Write(int.Parse(words[2]));
            writer.Write(bytes);
        }
    }

    private static ProtoMessage message(int id)
    {
        Type type = Type.GetType("Proto.Proto" + id + ", Proto");
        return type == null ? null : Activator.CreateInstance(type) as ProtoMessage;
    }

    private static object parse(Type type, string text)
    {
        if (!type.IsGenericType)
        {
            return Convert.ChangeType(text, type);
        }
        IList list = Activator.CreateInstance(type) as IList;
        Type item = type.GetGenericArguments()[0];
        if (item == typeof(int))
        {
            foreach (string number in text.Split(','))
            {
                list.Add(int.Parse(number));
            }
        }
        else
        {
            for (int i = 0; i < int.Parse(text); i++)
            {
                list.Add(Activator.CreateInstance(item));
            }
        }
        return list;
    }
}
