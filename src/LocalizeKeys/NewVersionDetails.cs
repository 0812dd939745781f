/*
 * Defines string keys for a what's-new screen: one title and five numbered detail lines, each
 * value new_version_detail plus its number.
 */
namespace LocalizeKeys
{
    public class NewVersionDetails
    {
        public const string title = "new_version_title";
        public const string newVersionDetail1 = "new_version_detail1";
        public const string newVersionDetail2 = "new_version_detail2";
        public const string newVersionDetail3 = "new_version_detail3";
        public const string newVersionDetail4 = "new_version_detail4";
        public const string newVersionDetail5 = "new_version_detail5";
    }
}
