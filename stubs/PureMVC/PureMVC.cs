// Stand-in for the PureMVC framework: proxies, commands and notifications, only as this project calls them.
using System;
using System.Collections.Generic;

namespace PureMVC.Interfaces
{
    public interface INotification
    {
        string Name { get; }
        object Body { get; }
    }
}

namespace PureMVC.Patterns
{
    using PureMVC.Interfaces;

    public class Notification : INotification
    {
        public Notification(string name, object body)
        {
            Name = name;
            Body = body;
        }

        public string Name { get; }
        public object Body { get; }
    }

    public class Notifier
    {
        public virtual void SendNotification(string name, object body = null)
        {
            Facade.Instance.SendNotification(name, body);
        }
    }

    public class Proxy : Notifier
    {
        public Proxy(string name)
        {
            ProxyName = name;
        }

        public string ProxyName { get; }
    }

    public class SimpleCommand : Notifier
    {
        public virtual void Execute(INotification notification)
        {
        }
    }

    public class Facade : Notifier
    {
        public static Facade Instance;
        private Dictionary<string, Type> commands = new Dictionary<string, Type>();
        private Dictionary<string, Proxy> proxies = new Dictionary<string, Proxy>();

        public Facade()
        {
            Instance = this;
        }

        public void RegisterCommand(string name, Type commandType)
        {
            commands[name] = commandType;
        }

        public void RegisterProxy(Proxy proxy)
        {
            proxies[proxy.ProxyName] = proxy;
        }

        /// <summary>
        /// A name never registered throws KeyNotFoundException here, whereas PureMVC's
        /// RetrieveProxy returns null.
        /// </summary>
        public Proxy RetrieveProxy(string name)
        {
            return proxies[name];
        }

        /// <summary>
        /// Only a registered command runs here; PureMVC also notifies observers such as mediators.
        /// </summary>
        public override void SendNotification(string name, object body = null)
        {
            Type type;
            if (commands.TryGetValue(name, out type))
            {
                (Activator.CreateInstance(type) as SimpleCommand).Execute(new Notification(name, body));
            }
        }
    }
}
