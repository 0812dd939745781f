using System.Collections.Generic;

namespace Fuel.AmfNet
{
    /// <summary>
    /// An AMF message: the calls it carries, or the replies read back.
    /// </summary>
    public class Message
    {
        public List<Body> Bodies = new List<Body>();
        public List<Response> Response = new List<Response>();
    }
}
