/// <summary>
/// VIP data record: a type, a gift flag and eight int counts and amounts.
/// </summary>
public class VipInfoVO
{
    public int vipType;
    public bool isHaveGift;
    public int freePracticeCounts;
    public int free_divine_get;
    public int free_divine_reset;
    public int freeTransferCounts;
    public int need_gold;
    public int gold;
    public int vip_gift;
    public int freeReliveTimes;
}
