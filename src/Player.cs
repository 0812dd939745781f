using System;
using Model;
using UnityEngine;

/// <summary>
/// The player who is logged in. The login type and the token are kept across starts
/// (PlayerPrefs); a token counts as valid once it was given in this session.
/// </summary>
public class Player : Singleton<Player>
{
    public delegate void PlayerInfoSyned(Config.SynPlayerInfoType type);
    public PlayerInfoSyned PlayerInfoSynedDlegate;
    public Action<byte> vipFlagChangedHandler;

    public uint UserId;
    public long tokenTime;
    public string FacebookId;
    public string FacebookToken;
    public string NickName;
    public ulong GameCoins;
    public uint GameExp;
    public byte VipFlag;
    public bool isLogout = true;
    public bool isSitdown;
    public PlayerInfo playerInfo;
    public UserEx UserEx = new UserEx();
    private ulong gameChips;

    /// <summary>
    /// The player's chips; a change is told to PlayerInfoSynedDlegate.
    /// </summary>
    public ulong GameChips
    {
        get { return gameChips; }
        set
        {
            gameChips = value;
            if (PlayerInfoSynedDlegate != null)
            {
                PlayerInfoSynedDlegate(Config.SynPlayerInfoType.kSynPlayerInfoTypeChip);
            }
        }
    }

    public Config.LoginType PlayerLoginType
    {
        get { return (Config.LoginType)PlayerPrefs.GetInt("PlayerLoginType", 0); }
        set
        {
            PlayerPrefs.SetInt("PlayerLoginType", (int)value);
            PlayerPrefs.Save();
        }
    }

    public string Token
    {
        get { return PlayerPrefs.HasKey("Token") ? PlayerPrefs.GetString("Token") : null; }
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                PlayerPrefs.DeleteKey("Token");
                tokenTime = 0;
            }
            else
            {
                PlayerPrefs.SetString("Token", value);
                tokenTime = ApplicationManager.GetTimeStamp();
            }
            PlayerPrefs.Save();
        }
    }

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
        return !string.IsNullOrEmpty(Token) && tokenTime > 0;
    }
}
