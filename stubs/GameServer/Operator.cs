// Stand-in for what other players, the operators and time cause on the game's servers: plain HTTP
// routes on the stand-in's port, GET /stand-in/<what>?uid=...&..., each setting the state or calling
// the method the tests use, and answering one line saying what it did or why not.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;

namespace GameServer
{
    public partial class StandInServer
    {
        void AddOperatorRoutes()
        {
            routes["/stand-in/"] = Operate;
        }

        Reply Operate(HttpListenerRequest request)
        {
            var q = request.QueryString;
            string what = request.Url.AbsolutePath.Substring("/stand-in/".Length);
            long Number(string key, long otherwise) { return q[key] == null ? otherwise : long.Parse(q[key], CultureInfo.InvariantCulture); }
            if (what == "refuse" && q["uid"] == null)
            {
                if (q["min_version"] != null) minVersion = q["min_version"];
                else maintenance = true;
                return Reply.Text(q["min_version"] != null ? "logins need version " + minVersion : "logins answer -2 (maintenance)");
            }
            if (what == "router")
            {
                ipApp = string.IsNullOrEmpty(q["appid"]) ? null : q["appid"];
                return Reply.Text(ipApp == null ? "the router answers by language" : "the router answers " + ipApp);
            }
            if (what == "allow")
            {
                maintenance = false;
                minVersion = "1.0.0";
                lock (refusals) refusals.Clear();
                return Reply.Text("logins are answered again");
            }
            if (what == "accounts")
            {
                lock (accountsLock) return Reply.Text(string.Join("", accounts.Select(a => a.uid + " " + a.uuid + " " + a.nickName + " " + a.chips + " chips\n")));
            }
            if (what == "serverlog")
            {
                lock (serverLog) return Reply.Text(string.Join("", serverLog.Select(l => l + "\n")));
            }
            if (what == "feedback")
            {
                lock (device.feedback) return Reply.Text(string.Join("", device.feedback.Select(f => f["title"] + ": " + f["content"] + "\n")));
            }
            if (what == "fbapps")
            {
                Account social;
                lock (accountsLock) social = accounts.Find(a => a.uuid == "fb:" + q["fbid"]);
                if (social == null) return Reply.Text("no such social account " + q["fbid"]);
                lock (social.fbApps) { social.fbApps.Clear(); social.fbApps.AddRange((q["apps"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries)); }
                return Reply.Text("social account " + q["fbid"] + " played " + string.Join(",", social.fbApps));
            }
            Account account = uint.TryParse(q["uid"], out var uid) ? ByUid(uid) : null;
            if (account == null) return Reply.Text("no such uid " + q["uid"]);
            switch (what)
            {
                case "refuse":
                    lock (refusals) refusals[account.uuid] = q["returnNo"];
                    return Reply.Text("logins of " + uid + " answer " + q["returnNo"]);
                case "seat":
                    var table = new Table { smallBlind = (uint)Number("blind", 50), currentPlayers = 1 };
                    table.bigBlind = table.smallBlind * 2;
                    table.seats.Add(new Seat { uid = uid, seatNo = 0, money = (ulong)Number("chips", (long)account.chips) });
                    var cards = (q["cards"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(c => byte.Parse(c)).ToArray();
                    if (cards.Length >= 2) { table.cardFlag = 1; table.card1 = cards[0]; table.card2 = cards[1]; table.board.AddRange(cards.Skip(2)); }
                    account.table = table;
                    return Reply.Text(uid + " sits at table " + table.roomId + ", blind " + table.smallBlind + "/" + table.bigBlind);
                case "unseat":
                    account.table = null;
                    return Reply.Text(uid + " left the table");
                case "sidegame":
                    account.inSideGame = Number("on", 1) != 0;
                    return Reply.Text(uid + (account.inSideGame ? " is in" : " is out of") + " the side game");
                case "chips":
                    account.chips = (ulong)Number("chips", (long)account.chips);
                    return Reply.Text(uid + " has " + account.chips + " chips");
                case "vip":
                    account.vipPoints = (int)Number("points", account.vipPoints);
                    return Reply.Text(uid + " has " + account.vipPoints + " VIP points");
                case "levelup":
                    long days = Number("days", -1);
                    LevelUp(account, (byte)Number("level", account.vipFlag + 1), days < 0 ? -1 : DateTimeOffset.UtcNow.ToUnixTimeSeconds() + days * 86400);
                    return Reply.Text(uid + " is VIP " + account.vipFlag);
                case "uploadlog":
                    account.uploadTask = q["task"];
                    return Reply.Text("the next login of " + uid + " asks for " + q["task"]);
                case "message":
                    PushActivityMessage(account, q["json"]);
                    return Reply.Text("sent " + uid + " the message");
                case "delactivity":
                    PushDelActivity(account, (uint)Number("id", 0));
                    return Reply.Text("removed event " + q["id"] + " for " + uid);
                case "activityend":
                    PushActivityEnd(account, Number("end", DateTimeOffset.UtcNow.ToUnixTimeSeconds()), q["json"]);
                    return Reply.Text("ended an event for " + uid);
                case "finishtask":
                    if (!Tasks(account).Any(t => t.taskId == Number("task", 0))) return Reply.Text("no such task " + q["task"]);
                    FinishTask(account, (int)Number("task", 0));
                    return Reply.Text(uid + " finished task " + q["task"]);
                case "tickets":
                    PushTicketUpdate(account, (uint)Number("tickets", account.wmTickets));
                    return Reply.Text(uid + " has " + account.wmTickets + " tickets");
                case "status":
                    PushStatusChange(account, (uint)Number("activity", 0));
                    return Reply.Text("event " + q["activity"] + " changed for " + uid);
                case "cupid":
                    account.cupid.progress = (byte)Number("progress", account.cupid.progress);
                    account.cupid.arrows = (int)Number("arrows", account.cupid.arrows);
                    account.cupid.vipOnly = Number("vip_only", account.cupid.vipOnly ? 1 : 0) != 0;
                    return Reply.Text(uid + " has " + account.cupid.progress + "% and " + account.cupid.arrows + " arrows");
            }
            return Reply.NotFound();
        }
    }
}
