/// <summary>
/// Holds one static flag, showIcon, readable and settable from anywhere.
/// </summary>
public class LoginGiftDataCenter
{
    public static bool showIcon;
}
