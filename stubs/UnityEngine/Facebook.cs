// Stand-in for the social network's Unity SDK (Facebook.Unity), a sign-in service that is not
// here: the sign-in answers with the session a setting (FB_SESSION="id:token") or a test's own
// call gives, else it is cancelled.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void FacebookDelegate<T>(T result);

    public class AccessToken
    {
        public string UserId { get; set; }
        public string TokenString { get; set; }
        public static AccessToken CurrentAccessToken { get; internal set; }
    }

    public interface ILoginResult
    {
        string Error { get; }
        bool Cancelled { get; }
        AccessToken AccessToken { get; }
    }

    class LoginResult : ILoginResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public AccessToken AccessToken { get; set; }
    }

    public static class FB
    {
        /// <summary>The session the next sign-in gives ("id:token"); null cancels it.</summary>
        public static string session = Environment.GetEnvironmentVariable("FB_SESSION");

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        public static void Init(InitDelegate onInitComplete = null)
        {
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            var parts = (session ?? "").Split(':');
            var result = new LoginResult();
            if (parts.Length == 2) result.AccessToken = AccessToken.CurrentAccessToken = new AccessToken { UserId = parts[0], TokenString = parts[1] };
            else result.Cancelled = true;
            callback?.Invoke(result);
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }
    }
}
