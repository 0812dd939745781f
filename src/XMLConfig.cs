/// <summary>
/// The rows of the game's .res tables (config_vip2, config_chest, config_chest_treasure, ...).
/// </summary>
public class XMLConfig
{
    public class Prop
    {
        public int id;
        public string name;
        public int type;
    }

    public class VIPCard : Prop
    {
        public int firstGetMoney;
        public int dayMoney;
        public int days;
        public int sellGold;
        public int vipLevel;
        public int visible;
        public string desc;
        public string filePath;
        public string file268x372;
        public string file280x480;
        public string file460x544;
        public string file200x128;
    }

    public class ExpCard : Prop
    {
    }

    public class ExpressionCard : Prop
    {
    }

    public class VIPExperienceCard : Prop
    {
    }

    public class ChampionshipTicks : Prop
    {
    }

    public class Gift : Prop
    {
    }

    public class Chest : Prop
    {
    }

    /// <summary>
    /// One item of a chest: amount of objectType (Config.ObjectType) with id tId.
    /// </summary>
    public class ChestTreasure : Prop
    {
        public int chestId;
        public int objectType;
        public int tId;
        public int amount;
    }
}
