// Stand-in for the game's AMF gateway: decodes each call and answers it from the server's state
// with {code, msg, data}; a call it does not know gets a failure result.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Fuel.AmfNet;

namespace GameServer
{
    public partial class StandInServer
    {
        public const string AmfPath = "/flashapi/gateway.php";
        /// <summary>Every call the gateway took, as "Class.method".</summary>
        public readonly List<string> amfCalls = new List<string>();
        readonly Dictionary<string, Func<Account, IList, object>> amfMethods = new Dictionary<string, Func<Account, IList, object>>();
        public readonly List<string> serverLog = new List<string>();
        /// <summary>Holds the feedback sent with no token.</summary>
        public readonly Account device = new Account { nickName = "device" };

        void AddAmfRoutes()
        {
            routes[AmfPath] = Gateway;
            routes["/data/upload/userlog/"] = UserLog;
            amfMethods["TexasFeedback.addFeedback"] = (a, args) =>
            {
                var item = new Dictionary<string, object> { { "id", (double)(a.feedback.Count + 1) }, { "title", args[1] }, { "content", args[2] }, { "replies", new ArrayList() } };
                a.feedback.Add(item);
                return new Dictionary<string, object> { { "id", item["id"] } };
            };
            amfMethods["TexasFeedback.feedbackList"] = (a, args) => new ArrayList(a.feedback);
            amfMethods["TexasFeedback.feedbackDetail"] = (a, args) => a.feedback.FirstOrDefault(f => Convert.ToString(f["id"]) == Convert.ToString(args[1]));
            amfMethods["TexasFeedback.replyFeedback"] = (a, args) =>
            {
                var item = a.feedback.FirstOrDefault(f => Convert.ToString(f["id"]) == Convert.ToString(args[1]));
                if (item == null) return null;
                ((ArrayList)item["replies"]).Add(args[2]);
                a.newReplies++;
                return new Dictionary<string, object> { { "id", item["id"] } };
            };
            amfMethods["TexasFeedback.newReplayCount"] = (a, args) => (double)a.newReplies;
            amfMethods["TexasFeedback.resetNewReplay"] = (a, args) => { a.newReplies = 0; return (double)0; };
            amfMethods["TexasUser.getMessage"] = (a, args) => new ArrayList { new Dictionary<string, object> { { "id", 1.0 }, { "msg", "Welcome, " + a.nickName + "!" } } };
            amfMethods["TexasUser.loadUserInfo"] = (a, args) => new Dictionary<string, object>
            {
                { "uid", (double)a.uid }, { "nickname", a.nickName }, { "chips", (double)a.chips }, { "coins", (double)a.coins }, { "level", (double)a.level },
            };
            amfMethods["TexasUser.loadUserInfoEx"] = (a, args) => new Dictionary<string, object> { { "isPay", (double)a.isPay }, { "vip", (double)a.vipFlag } };
            amfMethods["TexasLog.log"] = (a, args) => { lock (serverLog) serverLog.Add(args[1] + ": " + args[2]); return null; };
            amfMethods["TexasLog.uploadLog"] = (a, args) =>
            {
                Directory.CreateDirectory(Path.Combine(dataDir, "upload", "userlog"));
                System.IO.File.WriteAllBytes(UserLogFile(a.uid), (byte[])args[1]);
                return null;
            };
        }

        Reply Gateway(HttpListenerRequest request)
        {
            Message calls = new Deserializer(request.InputStream).DeserializeBodies();
            Message replies = new Message();
            foreach (Body body in calls.Bodies)
            {
                string name = body.MethodType + "." + body.Method;
                lock (amfCalls) amfCalls.Add(name);
                IList args = body.Param as IList ?? new ArrayList();
                Account account = args.Count > 0 ? ByToken(args[0] as string) : null;
                // Feedback sent before any login (the login error box) is kept for the device.
                if (account == null && name == "TexasFeedback.addFeedback") account = device;
                object result;
                if (!amfMethods.TryGetValue(name, out var method)) result = Result(-1, "unknown call " + name, null);
                else if (account == null) result = Result(-2, "invalid token", null);
                else
                {
                    object data = method(account, args);
                    result = data == null && (name.StartsWith("TexasFeedback.reply") || name == "TexasFeedback.feedbackDetail") ? Result(-3, "no such feedback", null) : Result(0, "", data);
                }
                replies.Response.Add(new Response { Target = body.Target, CallBack = "/onResult", Data = result });
            }
            var stream = new MemoryStream();
            new Serializer(stream).SerializeResponses(replies);
            return new Reply { body = stream.ToArray(), contentType = "application/x-amf" };
        }

        static Dictionary<string, object> Result(int code, string msg, object data)
        {
            return new Dictionary<string, object> { { "code", (double)code }, { "msg", msg }, { "data", data } };
        }

        /// <summary>Where a player's uploaded log is kept, as it was sent (zlib).</summary>
        public string UserLogFile(uint uid)
        {
            return Path.Combine(dataDir, "upload", "userlog", uid + ".log");
        }

        /// <summary>The log a player uploaded, or one placed in its file.</summary>
        Reply UserLog(HttpListenerRequest request)
        {
            string file = Path.GetFileNameWithoutExtension(request.Url.AbsolutePath);
            if (!uint.TryParse(file, out var uid) || !System.IO.File.Exists(UserLogFile(uid))) return Reply.NotFound();
            return new Reply { body = System.IO.File.ReadAllBytes(UserLogFile(uid)), contentType = "application/octet-stream" };
        }
    }
}
