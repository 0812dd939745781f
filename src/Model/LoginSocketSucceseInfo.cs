/*
 * Decodes a socket login reply from a ByteBuffer. DecodeLogin reads the header, then
 * PlayerInfo.DecodePlayerInfo reads the player's fields in a fixed order. Finally, the buffer is
 * moved to the end of the body whose length the header gives.
 */
using UnityEngine;

namespace Model
{
    public class PlayerInfo
    {
        public uint userId;				//玩家id
        public byte userType;				// byte
        public byte sex;					//byte 0男  1女
        public byte logo;					//byte 头像的下标
        public ulong gameChips;			        //玩家身上的筹码数
        public ulong gameCoins;			        //玩家身上的金币数
        public uint exp;					//经验值
        public ushort level;					//等级 
        public uint lose;					//失败局数
        public uint win;					//胜利局数
        public uint discard;				//弃牌局数
        public byte vipFlag;				//是是否是vip
        public ushort currentProp;			    //当前携带的道具id (道具的Id为0表示该玩家没有携带任何道具）
        public byte doubleExpTime;			    //倍率经验卡失效倒计时
        public uint maxWinChips;			    //单局获胜的最大筹码额
        public string bestWinCards;		        //单局获胜牌组
        public ushort nickNameLen;			    //昵称长度(UTF-8编码的长度)2字节
        public string nickName;			    //昵称(不定长,使用UTF-8编码)
        public ushort cityLen;				    //城市长度(UTF-8编码的长度)2字节
        public string city;				    //城市(不定长，使用UTF-8编码)
        public ushort emailLen;			        //用户的邮箱长度
        public string email;				    //用户的邮箱
        public PlayerInfo() { }
        /// <summary>
        /// Reads fields in exactly the order they sit in the body, so adding or moving a read
        /// shifts every later field; fixed-size numbers come first, then strings.
        /// </summary>
        public static PlayerInfo DecodePlayerInfo(ByteBuffer buffer)
        {
            PlayerInfo playerInfo = new PlayerInfo();
            playerInfo.userId = buffer.ReadUint();
            playerInfo.userType = buffer.ReadByte();
            playerInfo.sex = buffer.ReadByte();
            playerInfo.logo = buffer.ReadByte();
            playerInfo.gameChips = buffer.ReadUlong();
            playerInfo.gameCoins = buffer.ReadUlong();
            playerInfo.exp = buffer.ReadUint();
            playerInfo.level = buffer.ReadUshort();
            playerInfo.lose = buffer.ReadUint();
            playerInfo.win = buffer.ReadUint();
            playerInfo.discard = buffer.ReadUint();
            playerInfo.vipFlag = buffer.ReadByte();
            playerInfo.currentProp = buffer.ReadUshort();
            playerInfo.doubleExpTime = buffer.ReadByte();
            playerInfo.maxWinChips = buffer.ReadUint();
            // bestWinCards is read with a fixed 12 passed to ReadString and no length prefix,
            // unlike the three strings after it, which are each preceded by a ushort length.
            playerInfo.bestWinCards = buffer.ReadString(12);
            playerInfo.nickNameLen = buffer.ReadUshort();
            playerInfo.nickName = buffer.ReadString(playerInfo.nickNameLen);
            playerInfo.cityLen = buffer.ReadUshort();
            playerInfo.city = buffer.ReadString(playerInfo.cityLen);
            playerInfo.emailLen = buffer.ReadUshort();
            playerInfo.email = buffer.ReadString(playerInfo.emailLen);
            AmfLog.LogChipsException("DecodePlayerInfo", playerInfo.gameChips);
            return playerInfo;
        }
    }
    public class LoginSocketServerSucceseInfo
    {
        public SocketHeader header;
        public PlayerInfo player;//玩家信息

        public LoginSocketServerSucceseInfo() { }
        public static LoginSocketServerSucceseInfo DecodeLogin(ByteBuffer buffer)
        {
            LoginSocketServerSucceseInfo login = new LoginSocketServerSucceseInfo();
            login.header = SocketDecode.DecodeHeader(buffer);
            // Saves the body start so the position can be set from the header afterwards; a body
            // starting at index 20 with bodyLen 100 leaves readIndex at 120, whether PlayerInfo
            // read fewer or more bytes.
            int readIndex = buffer.readIndex;
            login.player = PlayerInfo.DecodePlayerInfo(buffer);
            buffer.readIndex = readIndex + login.header.bodyLen;
            return login;
        }

    }

}
