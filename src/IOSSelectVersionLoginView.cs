using System;
using UnityEngine;

/// <summary>
/// The view where an iOS player picks the country version to log in to.
/// </summary>
public class IOSSelectVersionLoginView : MonoBehaviour
{
    public static void ShowIOSSelectVersionLogin()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }
}
