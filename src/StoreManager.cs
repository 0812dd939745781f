using System;

/// <summary>
/// The store.
/// </summary>
public class StoreManager : Singleton<StoreManager>
{
    public Func<string, string> GetProductPriceDelegate;

    /// <summary>
    /// Tells the player the chips are not enough and opens the store.
    /// </summary>
    public static void NoMoneyTipShowStore(Config.StoreOpenType type)
    {
        throw new NotImplementedException("Whack-a-mole event");
    }
}
