using System;
using Model;

/// <summary>
/// The player who is logged in.
/// </summary>
public class Player : Singleton<Player>
{
    public delegate void PlayerInfoSyned(Config.SynPlayerInfoType type);
    public PlayerInfoSyned PlayerInfoSynedDlegate;
    public Action<byte> vipFlagChangedHandler;

    public uint UserId;
    public string Token;
    public long tokenTime;
    public string FacebookId;
    public string FacebookToken;
    public string NickName;
    public ulong GameChips;
    public ulong GameCoins;
    public uint GameExp;
    public byte VipFlag;
    public bool isLogout = true;
    public bool isSitdown;
    public PlayerInfo playerInfo;
    public UserEx UserEx = new UserEx();
    public Config.LoginType PlayerLoginType;

    public bool IsSitdown
    {
        get { return isSitdown; }
    }

    public bool IsMe(uint userId)
    {
        return userId == UserId;
    }

    public bool IsTokenValid()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}
