// Stand-in for the game's login server and game server socket: the HTTP login gives an account
// per device uuid, a token and the socket's address; the socket login answers with the player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Threading;

namespace GameServer
{
    public partial class StandInServer
    {
        public const ushort LoginCommand = 24580;
        /// <summary>Answers returnNo -2 to every login.</summary>
        public bool maintenance;
        /// <summary>Answers text that is not XML to every login and uuid check.</summary>
        public bool garbleLogin;
        /// <summary>The lowest app version the login allows.</summary>
        public string minVersion = "1.0.0";
        /// <summary>The returnNo a device's login gets instead of 0 ("-3", "-4", "-6", "-7", "1").</summary>
        public readonly Dictionary<string, string> refusals = new Dictionary<string, string>();
        public int SocketPort { get { return port + 1; } }
        /// <summary>What a socket command other than the login answers: the body, or null for none.</summary>
        public readonly Dictionary<ushort, Func<Account, ByteBuffer, ByteBuffer>> socketCommands = new Dictionary<ushort, Func<Account, ByteBuffer, ByteBuffer>>();
        TcpListener socketListener;

        void AddLoginRoutes()
        {
            routes["/android/login.php"] = HttpLogin;
            routes["/android/uuid_check.php"] = UuidCheck;
            routes["/android/uuid_change.php"] = UuidChange;
            routes["/android/fb_accounts_check.php"] = FBAccountsCheck;
            amfMethods["TexasPoker.stepChange"] = (a, args) => null;
            amfMethods["TexasUser.getCustomProfileStatus"] = (a, args) => new Dictionary<string, object> { { "pic_custom", 0.0 }, { "nickname_custom", 0.0 } };
            amfMethods["TexasActivity.bigSlotMachineActivityRank"] = (a, args) => new System.Collections.ArrayList();
            amfMethods["TexasUser.switchApp"] = (a, args) => null;
            socketCommands[4100] = (a, body) => new ByteBuffer();
            socketCommands[4300] = (a, body) => new ByteBuffer();
            AddRoomCommands();
            AddDailyTaskCommands();
            AddVipCommands();
            AddSlotCommands();
            AddWhackAMoleCommands();
            AddValentineCommands();
        }

        /// <summary>The query of every login, as sent.</summary>
        public readonly List<string> loginQueries = new List<string>();

        Reply HttpLogin(HttpListenerRequest request)
        {
            lock (loginQueries) loginQueries.Add(request.Url.Query);
            if (garbleLogin) return Reply.Text("login service busy");
            string fbid = request.QueryString["fbid"];
            // A social login is the account of the social id; its token must be the session's.
            if (!string.IsNullOrEmpty(fbid) && string.IsNullOrEmpty(request.QueryString["fbtoken"])) return Reply.Text("<root><returnNo>-5</returnNo></root>", "text/xml");
            string uuid = string.IsNullOrEmpty(fbid) ? request.QueryString["uuid"] ?? "" : "fb:" + fbid;
            if (maintenance) return Reply.Text("<root><returnNo>-2</returnNo><returnMsg>maintenance</returnMsg></root>", "text/xml");
            Account account = Login(uuid);
            string returnNo = refusals.TryGetValue(uuid, out var refusal) ? refusal : "0";
            string birthday = request.QueryString["birthday"];
            // While it asks for a birthday, a login that carries one is judged: not a date -6,
            // under 18 -7, else it goes through and the asking stops.
            if (returnNo == "1" && birthday != null)
            {
                returnNo = !DateTime.TryParse(birthday, CultureInfo.InvariantCulture, DateTimeStyles.None, out var born) ? "-6"
                    : born.AddYears(18) > DateTime.Today ? "-7" : "0";
                if (returnNo == "0") lock (refusals) refusals.Remove(uuid);
            }
            string xml = "<root><returnNo>" + returnNo + "</returnNo><returnMsg></returnMsg><data>" +
                "<uid>" + account.uid + "</uid><token>" + account.token + "</token>" +
                "<game_server_ip>127.0.0.1</game_server_ip><game_server_port>" + SocketPort + "</game_server_port>" +
                "<bind_app_id></bind_app_id><show_select_gender>0</show_select_gender>" +
                "<min_version>" + SecurityElement.Escape(minVersion) + "</min_version>" +
                (account.uploadTask == null ? "" : "<upload_log><task>" + SecurityElement.Escape(account.uploadTask) + "</task></upload_log>") + "</data></root>";
            account.uploadTask = null;
            var reply = Reply.Text(xml, "text/xml");
            reply.headers["Set-Cookie"] = "session=" + account.token + "; path=/";
            return reply;
        }

        static Reply Xml(string returnNo, string data = "")
        {
            return Reply.Text("<root><returnNo>" + returnNo + "</returnNo><returnMsg></returnMsg><data>" + data + "</data></root>", "text/xml");
        }

        /// <summary>Whether an account logs in with the uuid: 0 with its uid, -3 none, -1 no uuid.</summary>
        Reply UuidCheck(HttpListenerRequest request)
        {
            string uuid = request.QueryString["uuid"];
            if (garbleLogin) return Reply.Text("login service busy");
            if (string.IsNullOrEmpty(uuid)) return Xml("-1");
            Account account;
            lock (accountsLock) account = accounts.Find(a => a.uuid == uuid);
            return account == null ? Xml("-3") : Xml("0", "<uid>" + account.uid + "</uid>");
        }

