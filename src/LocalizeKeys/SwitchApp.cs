/*
 * Defines string keys for prompts that open or download a separate app, with button labels for
 * download, open and continue.
 */
namespace LocalizeKeys
{
    public class SwitchApp
    {
        public const string tipContent_openApp = "tip_content_openApp";
        public const string tipContent_downloadApp = "tip_content_downloadApp";
        // 下载提示语的按钮语言
        public const string downloadBtn = "download_btn";
        // 打开的语言
        public const string openBtn = "open_btn";

        // 退出游戏，继续玩的提示语
        public const string continueBtn = "continue_btn";
    }
}
