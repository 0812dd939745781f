/*
 * Parses AMF0 messages from a stream into Message objects. Both public methods skip the version
 * and any headers through ReadStart, then read each body's target, response id and length before
 * its value. ReadValue decodes values recursively by their markers. DeserializeResponses splits
 * each target into Response.Target and CallBack, and DeserializeBodies splits it into class and
 * method. Multi-byte numbers are read big-endian, and a stream that ends inside a field throws
 * EndOfStreamException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Fuel.AmfNet
{
    /// <summary>
    /// Reads an AMF0 message. Values come out as the scripts cast them: a number as double, a
    /// string, a bool, null, an array as ArrayList, an object as IDictionary, a ByteArray as byte[].
    /// </summary>
    public class Deserializer
    {
        private BinaryReader reader;

        public Deserializer(Stream stream)
        {
            reader = new BinaryReader(stream);
        }

        /// <summary>
        /// The replies: a body's target "/1/onResult" gives Target "/1" and CallBack "/onResult".
        /// </summary>
        public Message DeserializeResponses()
        {
            Message message = new Message();
            int count = ReadStart();
            for (int i = 0; i < count; i++)
            {
                string target = ReadUtf();
                // Replies need neither the response id nor the body length; ReadValue finds where
                // the value ends by itself.
                ReadUtf();
                ReadInt();
                // E.g. "/1/onResult" has its last slash at 2, giving Target "/1" and CallBack
                // "/onResult"; with no slash, or only a leading one, the whole target becomes
                // Target and CallBack is empty.
                int split = target.LastIndexOf('/');
                Response response = new Response();
                response.Target = split > 0 ? target.Substring(0, split) : target;
                response.CallBack = split > 0 ? target.Substring(split) : string.Empty;
                response.Data = ReadValue();
                message.Response.Add(response);
            }
            return message;
        }

        /// <summary>
        /// The calls: a body's target "Class.method" and its response id as the call's target id.
        /// </summary>
        public Message DeserializeBodies()
        {
            Message message = new Message();
            int count = ReadStart();
            for (int i = 0; i < count; i++)
            {
                string target = ReadUtf();
                string response = ReadUtf();
                ReadInt();
                // E.g. "Room.join" gives Method "join" and MethodType "Room"; with no dot, the
                // whole target is the method and the class is empty.
                int dot = target.LastIndexOf('.');
                message.Bodies.Add(new Body(target.Substring(dot + 1), target.Substring(0, Math.Max(dot, 0)), response, ReadValue()));
            }
            return message;
        }

        private int ReadStart()
        {
            // The version word is read and not checked.
            ReadUShort();
            // Each header is a name, a must-understand byte, a length and a value; all are read
            // and dropped so the body count can be reached.
            int headers = ReadUShort();
            for (int i = 0; i < headers; i++)
            {
                ReadUtf();
                reader.ReadByte();
                ReadInt();
                ReadValue();
            }
            return ReadUShort();
        }

        private byte[] ReadBytes(int count)
        {
            byte[] bytes = reader.ReadBytes(count);
            // BinaryReader.ReadBytes returns fewer bytes at the end of the stream instead of
            // throwing, so a short read is turned into an error here.
            if (bytes.Length < count)
            {
                throw new EndOfStreamException("AMF message ends early");
            }
            return bytes;
        }

        private int ReadUShort()
        {
            byte[] bytes = ReadBytes(2);
            // Big-endian: the bytes 0x01 0x02 give 258.
            return bytes[0] << 8 | bytes[1];
        }

        private int ReadInt()
        {
            byte[] bytes = ReadBytes(4);
            return bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3];
        }

        private string ReadUtf()
        {
            return Encoding.UTF8.GetString(ReadBytes(ReadUShort()));
        }

        private double ReadDouble()
        {
            byte[] bytes = ReadBytes(8);
            // AMF doubles are big-endian; reversing them matches BitConverter on a little-endian
            // host.
            Array.Reverse(bytes);
            return BitConverter.ToDouble(bytes, 0);
        }

        private IDictionary ReadPairs(IDictionary dict)
        {
            while (true)
            {
                string key = ReadUtf();
                // An object ends with an empty key followed by the end marker 9; an empty key
                // before any other byte is read as an ordinary property.
                if (key.Length == 0 && reader.PeekChar() == 9)
                {
                    reader.ReadByte();
                    return dict;
                }
                dict[key] = ReadValue();
            }
        }

        private object ReadValue()
        {
            // Markers follow AMF0: 0 number, 1 boolean, 2 string, 3 object, 5 null and 6 undefined
            // (both read as null), 8 ECMA array, 10 strict array, 11 date, 12 long string, 0x11
            // switch to AMF3.
            byte marker = reader.ReadByte();
            switch (marker)
            {
                case 0:
                    return ReadDouble();
                case 1:
                    return reader.ReadByte() != 0;
                case 2:
                    return ReadUtf();
                case 3:
                    return ReadPairs(new Dictionary<string, object>());
                case 5:
                case 6:
                    return null;
                case 8:
                    // The ECMA array's count is skipped; its pairs are read up to the end marker,
                    // as for an object.
                    ReadInt();
                    return ReadPairs(new Dictionary<string, object>());
                case 10:
                    {
                        int count = ReadInt();
                        ArrayList list = new ArrayList();
                        for (int i = 0; i < count; i++)
                        {
                            list.Add(ReadValue());
                        }
                        return list;
                    }
                case 11:
                    {
                        double ms = ReadDouble();
                        // The time-zone field is dropped; the date comes back in UTC from its
                        // milliseconds since the Unix epoch.
                        ReadUShort();
                        return DateTimeOffset.FromUnixTimeMilliseconds((long)ms).UtcDateTime;
                    }
                case 12:
                    // A long string has a 32-bit length, not the 16-bit one of marker 2.
                    return Encoding.UTF8.GetString(ReadBytes(ReadInt()));
                case 0x11:
                    if (reader.ReadByte() != 0x0C)
                    {
                        throw new InvalidDataException("only AMF3 ByteArrays are read");
                    }
                    // The U29 holds the length shifted left by one, with a flag in the low bit;
                    // e.g. 401 gives 200 bytes.
                    return ReadBytes(ReadU29() >> 1);
                default:
                    throw new InvalidDataException("AMF0 marker " + marker + " is not read");
            }
        }

        /// <summary>
        /// Reads an AMF3 29-bit integer: up to three bytes of 7 bits each, the high bit set when
        /// another byte follows, then a fourth byte that gives all 8 bits. E.g. 0x83 0x11 gives 3
        /// &lt;&lt; 7 | 17 = 401.
        /// </summary>
        private int ReadU29()
        {
            int value = 0;
            for (int i = 0; i < 3; i++)
            {
                byte b = reader.ReadByte();
                if ((b & 0x80) == 0)
                {
                    return value << 7 | b;
                }
                value = value << 7 | (b & 0x7F);
            }
            return value << 8 | reader.ReadByte();
        }
    }
}
