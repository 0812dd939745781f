using System;
using System.Collections.Generic;

/// <summary>
/// The store.
/// </summary>
public class StoreManager : Singleton<StoreManager>
{
    public Func<string, string> GetProductPriceDelegate;

    /// <summary>
    /// Tells the player the chips are not enough and opens the store at that page.
    /// </summary>
    public static void NoMoneyTipShowStore(Config.StoreOpenType type)
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("StoreView", LocalizeString.LocalizeStringKey("whackamole_not_enough_chips"), LocalizeString.LocalizeStringKey(LocalizeKeys.StoreKeys.store), null,
            new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }
}
