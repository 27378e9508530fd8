/*
 * Hands out one shared IConnection per name, creating an unconnected TcpConnection the first time
 * a name is asked for and returning that same object afterwards.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
    public class ConnectionManager
    {
        private static Dictionary<string, IConnection> connections = new Dictionary<string, IConnection>();

        public static IConnection getConnection(string name)
        {
            if (!connections.ContainsKey(name))
            {
                connections[name] = new TcpConnection();
            }
            return connections[name];
        }
    }
}
