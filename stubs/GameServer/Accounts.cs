// Stand-in for the game's account store: accounts by device uuid, each with a uid, a token and
// the player's numbers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public class Account
    {
        public uint uid;
        public string uuid;
        public string token;
        public string nickName;
        public ulong chips = 20000;
        public ulong coins = 10;
        public uint exp;
        public ushort level = 1;
        public byte vipFlag;
        public int isPay;
        public readonly List<Dictionary<string, object>> feedback = new List<Dictionary<string, object>>();
        public int newReplies;
        /// <summary>The log upload task the next login reply carries (log_yyyyMMdd).</summary>
        public string uploadTask;
        public string pushToken;
        /// <summary>The social network apps (app ids) the social account has played.</summary>
        public readonly List<string> fbApps = new List<string>();
        /// <summary>The table the player sits at, if any.</summary>
        public Table table;
        public bool inSideGame;
        public readonly List<DailyTask> dailyTasks = new List<DailyTask>();
        public int taskScore;
        public int vipPoints;
        /// <summary>When the VIP ends (epoch seconds); -1 never.</summary>
        public long vipValidTime = -1;
        public byte vipShowFlag;
        public uint wmTickets;
        public uint wmPoints;
        public CupidState cupid = new CupidState();
        public readonly List<int> chestsTaken = new List<int>();
    }

    public partial class StandInServer
    {
        readonly object accountsLock = new object();
        readonly List<Account> accounts = new List<Account>();
        uint nextUid = 100001;

        /// <summary>The account of a uuid, made on its first login; each login gets a new token.</summary>
        public Account Login(string uuid)
        {
            lock (accountsLock)
            {
                var account = accounts.FirstOrDefault(a => a.uuid == uuid);
                if (account == null)
                {
                    account = new Account { uid = nextUid++, uuid = uuid };
                    account.nickName = "Guest" + account.uid;
                    accounts.Add(account);
                }
                account.token = Guid.NewGuid().ToString("N");
                return account;
            }
        }

        public void AddAccount(Account account)
        {
            lock (accountsLock) accounts.Add(account);
        }

        public Account ByToken(string token)
        {
            lock (accountsLock) return accounts.FirstOrDefault(a => a.token != null && a.token == token);
        }

        public Account ByUid(uint uid)
        {
            lock (accountsLock) return accounts.FirstOrDefault(a => a.uid == uid);
        }
    }
}
