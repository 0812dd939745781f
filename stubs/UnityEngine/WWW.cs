// Stand-in for Unity's WWW and WWWForm: real HTTP (GET, POST form) and file:// reads on a
// background thread. WWW_HOST_MAP (host=ip:port,...) sends named hosts to a local server over http.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int value) { AddField(fieldName, value.ToString()); }
        public byte[] data
        {
            get { return Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => WWW.EscapeURL(f.Key) + "=" + WWW.EscapeURL(f.Value)))); }
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        volatile bool done;
        byte[] body;
        string failure;
        Dictionary<string, string> headers = new Dictionary<string, string>();

        public string url { get; private set; }
        public bool isDone { get { return done; } }
        public override bool keepWaiting { get { return !done; } }
        /// <summary>
        /// Only 0 or 1 here, where Unity reports the fraction downloaded so far.
        /// </summary>
        public float progress { get { return done ? 1 : 0; } }
        public string error { get { return done ? failure : null; } }
        public byte[] bytes { get { return done ? body ?? new byte[0] : null; } }
        public string text { get { return done && body != null ? Encoding.UTF8.GetString(body) : ""; } }
        public Dictionary<string, string> responseHeaders { get { return headers; } }
        public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }

        public WWW(string url) : this(url, (byte[])null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> requestHeaders)
        {
            this.url = url;
            Task.Run(() => Fetch(url, postData, requestHeaders));
        }

        async Task Fetch(string address, byte[] postData, Dictionary<string, string> requestHeaders)
        {
            try
            {
                if (string.IsNullOrEmpty(address)) throw new ArgumentException("empty url");
                if (address.StartsWith("file://"))
                {
                    var path = Uri.UnescapeDataString(address.Substring(7));
                    if (File.Exists(path)) body = File.ReadAllBytes(path);
                    else failure = "Couldn't open file " + path;
                    return;
                }
                var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, MapHost(address));
                if (postData != null)
                {
                    request.Content = new ByteArrayContent(postData);
                    request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
                }
                if (requestHeaders != null)
                    foreach (var h in requestHeaders)
                        if (!h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                using (var response = await client.SendAsync(request))
                {
                    var result = new Dictionary<string, string> { { "STATUS", "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase } };
                    foreach (var h in response.Headers.Concat(response.Content.Headers)) result[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    headers = result;
                    body = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                failure = e.InnerException?.Message ?? e.Message;
            }
            finally { done = true; }
        }

        /// <summary>Rewrites a host named in WWW_HOST_MAP to its local address over plain http.</summary>
        internal static string MapHost(string address)
        {
            var map = Environment.GetEnvironmentVariable("WWW_HOST_MAP");
            if (string.IsNullOrEmpty(map)) return address;
            var uri = new Uri(address);
            foreach (var entry in map.Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = entry.Split('=');
                if (parts.Length == 2 && parts[0].Trim().Equals(uri.Host, StringComparison.OrdinalIgnoreCase))
                    return "http://" + parts[1].Trim() + uri.PathAndQuery;
            }
            return address;
        }

        public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s ?? ""); }
        public static string UnEscapeURL(string s) { return System.Net.WebUtility.UrlDecode(s ?? ""); }
        /// <summary>
        /// Only drops the body and the request keeps running, where Unity aborts it.
        /// </summary>
        public void Dispose() { body = null; }
    }
}
