using System;
using System.IO;

namespace Fuel.AmfNet
{
    /// <summary>
    /// Writes an AMF0 message to a stream.
    /// </summary>
    public class Serializer
    {
        private BinaryWriter writer;

        public Serializer(Stream stream)
        {
            writer = new BinaryWriter(stream);
        }

        public void SerializeBodies(Message message)
        {
            throw new NotImplementedException("AMF calls to the game's web server; crash log upload and report; server log");
        }

        public void Close()
        {
            writer.Close();
        }
    }
}
