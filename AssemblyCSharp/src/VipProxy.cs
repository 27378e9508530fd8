/*
 * Connects the VIP feature's server messages to PureMVC notifications. The constructor takes the
 * "default" connection and registers one handler per incoming message ID, so replies arriving
 * before the proxy is built reach none of these handlers. Methods starting with s build a request
 * and send it on that connection. Handlers starting with r cast the payload to ByteCode and act
 * only when its error code is zero. Most of them deserialize the body into the matching Proto
 * type, update shared static state in VipDataCenter or PlayerData, and send notifications for
 * views.
 */
using Proto;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;



public class VipProxy : Proxy
{
    /// <summary>
    /// Registration key handed to the base Proxy, so others can look this proxy up by this name.
    /// </summary>
    public static string NAME = "VipProxy";
    /// <summary>
    /// Fetched once in the constructor and used by every send method here.
    /// </summary>
    private AssemblyCSharp.IConnection con;

    public VipProxy() : base(NAME)
    {
        con = AssemblyCSharp.ConnectionManager.getConnection("default");
        AssemblyCSharp.MsgUtil.addEventListener("51400801", rUseVipCard);
        AssemblyCSharp.MsgUtil.addEventListener("51400804", rVipInfo);
        AssemblyCSharp.MsgUtil.addEventListener("51400805", rGetFashion);
        AssemblyCSharp.MsgUtil.addEventListener("51400806", rUseFashion);
        AssemblyCSharp.MsgUtil.addEventListener("51400803", rGetlift);
        AssemblyCSharp.MsgUtil.addEventListener("80400801", rLeftTime);
        AssemblyCSharp.MsgUtil.addEventListener("51400802", rGetVipPrice);
        AssemblyCSharp.MsgUtil.addEventListener("80400802", ChangeVipFashion);
        AssemblyCSharp.MsgUtil.addEventListener("80400803", rVipUpgrade);
        AssemblyCSharp.MsgUtil.addEventListener("51400203", rDoubleRecharge);
    }

    /// <summary>
    /// Maps vip_type to a localized label, with 100 and 101 sharing one. Any other value leaves the
    /// label empty, so the alert shows only the prefix text.
    /// </summary>
    private void ChangeVipFashion(object bc)
    {
        if (((AssemblyCSharp.ByteCode)bc).getErrorCode() == 0)
        {
            Proto80400802 proto = AssemblyCSharp.MsgUtil.unSerialize(((AssemblyCSharp.ByteCode)bc).getBody(), typeof(Proto80400802)) as Proto80400802;

            string type = "";
            switch (proto.vip_type)
            {
                case 100:
                case 101:
                    type = LanUtil.getValue(107599); break;
                case 102:
                    type = LanUtil.getValue(107600); break;
                case 103:
                    type = LanUtil.getValue(107601); break;
            }

            OperateAlert.getInstance().show(LanUtil.getValue(107602) + type);
        }
    }

    /// <summary>
    /// Sends exactly one fashion item ID in the list. On success, rUseFashion raises "rUseFashion"
    /// without a body.
    /// </summary>
    public void sUseFashion(int useType)
    {
        Proto11400806 proto = new Proto11400806();
        proto.fashion_item_id.Add(useType);
        con.sendMsg(proto);
    }
    private void rUseFashion(object bc)
    {
        if (((AssemblyCSharp.ByteCode)bc).getErrorCode() == 0)
        {
            AssemblyCSharp.AppFacade.getInstance().SendNotification("rUseFashion");
        }
    }

    /// <summary>
    /// The command carries no body. The reply is forwarded by rGetFashion with vip_fashion_set as
    /// the notification body.
    /// </summary>
    public void sGetFashion()
    {
        AssemblyCSharp.BaseCmd bc = new AssemblyCSharp.BaseCmd(11400805);
        con.sendMsg(bc);
    }
    private void rGetFashion(object bc)
    {
        if (((AssemblyCSharp.ByteCode)bc).getErrorCode() == 0)
        {
            Proto51400805 proto = AssemblyCSharp.MsgUtil.unSerialize(((AssemblyCSharp.ByteCode)bc).getBody(), typeof(Proto51400805)) as Proto51400805;

            AssemblyCSharp.AppFacade.getInstance().SendNotification("rGetFashion", proto.vip_fashion_set);
        }
    }

    public void sGetlift(int viptype)
    {

        Proto11400803 proto = new Proto11400803();
        proto.vip_type = viptype;

        con.sendMsg(proto);
    }
    /// <summary>
    /// On success this does not call sVipInfo itself. It only sends the "sVipInfo" notification
    /// through the facade.
    /// </summary>
    private void rGetlift(object bc)
    {
        if (((AssemblyCSharp.ByteCode)bc).getErrorCode() == 0)
        {
            AssemblyCSharp.AppFacade.getInstance().SendNotification("sVipInfo");

        }
    }
    public void sVipInfo()
    {


        AssemblyCSharp.BaseCmd bc = new AssemblyCSharp.BaseCmd(11400804);
        // The fashion request goes out before the VIP info request, so each refresh also reloads
        // the fashion set. The two replies are handled independently by rGetFashion and rVipInfo.
        sGetFashion();
        con.sendMsg(bc);
    }

