/*
 * Holds in-room friend request keys. addFriendSure and addFriendResult share their values with
 * FriendKeys, and addFriendResultOK reads the bare key OK.
 */
namespace LocalizeKeys
{
    public class RoomAddFriendKeys
    {
        public const string addFriendSure = "addfriend_someone_request";    //是否确认发送添加好友请求
        public const string addFriendSure_mut = "addfriend_someone_request_mut"; //是否确认发送添加好友请求(自己是NPC)

        public const string addFriendResult = "addfriend_success";  //玩家成功请求添加好友弹框
        public const string addFriendResultOK = "OK";
        public const string addFriendReqSent = "addfriend_req_sent";
    }
}
