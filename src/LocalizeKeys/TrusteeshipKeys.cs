/*
 * Holds three keys: timeout_trust, timeout_leave_game and back_game.
 */
namespace LocalizeKeys{
	public class TrusteeshipKeys{
		public const string trustTip="timeout_trust";
		public const string trustLeaveGame="timeout_leave_game";
		public const string back="back_game";
	}
}
