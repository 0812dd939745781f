/*
 * Holds constants for table chat texts. The sit and stand fields read enter_room and leave_room,
 * and buyInteraction reads gift_buy, the same value as GiftKeys.buySelf.
 */
namespace LocalizeKeys{
    public class ChatKeys{
	    public const string sitUseChat="sitdown_can_use_chat";
	    public const string xxSit="enter_room";
	    public const string xxStandup="leave_room";
	    public const string xxLevelToXX="user_upgrade";//{0}升级到{1}
	    public const string xxWinXXChipsWithXXCardType="user_win_chips";//获得{0}、获得{1}筹码
	    public const string xxWinXXChips="user_win_chips1";//{0}本局赢得{1}
	    public const string sitUseInteraction="sitdown_can_use_interaction_exp";
	    public const string buyInteraction="gift_buy";
        /// <summary>
        /// The three disable fields share chat_disabled_, with the suffixes word, emoj and
        /// interation.
        /// </summary>
        public const string disabledWord = "chat_disabled_word";
        public const string disableEmoj = "chat_disabled_emoj";
        public const string disableInteraction = "chat_disabled_interation";
    }
}
