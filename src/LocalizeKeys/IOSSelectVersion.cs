namespace LocalizeKeys
{
    /// <summary>
    /// iOS account selection keys. Per their notes, the two setting texts take a {0} placeholder
    /// that translations must keep.
    /// </summary>
    public class IOSSelectVersion
    {
        public const string title = "ios_accounts_select_title";
        public const string content = "ios_accounts_select_content";
        
        public const string ios_accounts_setting_tips = "ios_accounts_setting_tips"; // Your current settings for IOS Accounts is {0}.
        public const string ios_accounts_setting_select_btn = "ios_accounts_setting_select_btn"; // Please choose {0}.
    }
}
