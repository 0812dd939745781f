using System;
using System.Collections.Generic;
using System.IO;

namespace zenmevo
{
    /// <summary>
    /// Posts an AMF message and hands the reply stream back with the call blocks it answers.
    /// </summary>
    public class HttpHelper
    {
        public delegate void ResponeStreamDelegate(Stream stream, Dictionary<string, AmfClient.CallBlock> callBlocks);
        public ResponeStreamDelegate responeStreamDelegateMethod;

        public void HttpPost(string url, string contentType, byte[] data, Dictionary<string, AmfClient.CallBlock> callBlocks)
        {
            throw new NotImplementedException("AMF calls to the game's web server; crash log upload and report; server log");
        }
    }
}
