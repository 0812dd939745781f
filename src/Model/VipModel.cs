/*
 * Decodes incoming VIP socket messages and builds outgoing VIP request packets, plus a plain
 * record for privilege text read from JSON. Every Decode reads the socket header first, then notes
 * readIndex, where the body starts. It reads a fixed series of body fields and then sets readIndex
 * to body start plus header.bodyLen. This leaves the buffer at the end of the body however many
 * bytes the fields used. Outgoing packets are laid out as header bytes, a two-byte body length,
 * then the body.
 */
using UnityEngine;
using System;
using System.Text;

namespace Model
{
    /// <summary>
    /// 升级VIP弹窗数据
    /// </summary>
    public class VipLevelUpInfo
    {
        public SocketHeader header; //协议头

        public ushort vipLevel;     //VIP等级  0x0000

        public long systemTime;     //服务器系统时间  

        public long validTime;      //VIP有效时间

        public byte type;           //弹窗类型
        public string context;       //错误信息

        public VipLevelUpInfo() { }
        /// <summary>
        /// Decode always sets type to 1 and leaves context null, so a popup whose text comes from
        /// context (type 2, as VIPLevelUpView reads it) has to be built through this constructor.
        /// </summary>
        public VipLevelUpInfo(ushort vipLevel, long systemTime, long validTime, string context, byte type = 1)
        {
            this.vipLevel = vipLevel;
            this.systemTime = systemTime;
            this.validTime = validTime;
            this.type = type;
            this.context = context;
        }

        public static VipLevelUpInfo Decode(ByteBuffer buffer)
        {
            VipLevelUpInfo info = new VipLevelUpInfo();
            info.header = SocketDecode.DecodeHeader(buffer);

            // Body start, taken after the header is consumed; it is the base for the jump at the
            // end.
            int readIndex = buffer.readIndex;
            info.vipLevel = buffer.ReadUshort();
            info.systemTime = buffer.ReadLong();
            info.validTime = buffer.ReadLong();
            // Type is not read from the body; it is forced to 1, which makes VIPLevelUpView show
            // the days-remaining text.
            info.type = 1;
            // Fields read here total 2 + 8 + 8 = 18 bytes; with bodyLen 20 the last 2 bytes are
            // skipped, so the next message is read from its own header.
            buffer.readIndex = readIndex + info.header.bodyLen;
            return info;
        }

    }
    /// <summary>
    /// VIP信息
    /// </summary>
    public class VipInfo
    {
        public SocketHeader header;       //协议头

        public ushort vipLevel;       //VIP等级(从0级开始)    0x0000 

        public int totalPoints;      //当前VIP总经验值 

        public int curLevelPoints;    //当前VIP等级的上限点数

        public int nextLevelPoints;   //距离下一级的剩余点数

        public long systemTime;       //服务器系统时间  

        public long validTime;        //VIP有效期

        public VipInfo() { }

        public static VipInfo Decode(ByteBuffer buffer)
        {
            VipInfo info = new VipInfo();
            info.header = SocketDecode.DecodeHeader(buffer);

            int rIndex = buffer.readIndex;
            // Body order is ushort, three ints, two longs: 2 + 12 + 16 = 30 bytes before the jump
            // to bodyLen.
            info.vipLevel = buffer.ReadUshort();
            info.totalPoints = buffer.ReadInt();
            info.curLevelPoints = buffer.ReadInt();
            info.nextLevelPoints = buffer.ReadInt();
            info.systemTime = buffer.ReadLong();
            info.validTime = buffer.ReadLong();
            buffer.readIndex = rIndex + info.header.bodyLen;
            return info;
        }
    }
    /// <summary>
    /// VIP表情标志
    /// </summary>
    public class VipFlagInfo
    {
        public SocketHeader header;       //协议头
        public byte flag;
        public VipFlagInfo() { }

        public static VipFlagInfo Decode(ByteBuffer buffer)
        {
            VipFlagInfo info = new VipFlagInfo();
            info.header = SocketDecode.DecodeHeader(buffer);

            int rIndex = buffer.readIndex;

            // A single byte; VIPFlagSetting reacts only to the values 0 and 1.
            info.flag = buffer.ReadByte();

            buffer.readIndex = rIndex + info.header.bodyLen;
            return info;
        }
    }

    /// <summary>
    /// VIP请求数据类型
    /// </summary>
    public class VIPLevelData
    {
        public VIPLevelData() { }

        /// <summary>
        /// Builds a request for message 4212 with an empty body, so the length field carries 0 and
        /// the packet size is header size + 2.
        /// </summary>
        public static Packet RequestVIPInfo()
        {
            ByteBuffer headerBuffer = SocketCode.PacketHeader(4212);
            ByteBuffer bodyBuffer = new ByteBuffer();

            int bufferLength = headerBuffer.reciveSize;
            bufferLength += 2;
            bufferLength += bodyBuffer.reciveSize;

            Packet buffer = new Packet(bufferLength);
            buffer.CopyBytes(headerBuffer);
            // The int body size is turned into bytes with BitConverter, which uses the platform
            // byte order, and passed with a count of 2 to fill the two-byte length slot counted
            // above.
            buffer.CopyBytes(BitConverter.GetBytes(bodyBuffer.reciveSize), 2);
            buffer.CopyBytes(bodyBuffer);

            return buffer;
        }

        /// <summary>
        /// Same layout as RequestVIPInfo for message 4215, but the body holds the one flag byte, so
        /// the length field carries 1.
        /// </summary>
        public static Packet SetVIPFlag(byte flag)
        {
            ByteBuffer headerBuffer = SocketCode.PacketHeader(4215);
            ByteBuffer bodyBuffer = new ByteBuffer();

            bodyBuffer.WriteByte(flag);

            int bufferLength = headerBuffer.reciveSize;
            bufferLength += 2;
            bufferLength += bodyBuffer.reciveSize;

            Packet buffer = new Packet(bufferLength);
            buffer.CopyBytes(headerBuffer);
            buffer.CopyBytes(BitConverter.GetBytes(bodyBuffer.reciveSize), 2);
            buffer.CopyBytes(bodyBuffer);
            return buffer;
        }
    }
    /// <summary>
    /// VIP配置文本
    /// </summary>
    public class VIPPrivilegeConfig
    {
        /// <summary>
        /// Filled by VIPManager.Parse, which maps JSON onto these fields by name; lists of these
        /// are grouped under keys such as "VIP" plus the level.
        /// </summary>
        public string privileges;
        public string key;
        public string icon;
        public void Print()
        {
            Debug.Log("privileges" + privileges + " ,key" + key + " ,icon" + icon);
        }
    }
}
