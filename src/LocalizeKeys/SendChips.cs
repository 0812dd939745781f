/*
 * Holds four chip-sending error keys with different stems: give_chips_, givemoney_ and
 * send_chips_.
 */
namespace LocalizeKeys{
    public class SendChips{
        public const string sendErrorAlert="give_chips_error";
		public const string yourFriendLimited = "givemoney_err_player_cannot_accept";
		public const string yourLimited = "give_chips_limit_sender";
		public const string send_chips_championship = "send_chips_championship";
    }
}
