/*
 * Shared pool of messages keyed by class name: Dispose on a message pushes it here, and
 * get_instance pops the most recently pushed one and resets it, or else creates a new Proto.<name>
 * by reflection.
 */
namespace Proto
{
  using System;
  using System.Collections.Generic;
  
  
  /// <summary>
  /// Gives out messages by class name, from the pool of disposed ones before making new ones.
  /// </summary>
  public class ProtoFactory
  {
    private static ProtoFactory m_instance = new ProtoFactory();
    private Dictionary<string, Stack<IObjectInPool>> m_pool = new Dictionary<string, Stack<IObjectInPool>>();
    public static ProtoFactory Instance() {
      return m_instance;
    }
    public void recycle_instance<T>(string name, T obj) where T : IObjectInPool {
      m_pool.TryAdd(name, new Stack<IObjectInPool>());
      m_pool[name].Push(obj);
    }
    public ProtoMessage get_instance(string name) {
      Stack<IObjectInPool> pool = null;
      if (m_pool.TryGetValue(name, out pool) && (pool.Count > 0)) {
        IObjectInPool obj = pool.Pop();
        obj.reset();
        return (obj as ProtoMessage);
      }
      // An unknown name leaves Type.GetType null, so CreateInstance throws.
      return (Activator.CreateInstance(Type.GetType("Proto." + name)) as ProtoMessage);
    }
  }
}
