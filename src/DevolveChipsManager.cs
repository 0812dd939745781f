using System.Collections.Generic;

/// <summary>
/// Moving a guest account's chips to the social account, offered after the social login.
/// </summary>
public class DevolveChipsManager : Singleton<DevolveChipsManager>
{
    public bool willDevolveChips;

    public void DevolveChipsTip()
    {
        string uuid = MonoBehaviorSingleton<AccountBindingManager>.Instance.uuid;
        Singleton<BoxMangager>.Instance.CreateConfirmBox(LocalizeString.LocalizeStringKey(LocalizeKeys.TransferKeys.transferToFb), null, false, PopupType.None,
            (tag, index) =>
            {
                if (index == ButtonIndex.Right)
                {
                    MonoBehaviorSingleton<AMFManager>.Instance.DevolveChips(uuid);
                }
            });
    }
}
