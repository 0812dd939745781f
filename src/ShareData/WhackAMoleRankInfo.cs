/*
 * Decodes the event's ranking reply: the player's rank and points, then a counted list of entries,
 * each read into a new Entry.
 */
using System.Collections.Generic;
using Model;

namespace ShareData
{
    /// <summary>
    /// The event's ranking: the player's rank and points, and the top players.
    /// </summary>
    public class WhackAMoleRankInfo
    {
        public class Entry
        {
            public uint uid;
            public string name;
            public uint points;
        }

        public uint my_rank;
        public uint my_points;
        public List<Entry> ranks = new List<Entry>();

        public static WhackAMoleRankInfo Decode(ByteBuffer buffer)
        {
            SocketHeader header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            WhackAMoleRankInfo info = new WhackAMoleRankInfo();
            info.my_rank = buffer.ReadUint();
            info.my_points = buffer.ReadUint();
            // The count is a single byte, so the list holds at most 255 entries; a count of 0
            // leaves ranks empty.
            byte count = buffer.ReadByte();
            for (int i = 0; i < count; i++)
            {
                Entry entry = new Entry();
                entry.uid = buffer.ReadUint();
                // Each name has its own ushort length prefix, so entries differ in size and must
                // be read in turn.
                entry.name = buffer.ReadString(buffer.ReadUshort());
                entry.points = buffer.ReadUint();
                info.ranks.Add(entry);
            }
            buffer.readIndex = readIndex + header.bodyLen;
            return info;
        }
    }
}
