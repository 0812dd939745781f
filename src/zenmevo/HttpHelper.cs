/*
 * Sends an AMF request body as an HTTP POST on a thread-pool task and hands the whole reply,
 * buffered in memory, to the handler set in responeStreamDelegateMethod, along with the caller's
 * call blocks. The handler runs on the pool thread and is read only once the reply arrives. Any
 * exception is logged on the AMF channel, and then no handler is called; this covers a network
 * error, a timeout, a non-success status or an exception thrown by the handler itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace zenmevo
{
    /// <summary>
    /// Posts an AMF message off the main thread, with the session cookie of the login, and hands
    /// the reply stream back with the call blocks it answers.
    /// </summary>
    public class HttpHelper
    {
        public delegate void ResponeStreamDelegate(Stream stream, Dictionary<string, AmfClient.CallBlock> callBlocks);
        public ResponeStreamDelegate responeStreamDelegateMethod;

        /// <summary>
        /// Shared by every post; a post that takes over 30 seconds times out and is logged.
        /// </summary>
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public void HttpPost(string url, string contentType, byte[] data, Dictionary<string, AmfClient.CallBlock> callBlocks)
        {
            Task.Run(async () =>
            {
                try
                {
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
                    request.Content = new ByteArrayContent(data);
                    request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentType);
                    string cookie = Singleton<AMFDataCache>.Instance.cookie;
                    if (!string.IsNullOrEmpty(cookie))
                    {
                        // Only the part before the first semicolon is sent, so "session=abc;
                        // path=/" becomes "session=abc" and the cookie attributes are dropped.
                        request.Headers.TryAddWithoutValidation("Cookie", cookie.Split(';')[0]);
                    }
                    using (HttpResponseMessage response = await client.SendAsync(request))
                    {
                        response.EnsureSuccessStatusCode();
                        MemoryStream stream = new MemoryStream(await response.Content.ReadAsByteArrayAsync());
                        if (responeStreamDelegateMethod != null)
                        {
                            responeStreamDelegateMethod(stream, callBlocks);
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.PrintLog("amf post failed: " + e.Message, LogChannel.AMF);
                }
            });
        }
    }
}
