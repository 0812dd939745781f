/*
 * Holds four string constants: an app token key and three tracking keys, for login, revenue and
 * play.
 */
namespace LocalizeKeys{
    public class AdjustKeys{
        public const string adjustToken= "adjust_app_token";
        public const string adjustTokenLogin = "adjust_track_login";
        public const string adjustTokenRechange = "adjust_track_revenue";
        public const string adjustTokenPlay10 = "adjust_track_play";
    }
}
