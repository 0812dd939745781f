/*
 * Holds friend keys, several of which share values with other classes, for example
 * addfriend_success with RoomAddFriendKeys and friend_offline with InviteKeys.
 */
namespace LocalizeKeys{
	public class FriendKeys{
		public const string addFriendRequest="addfriend_someone_request";
		public const string addFriendSuccess="addfriend_success";
		public const string addFriendRequestSend="addfriend_request_already_send";
		public const string isfriend="friend_is";
		public const string friend="friend_title";
		/// <summary>
		/// follow reads friend_join, the same value as InviteKeys.friendTrack.
		/// </summary>
		public const string follow="friend_join";
		public const string delete="friend_dele";
		public const string offline="friend_offline";
		public const string noFriend="friend_onfriend";

        public const string addFriendBtn = "friend_btn_add";
        public const string agreenAllRequests = "agreen_all_request";
        public const string seemore = "seemore_request";

    }
}
