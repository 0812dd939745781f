namespace LocalizeKeys
{

    /// <summary>
    /// Ad prompt keys. watchVideoNotTip covers running out of free videos and watchVideoTip covers
    /// no ad being available. They are different texts.
    /// </summary>
    public class Ads
    {
        /// <summary>
        /// Watch Video to Get More Chips!
        /// </summary>
        public const string watchVideoTitle = "ads_watch_video_title";
        /// <summary>
        /// Oops! No free video left. Wait or switch your ad provider from Setting.
        /// </summary>
        public const string watchVideoNotTip = "ads_watch_not_video_tip";

        /// <summary>
        /// Sorry, no Ad is available now.
        /// </summary>
        public const string watchVideoTip = "ads_watch_video_tip";

        public const string watchNow = "ads_watch_now";
    }
}
