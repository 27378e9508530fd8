// Stand-in for the Unity engine: the script base class and the console log, no engine behind them.
using System;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
