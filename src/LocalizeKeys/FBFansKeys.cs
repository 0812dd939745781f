/*
 * Holds keys for fan-page texts: a page id key, a chip tip, and fans_tips1 to 4 in field order.
 */
namespace LocalizeKeys{
    public class FBFansKeys{
	    /// <summary>
	    /// FB粉丝的ID
	    /// </summary>
	    public const string fbFansId= "fb_fans_page_id";
	    public const string fbFansGetChipsTip= "fans_get_chips";
	    public const string noStart="fans_tips1";
	    public const string over="fans_tips2";
	    public const string haveReceived="fans_tips3";
	    public const string noPrize="fans_tips4";
    }
}
