namespace Model
{
    /// <summary>
    /// One prize: amount of an object type (Config.ObjectType) with its id.
    /// </summary>
    public class PrizeItem
    {
        public Config.ObjectType objectType;
        public long amount;
        public int tid;

        public PrizeItem(Config.ObjectType objectType, long amount)
        {
            this.objectType = objectType;
            this.amount = amount;
        }
    }
}
