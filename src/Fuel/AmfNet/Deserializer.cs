using System;
using System.IO;

namespace Fuel.AmfNet
{
    /// <summary>
    /// Reads an AMF0 reply message from a stream.
    /// </summary>
    public class Deserializer
    {
        private BinaryReader reader;

        public Deserializer(Stream stream)
        {
            reader = new BinaryReader(stream);
        }

        public Message DeserializeResponses()
        {
            throw new NotImplementedException("AMF calls to the game's web server; crash log upload and report; server log");
        }
    }
}
