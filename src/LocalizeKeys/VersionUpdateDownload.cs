namespace LocalizeKeys
{
    /// <summary>
    /// 游戏更新与下载提示语
    /// </summary>
    public class VersionUpdateDownload
    {
        /// <summary>
        /// 有新版本可更新, {0} {1}显示最新版本号、apk 大小
        /// </summary>
        public const string updateMsg = "update_msg";
        /// <summary>
        /// 正在下载
        /// </summary>
        public const string updateDownloading = "update_downloading";

        /// <summary>
        /// The key is update_downloaded2. No plain update_downloaded key is listed here.
        /// </summary>
        public const string clickInstall = "update_downloaded2";

        /// <summary>
        /// Payment labels also live in this table.
        /// </summary>
        public const string payBy = "pay_by";

        public const string payByFortumo = "pay_by_fortumo";
    }
}
