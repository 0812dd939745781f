/*
 * Holds four string keys for shared activity text, each value formed as the class name, an
 * underscore and the member name.
 */
namespace LocalizeKeys
{
    public class ActivetyCommon
    {
        public const string claim = "ActivetyCommon_claim";
        public const string activeTime = "ActivetyCommon_activeTime";
        public const string rule = "ActivetyCommon_rule";
        public const string offline = "ActivetyCommon_offline";
    }
}
