/*
 * Runs the VIP client logic end to end against a GameServer on a background thread, with a
 * GameMain connected to it over a local port. The server, game, proxy and captured console are
 * static, so setup happens once for the class, and each test then clears the recorded
 * notifications and console text. run sets the server's rules, makes a request and pumps game
 * frames until a condition holds, while Recorder catches facade notifications so tests can check
 * their names, order and bodies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using AssemblyCSharp;
using Proto;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// PureMVC builds a new command for each notification it executes, so the captured notifications go
/// into a static list rather than an instance field.
/// </summary>
public class Recorder : SimpleCommand
{
    public static List<INotification> notes = new List<INotification>();

    public override void Execute(INotification notification)
    {
        notes.Add(notification);
    }
}

public class VipTests
{
    /// <summary>
    /// After SetOut, Console.Out is a synchronized wrapper around this writer that locks on itself,
    /// so locking Console.Out keeps reads and clears from racing the server thread's writes.
    /// </summary>
    private static StringWriter console = new StringWriter();
    private static GameServer server;
    private static GameMain game;
    private static VipProxy proxy;
    private static string start;

    public VipTests()
    {
        // xUnit makes a new instance per test, so this guard keeps the server and game from
        // starting twice.
        if (server == null)
        {
            Console.SetOut(console);
            // Port 0 lets the system choose a free port, which is read back from the listener for
            // the client.
            server = new GameServer(0, new string[0]);
            new Thread(server.run) { IsBackground = true }.Start();
            // Registered before the game starts, so notifications sent during startup are recorded
            // too.
            foreach (string name in new[] { "rVipInfo", "updateVipType", "rGetFashion", "rUseFashion", "rDoubleRecharge", "rVipUpgrade", "changeVipType", "sIsHaveLoginGift" })
            {
                AppFacade.getInstance().RegisterCommand(name, typeof(Recorder));
            }
            game = new GameMain();
            game.port = ((IPEndPoint)server.listener.LocalEndpoint).Port;
            run(game.Start, () => VipDataCenter.vipInfo != null, File.ReadAllLines(AppContext.BaseDirectory + "../../../../stubs/GameServer/rules.txt"));
            // Kept aside because the constructor clears the console before every test, this one
            // included.
            start = output();
            proxy = AppFacade.getInstance().RetrieveProxy(VipProxy.NAME) as VipProxy;
        }
        Recorder.notes.Clear();
        lock (Console.Out)
        {
            console.GetStringBuilder().Clear();
        }
    }

    private static void run(Action request, Func<bool> until, params string[] rules)
    {
        server.rules = rules;
        request();
        // At most 500 frames 10 ms apart, about five seconds, before the assertion below fails the
        // test.
        for (int i = 0; i < 500 && !until(); i++)
        {
            game.Update();
            Thread.Sleep(10);
        }
        Assert.True(until());
    }

    private static void push(params string[] replies)
    {
        int count = Recorder.notes.Count;
        // Every reply answers the same double-recharge request. Tests end their list with a reply
        // that yields rUseFashion, and waiting for an rUseFashion recorded after count is how they
        // know their earlier replies have come through.
        run(proxy.sDoubleRecharge, () => names.LastIndexOf("rUseFashion") >= count, Array.ConvertAll(replies, reply => "11400203 " + reply));
    }

    private static string output()
    {
        lock (Console.Out)
        {
            return console.ToString();
        }
    }

    private static List<string> names => Recorder.notes.ConvertAll(note => note.Name);

    private static object body(string name) => Recorder.notes.Find(note => note.Name == name).Body;

    [Fact]
    public void StartHandlesPushesAndRepliesEachFrame()
    {
        Assert.Contains(LanUtil.getValue(107602) + LanUtil.getValue(107600) + "\n" + string.Format(LanUtil.getValue(110429), 3), start);
        Assert.Contains(LanUtil.getValue(107603), start);
        Assert.Contains("recv 11400804", start);
        Assert.Equal(102, VipDataCenter.vipInfo.vipType);
    }

    [Fact]
    public void VipInfoFillsTheDataCenter()
    {
        run(proxy.sVipInfo, () => names.Contains("updateVipType"), "11400804 51400804 0 vip_type=103 isHaveGift=true free_transfer=3");
        Assert.Contains("recv 11400805\nrecv 11400804", output());
        Assert.True(VipDataCenter.vipInfo.isHaveGift && VipDataCenter.isBuyVip);
        Assert.Equal(3, VipDataCenter.vipInfo.freeTransferCounts);
        Assert.Equal(new[] { "rVipInfo", "updateVipType" }, names);
        Assert.Equal(103, body("updateVipType"));
        // A later VIP type of 0 clears isBuyVip.
        push("51400804 0 vip_type=0", "51400806 0");
        Assert.False(VipDataCenter.isBuyVip);
    }

    [Fact]
    public void FashionListReachesTheFacade()
    {
        run(proxy.sGetFashion, () => names.Contains("rGetFashion"), "11400805 51400805 0 vip_fashion_set=3");
        Assert.Equal(3, (body("rGetFashion") as List<ProtoPairObj>).Count);
    }

    [Fact]
    public void UseFashionSendsTheItemId()
    {
        run(() => proxy.sUseFashion(7), () => names.Contains("rUseFashion"), "11400806 51400806 0");
        Assert.Contains("recv 11400806 fashion_item_id=7", output());
    }

    [Fact]
    public void ClaimedGiftAsksForVipInfo()
    {
        run(() => proxy.sGetlift(101), () => output().Contains("recv 11400804"), "11400803 51400803 0");
        Assert.Contains("recv 11400803 vip_type=101\nrecv 11400805\nrecv 11400804", output());
    }

    [Fact]
    public void DoubleRechargeIsForwardedOnlyWhileActive()
    {
        push("51400203 0 double_recharge=true recharge_record=5,6", "51400203 0", "51400806 0");
        // The second reply, which has no double_recharge, raises no notification.
        Assert.Equal(new[] { "rDoubleRecharge", "rUseFashion" }, names);
        Assert.Equal(new List<int> { 5, 6 }, (body("rDoubleRecharge") as Proto51400203).recharge_record);
    }

    [Fact]
    public void ExpiredVipIsRefetchedAndAlerted()
    {
        // Only the left_time=0 push has an effect; the nonzero left_time records nothing.
        push("80400801 0 left_time=5", "80400801 0 left_time=0", "51400806 0");
        Assert.Equal(new[] { "updateVipType", "rUseFashion" }, names);
        Assert.Equal(0, body("updateVipType"));
        Assert.Contains(LanUtil.getValue(107603), output());
        // No new request is made; this just pumps frames until the refetch requests reach the
        // server.
        run(() => { }, () => output().Contains("recv 11400805\nrecv 11400804"));
    }

    [Fact]
    public void FashionChangeAlertNamesTheVipType()
    {
        push("80400802 0 vip_type=100", "80400802 0 vip_type=102", "80400802 0 vip_type=103", "80400802 0 vip_type=104", "51400806 0");
        string prefix = LanUtil.getValue(107602);
        Assert.Contains(prefix + LanUtil.getValue(107599) + "\n" + prefix + LanUtil.getValue(107600) + "\n" + prefix + LanUtil.getValue(107601) + "\n" + prefix + "\n", output());
    }

    [Fact]
    public void UpgradeUpdatesPlayerAndAsksForLoginGiftWhileShown()
    {
        LoginGiftDataCenter.showIcon = true;
        push("80400803 0 vip_type=102", "51400806 0");
        LoginGiftDataCenter.showIcon = false;
        push("80400803 0 vip_type=101", "51400806 0");
        Assert.Contains(string.Format(LanUtil.getValue(110429), 3), output());
        Assert.Equal(101, PlayerData.getInstance().data.vipType);
        // sIsHaveLoginGift appears only for the first upgrade, while showIcon was true.
        Assert.Equal(new[] { "rVipUpgrade", "updateVipType", "changeVipType", "sIsHaveLoginGift", "rUseFashion", "rVipUpgrade", "updateVipType", "changeVipType", "rUseFashion" }, names);
    }

    [Fact]
    public void UsedVipCardMarksVipBoughtAndRefetches()
    {
        VipDataCenter.isBuyVip = false;
        run(proxy.sDoubleRecharge, () => output().Contains("recv 11400804"), "11400203 51400801 0");
        Assert.True(VipDataCenter.isBuyVip);
    }

    [Fact]
    public void ErrorCodesChangeNothing()
    {
        VipDataCenter.isBuyVip = false;
        VipDataCenter.vipInfo = null;
        // Every reply carries a nonzero code except the last, which only marks the end of the
        // batch.
        push("51400804 1 vip_type=103", "51400801 1", "80400801 1", "80400803 1", "51400805 1", "51400806 0");
        Assert.Null(VipDataCenter.vipInfo);
        Assert.False(VipDataCenter.isBuyVip);
        // Nothing from the failed replies reaches the data center or the facade.
        Assert.Equal(new[] { "rUseFashion" }, names);
    }
}
