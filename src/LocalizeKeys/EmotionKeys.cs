/*
 * The numbered fields read ten_, twenty_ and fifty_expression, and sitUseEmotion reads a sitdown_
 * key.
 */
namespace LocalizeKeys{
    public class EmotionKeys{
	    public const string emotion10="ten_expression";
	    public const string emotion20="twenty_expression";
	    public const string emotion50="fifty_expression";
	    public const string sitUseEmotion="sitdown_can_use_expression";
    }
}
