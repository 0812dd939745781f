/*
 * Holds two string keys, for the Christmas dress rules and the prize description.
 */
namespace LocalizeKeys
{
    public class ChristmasDress
    {
        public const string rules = "christmas_dress_rule";
        public const string prizesDesc = "christmas_dress_prizes_desc";
    }
}
