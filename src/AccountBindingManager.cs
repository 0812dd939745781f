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

    public void AccountBinding(bool isShow)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void ResetBindingButtonState()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}
