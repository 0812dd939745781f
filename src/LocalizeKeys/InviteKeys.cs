/*
 * Holds invite and friend-status keys. Some values repeat within this class and in other classes,
 * so changing one entry can change the text in more than one place.
 */
namespace LocalizeKeys{
	public class InviteKeys{
        public const string inviteTitle = "invite_friends_title";
        public const string invite = "table_facebook_invite";
        public const string fbInviteSuccess = "facebook_invite_success";
		public const string onlineFriends="online_friends";
		public const string inviteFb="invite_via_facebook";
		public const string inviteSms="invite_via_sms";
		public const string inviteSmsMsg="invite_for_sms_msg";
		public const string appUrl="app_url";
		public const string inviteFbPrize="invite_via_facebook_prizes";
		/// <summary>
		/// inComptition and friendOnCompetition below both read on_championship.
		/// </summary>
		public const string inComptition="on_championship";
		public const string havntOnlineFriend="havnt_onlinefriend";
        
		/// <summary>
		/// friendTrack and friendOffline reuse the FriendKeys values friend_join and
		/// friend_offline.
		/// </summary>
		public const string friendTrack="friend_join";
		public const string friendInvite="friend_invite";
		public const string friendInviteTip="invite_roomTip";
        public const string friendInviteChampionshipTip = "invite_championship";

		public const string friendOffline="friend_offline";
		public const string friendOnCompetition="on_championship";
		/// <summary>
		/// friendOnLobby reads the bare key online.
		/// </summary>
		public const string friendOnLobby="online";
	    public const string fbCanInvite="fb_can_invite";
	    public const string friendOnPrivateRoom="private_tables";

    }
}
