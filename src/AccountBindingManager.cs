using System;
using UnityEngine;

/// <summary>
/// Binding a guest account to a social one.
/// </summary>
public class AccountBindingManager : MonoBehaviorSingleton<AccountBindingManager>
{
    public string uuid;

    public override void Init()
    {
    }

    /// <summary>
    /// Offers to bind the guest account; isShow shows the offer now.
    /// </summary>
    public void AccountBinding(bool isShow)
    {
        if (isShow)
        {
            MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("AccountBinding", uuid);
        }
    }

    public void ResetBindingButtonState()
    {
        Log.PrintLog("guest account " + uuid, LogChannel.HttpLogin);
    }
}
