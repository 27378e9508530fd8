/*
 * Keeps one lazily created AppFacade that maps the "sVipInfo" notification to VipInfoCommand,
 * which, when run, looks up the proxy registered under VipProxy.NAME and calls its sVipInfo.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
    public class AppFacade : Facade
    {
        private static AppFacade instance;

        public static AppFacade getInstance()
        {
            if (instance == null)
            {
                instance = new AppFacade();
                instance.RegisterCommand("sVipInfo", typeof(VipInfoCommand));
            }
            return instance;
        }
    }

    public class VipInfoCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            (AppFacade.getInstance().RetrieveProxy(VipProxy.NAME) as VipProxy).sVipInfo();
        }
    }
}