    public void sDoubleRecharge()
    {
        AssemblyCSharp.BaseCmd bc = new AssemblyCSharp.BaseCmd(11400203);
        con.sendMsg(bc);
    }

    private void rVipInfo(object bc)
    {
        if (((AssemblyCSharp.ByteCode)bc).getErrorCode() == 0)
        {
            Proto51400804 proto = AssemblyCSharp.MsgUtil.unSerialize(((AssemblyCSharp.ByteCode)bc).getBody(), typeof(Proto51400804)) as Proto51400804;
            // A new VipInfoVO replaces the old one, so any reference kept to the earlier object
            // keeps its stale values.
            VipDataCenter.vipInfo = new VipInfoVO();
            VipDataCenter.vipInfo.vipType = proto.vip_type;
            VipDataCenter.vipInfo.isHaveGift = proto.isHaveGift;
            VipDataCenter.vipInfo.freePracticeCounts = proto.free_dg_pro_cool;
            VipDataCenter.vipInfo.free_divine_get = proto.free_divine_get;
            VipDataCenter.vipInfo.free_divine_reset = proto.free_divine_reset;
            VipDataCenter.vipInfo.freeTransferCounts = proto.free_transfer;
            VipDataCenter.vipInfo.need_gold = proto.need_gold;
            VipDataCenter.vipInfo.gold = proto.gold;
            VipDataCenter.vipInfo.vip_gift = proto.vip_gift;
            VipDataCenter.vipInfo.freeReliveTimes = proto.free_relive_times;
            // A vipType of zero means no VIP, so isBuyVip is always derived from the server's
            // value here.
            if (VipDataCenter.vipInfo.vipType == 0)
            {
                VipDataCenter.isBuyVip = false;
            }
            else
            {
                VipDataCenter.isBuyVip = true;
            }
            SendNotification("rVipInfo");
            SendNotification("updateVipType", proto.vip_type);//同步vip type到vip图标
        }
    }
    private void rVipUpgrade(object obj)
    {
        if (((AssemblyCSharp.ByteCode)obj).getErrorCode() == 0)
        {
            Proto80400803 proto = AssemblyCSharp.MsgUtil.unSerialize(((AssemblyCSharp.ByteCode)obj).getBody(), typeof(Proto80400803)) as Proto80400803;
            // The level shown is vip_type % 100 + 1. For example, vip_type 102 gives 2 + 1 = 3.
            OperateAlert.getInstance().show(string.Format(LanUtil.getValue(110429), (proto.vip_type % 100 + 1).ToString()));
            // Only PlayerData is updated here. VipDataCenter.vipInfo keeps its old vipType until
            // the next rVipInfo.
            AssemblyCSharp.PlayerData.getInstance().data.vipType = proto.vip_type;
            SendNotification("rVipUpgrade");
            SendNotification("updateVipType", proto.vip_type);
            AssemblyCSharp.AppFacade.getInstance().SendNotification("changeVipType", proto.vip_type);
            if (LoginGiftDataCenter.showIcon) SendNotification("sIsHaveLoginGift");
        }
    }


    int tempVip = 0;
    public void sUseVipCard(int vipID)
    {
        tempVip = vipID;
    }
    private void rUseVipCard(object bc)
    {
        if (((AssemblyCSharp.ByteCode)bc).getErrorCode() == 0)
        {
            // This flag is set before the refresh. When rVipInfo arrives it recomputes the flag
            // from vipType.
            VipDataCenter.isBuyVip = true;
            sVipInfo();
        }
    }

    private void rLeftTime(object bc)
    {
        if (((AssemblyCSharp.ByteCode)bc).getErrorCode() == 0)
        {
            Proto80400801 proto = AssemblyCSharp.MsgUtil.unSerialize(((AssemblyCSharp.ByteCode)bc).getBody(), typeof(Proto80400801)) as Proto80400801;
            // Written as a negated comparison, so both zero and negative remaining time count as
            // expired.
            if (!(proto.left_time > 0))
            {
                sVipInfo();
                // Zero is the vipType that rVipInfo treats as no VIP.
                SendNotification("updateVipType", 0);//没有时间了，去除vip图标
                OperateAlert.getInstance().show(LanUtil.getValue(107603));
            }

        }
    }

    private void yesHandler()
    {
        SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("vip", 0, 1, null));
    }

    internal void sGetVipPrice(int p)
    {

    }

    private void rGetVipPrice(object bc)
    {
        if (((AssemblyCSharp.ByteCode)bc).getErrorCode() == 0)
        {

        }
    }

    private void rDoubleRecharge(object bc)
    {
        if (((AssemblyCSharp.ByteCode)bc).getErrorCode() == 0)
        {
            Proto51400203 proto = AssemblyCSharp.MsgUtil.unSerialize(((AssemblyCSharp.ByteCode)bc).getBody(), typeof(Proto51400203)) as Proto51400203;
            // When double_recharge is false nothing is sent, so listeners only hear about the
            // active case.
            if (proto.double_recharge)
            {
                SendNotification("rDoubleRecharge", proto);
            }
        }
    }

}
