// Stand-in for the game's web server: answers the requests the scripts send on 127.0.0.1, each
// answer computed from the request and the server's own small state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace GameServer
{
    public partial class StandInServer
    {
        public readonly int port;
        /// <summary>Where the stored data lives: versions/ holds the version list and its files.</summary>
        public readonly string dataDir;
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, Func<HttpListenerRequest, Reply>> routes = new Dictionary<string, Func<HttpListenerRequest, Reply>>();

        /// <summary>The region app id each language's players are sent to.</summary>
        static readonly Dictionary<string, string> languageApps = new Dictionary<string, string>
        {
            { "English", "us-1" }, { "German", "de-1" }, { "Greek", "cy-1" },
        };

        public class Reply
        {
            public int status = 200;
            public byte[] body = new byte[0];
            public string contentType = "text/plain";
            public Dictionary<string, string> headers = new Dictionary<string, string>();
            public static Reply Text(string text, string type = "text/plain") { return new Reply { body = Encoding.UTF8.GetBytes(text), contentType = type }; }
            public static Reply NotFound() { return new Reply { status = 404, body = Encoding.UTF8.GetBytes("not found") }; }
        }

        public StandInServer(int port, string dataDir)
        {
            this.port = port;
            this.dataDir = dataDir ?? Path.Combine(AppContext.BaseDirectory, "data");
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            routes["/IOS/determine_game_server.php"] = DetermineGameServer;
            AddAmfRoutes();
            AddLoginRoutes();
            AddActivityRoutes();
            AddPurchaseRoutes();
            AddOperatorRoutes();
        }

        public void Start()
        {
            listener.Start();
            StartSocket();
            Task.Run(Listen);
        }

        public void Stop()
        {
            listener.Stop();
            socketListener.Stop();
        }

        async Task Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            Reply reply;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                string folder = path.Substring(0, path.LastIndexOf('/') + 1);
                reply = routes.TryGetValue(path, out var route) || routes.TryGetValue(folder, out route) ? route(context.Request) : File(path);
            }
            catch (Exception e)
            {
                reply = new Reply { status = 500, body = Encoding.UTF8.GetBytes(e.Message) };
            }
            var response = context.Response;
            response.StatusCode = reply.status;
            response.ContentType = reply.contentType;
            foreach (var h in reply.headers) response.Headers[h.Key] = h.Value;
            response.OutputStream.Write(reply.body, 0, reply.body.Length);
            response.Close();
        }

        /// <summary>The stored files under data/, at the same path after the resource base; a .res
        /// table is made from the .xml of its name.</summary>
        Reply File(string path)
        {
            const string resourceBase = "/data/flash/assets/";
            if (!path.StartsWith(resourceBase)) return Reply.NotFound();
            string file = Path.GetFullPath(Path.Combine(dataDir, path.Substring(resourceBase.Length)));
            if (!file.StartsWith(Path.GetFullPath(dataDir))) return Reply.NotFound();
            string table = Path.ChangeExtension(file, ".xml");
            if (file.EndsWith(".res") && System.IO.File.Exists(table))
            {
                // A .res table is its XML rows, zlib-compressed.
                return new Reply { body = Ionic.Zlib.ZlibStream.CompressString(System.IO.File.ReadAllText(table)), contentType = "application/octet-stream" };
            }
            if (!System.IO.File.Exists(file)) return Reply.NotFound();
            return new Reply { body = System.IO.File.ReadAllBytes(file), contentType = "application/octet-stream" };
        }

        /// <summary>The region app of the player's IP, when set (/stand-in/router); else by language.</summary>
        public string ipApp;

        /// <summary>The region for a new player's IP or language: code 0 with the region's app id, else 1.</summary>
        Reply DetermineGameServer(HttpListenerRequest request)
        {
            string language = request.QueryString["language"] ?? "";
            string appid = ipApp;
            object answer = appid != null || languageApps.TryGetValue(language, out appid)
                ? new { code = 0, msg = "", data = new { appid } }
                : (object)new { code = 1, msg = "unknown language" };
            return Reply.Text(JsonSerializer.Serialize(answer), "application/json");
        }
    }
}
