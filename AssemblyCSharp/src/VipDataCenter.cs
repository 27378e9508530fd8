/// <summary>
/// Shared VIP state: the latest VipInfoVO, null until assigned, and an isBuyVip flag.
/// </summary>
public class VipDataCenter
{
    public static VipInfoVO vipInfo;
    public static bool isBuyVip;
}
