using System;

/// <summary>
/// The birthday the login asks for where the law wants an age check.
/// </summary>
public class BirthdayManager : Singleton<BirthdayManager>
{
    public string birthday;
    public Config.LoginType loginType;

    public void ShowBirthdayView()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void ShowBirthdayNotMatch()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void ShowAgeMatch()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}
