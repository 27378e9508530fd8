/*
 * Routes each received ByteCode to the handlers registered under its message id as decimal text,
 * passing them the ByteCode itself, and parses a body into a message instance taken from
 * ProtoFactory.
 */
using System;
using System.Collections.Generic;
using Proto;

namespace AssemblyCSharp
{
    public class MsgUtil
    {
        private static Dictionary<string, List<Action<object>>> listeners = new Dictionary<string, List<Action<object>>>();

        public static void addEventListener(string id, Action<object> handler)
        {
            // TryAdd keeps an existing list, so handlers for one id pile up and run in the order
            // added.
            listeners.TryAdd(id, new List<Action<object>>());
            listeners[id].Add(handler);
        }

        public static void dispatch(ByteCode bc)
        {
            List<Action<object>> handlers;
            if (listeners.TryGetValue(bc.getId().ToString(), out handlers))
            {
                // Looping over a copy lets a handler register new listeners during dispatch.
                foreach (Action<object> handler in handlers.ToArray())
                {
                    handler(bc);
                }
            }
        }

        public static ProtoMessage unSerialize(byte[] body, Type type)
        {
            ProtoMessage msg = ProtoFactory.Instance().get_instance(type.Name);
            msg.Deserialize(new ProtoReaderStream(body));
            return msg;
        }
    }
}