        /// <summary>Moves an account from its old uuid to the new one: 0 with a new token, or the
        /// change error (-6 parameters, -1 no such user, -3 old uuid not the user's, -9 new uuid
        /// in use).</summary>
        Reply UuidChange(HttpListenerRequest request)
        {
            string oldUuid = request.QueryString["old_uuid"], newUuid = request.QueryString["new_uuid"];
            if (!uint.TryParse(request.QueryString["uid"], out var uid) || string.IsNullOrEmpty(oldUuid) || string.IsNullOrEmpty(newUuid)) return Xml("-6");
            Account account = ByUid(uid);
            if (account == null) return Xml("-1");
            lock (accountsLock)
            {
                if (account.uuid != oldUuid) return Xml("-3");
                if (accounts.Exists(a => a.uuid == newUuid)) return Xml("-9");
                account.uuid = newUuid;
                account.token = Guid.NewGuid().ToString("N");
            }
            var reply = Xml("0", "<uid>" + account.uid + "</uid><token>" + account.token + "</token>");
            reply.headers["Set-Cookie"] = "session=" + account.token + "; path=/";
            return reply;
        }

        /// <summary>The region apps a social account has played, as JSON.</summary>
        Reply FBAccountsCheck(HttpListenerRequest request)
        {
            Account account;
            lock (accountsLock) account = accounts.Find(a => a.uuid == "fb:" + request.QueryString["fbid"]);
            var apps = new List<object>();
            if (account != null) foreach (var app in account.fbApps) apps.Add(new { fb_app_id = app });
            return Reply.Text(System.Text.Json.JsonSerializer.Serialize(new { data = new { apps } }), "application/json");
        }

        void StartSocket()
        {
            socketListener = new TcpListener(IPAddress.Loopback, SocketPort);
            socketListener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = socketListener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        static byte[] ReadExactly(Stream input, int count)
        {
            var data = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = input.Read(data, read, count - read);
                if (n == 0) throw new EndOfStreamException();
                read += n;
            }
            return data;
        }

        static byte[] Frame(ushort cmd, ByteBuffer body)
        {
            var frame = new ByteBuffer();
            frame.WriteUshort(cmd);
            frame.WriteUshort((ushort)body.reciveSize);
            frame.WriteBytes(body.ToArray());
            return frame.ToArray();
        }

        /// <summary>The connections of the logged-in accounts, so state changes can be pushed.</summary>
        public readonly Dictionary<uint, NetworkStream> sessions = new Dictionary<uint, NetworkStream>();

        public void Push(Account account, ushort cmd, ByteBuffer body)
        {
            NetworkStream stream;
            lock (sessions) sessions.TryGetValue(account.uid, out stream);
            if (stream == null) return;
            var frame = Frame(cmd, body);
            lock (stream) stream.Write(frame, 0, frame.Length);
        }

        void Serve(TcpClient client)
        {
            Account account = null;
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    while (true)
                    {
                        var header = ReadExactly(stream, 4);
                        ushort cmd = (ushort)(header[0] | header[1] << 8);
                        var body = new ByteBuffer(ReadExactly(stream, header[2] | header[3] << 8));
                        ByteBuffer reply = null;
                        if (cmd == LoginCommand)
                        {
                            uint uid = body.ReadUint();
                            string token = body.ReadString(body.ReadUshort());
                            account = ByToken(token);
                            if (account == null || account.uid != uid) return;
                            lock (sessions) sessions[uid] = stream;
                            if (account.inSideGame)
                            {
                                var flag = new ByteBuffer();
                                flag.WriteByte(1);
                                var flagFrame = Frame(16645, flag);
                                lock (stream) stream.Write(flagFrame, 0, flagFrame.Length);
                            }
                            reply = new ByteBuffer();
                            if (account.table != null)
                            {
                                cmd = LoginInRoomCommand;
                                WriteTable(reply, account.table);
                            }
                            reply.WriteBytes(PlayerInfo(account).ToArray());
                        }
                        else if (account != null && socketCommands.TryGetValue(cmd, out var command))
                        {
                            reply = command(account, body);
                        }
                        if (reply != null)
                        {
                            var frame = Frame(cmd, reply);
                            lock (stream) stream.Write(frame, 0, frame.Length);
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                if (account != null) lock (sessions) sessions.Remove(account.uid);
            }
        }

        /// <summary>The player, in the order the client's DecodePlayerInfo reads it.</summary>
        static ByteBuffer PlayerInfo(Account a)
        {
            var body = new ByteBuffer();
            body.WriteUint(a.uid); body.WriteByte(0); body.WriteByte(0); body.WriteByte(1);
            body.WriteLong((long)a.chips); body.WriteLong((long)a.coins);
            body.WriteUint(a.exp); body.WriteUshort(a.level);
            body.WriteUint(0); body.WriteUint(0); body.WriteUint(0);
            body.WriteByte(a.vipFlag); body.WriteUshort(0); body.WriteByte(0); body.WriteUint(0);
            body.WriteBytes(new byte[12]);
            body.WriteString(a.nickName); body.WriteString(""); body.WriteString("");
            return body;
        }
    }
}
