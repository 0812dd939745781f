/*
 * Builds AMF0 messages on a stream, in the layout Deserializer reads back. SerializeBodies and
 * SerializeResponses both write the preamble through WriteStart, then one body per call or reply
 * through WriteBody, then flush the writer. Each value is first written to its own buffer by a
 * nested serializer, so that its byte length can go before it. Multi-byte numbers are written
 * big-endian, high byte first.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Fuel.AmfNet
{
    /// <summary>
    /// Writes an AMF0 message: version, no headers, then each body as its target, its response
    /// id, its length and its value. Byte arrays go as AMF3 ByteArrays behind the AVM+ marker.
    /// </summary>
    public class Serializer
    {
        private BinaryWriter writer;

        public Serializer(Stream stream)
        {
            writer = new BinaryWriter(stream);
        }

        /// <summary>
        /// The calls: each body's target is "Class.method", its response id the call's target id.
        /// </summary>
        public void SerializeBodies(Message message)
        {
            WriteStart(message.Bodies.Count);
            foreach (Body body in message.Bodies)
            {
                WriteBody(body.MethodType + "." + body.Method, body.Target, body.Param);
            }
            writer.Flush();
        }

        /// <summary>
        /// The replies: each body's target is the call's target id with the callback after it.
        /// </summary>
        public void SerializeResponses(Message message)
        {
            WriteStart(message.Response.Count);
            foreach (Response response in message.Response)
            {
                // Replies carry the literal response id "null"; e.g. Target "/1" and CallBack
                // "/onResult" make "/1/onResult", which Deserializer splits back apart.
                WriteBody(response.Target + response.CallBack, "null", response.Data);
            }
            writer.Flush();
        }

        private void WriteStart(int bodies)
        {
            // Two zero words, the version and the header count, are the same fields that
            // Deserializer.ReadStart skips.
            WriteUShort(0);
            WriteUShort(0);
            WriteUShort(bodies);
        }

        private void WriteBody(string target, string response, object value)
        {
            WriteUtf(target);
            WriteUtf(response);
            // The value is written to its own buffer first because the body's 32-bit length must
            // precede it.
            MemoryStream valueStream = new MemoryStream();
            new Serializer(valueStream).WriteValue(value);
            byte[] bytes = valueStream.ToArray();
            WriteInt(bytes.Length);
            writer.Write(bytes);
        }

        private void WriteUShort(int value)
        {
            // Writes only the low 16 bits, high byte first: 258 writes 0x01 0x02.
            writer.Write((byte)(value >> 8));
            writer.Write((byte)value);
        }

        private void WriteInt(int value)
        {
            // Writes a 32-bit value as two 16-bit halves, high half first.
            WriteUShort(value >> 16);
            WriteUShort(value);
        }

        private void WriteUtf(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            // The 16-bit length prefix counts UTF-8 bytes, not characters.
            WriteUShort(bytes.Length);
            writer.Write(bytes);
        }

        private void WriteValue(object value)
        {
            // The checks run in order and the first match wins. byte[] must come before IList, and
            // string and bool before IConvertible, since each of those also matches the later
            // test.
            if (value == null)
            {
                writer.Write((byte)5);
            }
            else if (value is bool)
            {
                writer.Write((byte)1);
                writer.Write((bool)value ? (byte)1 : (byte)0);
            }
            else if (value is string)
            {
                writer.Write((byte)2);
                WriteUtf((string)value);
            }
            else if (value is byte[])
            {
                byte[] bytes = (byte[])value;
                writer.Write((byte)0x11);
                writer.Write((byte)0x0C);
                // A low bit of 1 marks the bytes as inline; e.g. 200 bytes give 401, which
                // WriteU29 writes as 0x83 0x11.
                WriteU29((bytes.Length << 1) | 1);
                writer.Write(bytes);
            }
            else if (value is IDictionary)
            {
                writer.Write((byte)3);
                IDictionary dict = (IDictionary)value;
                foreach (DictionaryEntry entry in dict)
                {
                    // Keys go through Convert.ToString; the pairs end with an empty key (length 0)
                    // and the end marker 9.
                    WriteUtf(Convert.ToString(entry.Key));
                    WriteValue(entry.Value);
                }
                WriteUShort(0);
                writer.Write((byte)9);
            }
            else if (value is IList)
            {
                IList list = (IList)value;
                writer.Write((byte)10);
                WriteInt(list.Count);
                foreach (object item in list)
                {
                    WriteValue(item);
                }
            }
            else if (value is IConvertible)
            {
                writer.Write((byte)0);
                // Any other IConvertible, such as an int or a decimal, goes as an AMF0 number
                // converted to double, with its bytes reversed so the high byte leads on a
                // little-endian host.
                byte[] bytes = BitConverter.GetBytes(Convert.ToDouble(value));
                Array.Reverse(bytes);
                writer.Write(bytes);
            }
            else
            {
                throw new ArgumentException("AMF0 cannot carry " + value.GetType());
            }
        }

        /// <summary>
        /// Writes an AMF3 29-bit integer in 1 to 4 bytes. The shorter forms carry 7 bits per byte,
        /// with the high bit marking that another byte follows; the 4-byte form gives its last byte
        /// all 8 bits, matching Deserializer.ReadU29.
        /// </summary>
        private void WriteU29(int value)
        {
            if (value < 0x80)
            {
                writer.Write((byte)value);
            }
            else if (value < 0x4000)
            {
                writer.Write((byte)(value >> 7 | 0x80));
                writer.Write((byte)(value & 0x7F));
            }
            else if (value < 0x200000)
            {
                writer.Write((byte)(value >> 14 | 0x80));
                writer.Write((byte)(value >> 7 | 0x80));
                writer.Write((byte)(value & 0x7F));
            }
            else
            {
                writer.Write((byte)(value >> 22 | 0x80));
                writer.Write((byte)(value >> 15 | 0x80));
                writer.Write((byte)(value >> 8 | 0x80));
                writer.Write((byte)value);
            }
        }

        public void Close()
        {
            // Closing the BinaryWriter also closes the stream given to the constructor.
            writer.Close();
        }
    }
}
