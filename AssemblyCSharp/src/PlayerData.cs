/*
 * One shared PlayerData holding a PlayerVO, which has a single vipType field.
 */
namespace AssemblyCSharp
{
    public class PlayerData
    {
        private static PlayerData instance = new PlayerData();
        public PlayerVO data = new PlayerVO();

        public static PlayerData getInstance()
        {
            return instance;
        }
    }

    public class PlayerVO
    {
        public int vipType;
    }
}
