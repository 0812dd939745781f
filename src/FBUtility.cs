/*
 * Signs in to the social network. CallFBInit initialises the SDK, then logs in with the public
 * profile permission and hands the result to LoginManager.GetFbSessionCallBack. CallFBLogout ends
 * the SDK session.
 */
using System.Collections.Generic;
using Facebook.Unity;

/// <summary>
/// The social network's sign-in: its session goes to LoginManager.GetFbSessionCallBack.
/// </summary>
public class FBUtility : Singleton<FBUtility>
{
    public void CallFBInit()
    {
        FB.Init(() => FB.LogInWithReadPermissions(new List<string> { "public_profile" }, result =>
        {
            // A cancelled login, or one without a token, passes null ids and the error, or
            // "cancelled" when there is none.
            if (result.Cancelled || result.AccessToken == null)
            {
                MonoBehaviorSingleton<LoginManager>.Instance.GetFbSessionCallBack(null, null, result.Error ?? "cancelled");
                return;
            }
            MonoBehaviorSingleton<LoginManager>.Instance.GetFbSessionCallBack(result.AccessToken.UserId, result.AccessToken.TokenString, result.Error);
        }));
    }

    public void CallFBLogout()
    {
        FB.LogOut();
    }
}
