/*
 * Checks the byte-level protocol helpers without running the engine. Socket frames are built by
 * hand and decoded, and requests built by the game are compared with fixed bytes. The HTTP login
 * XML parser, number formatting, zlib inflation and AMF0 serialization are each checked directly.
 */
using System;
using System.Text;
using Model;
using UnityEngine;
using Xunit;

public class ProtocolTests
{
    /// <summary>
    /// Builds a frame as command, then payload length, then body, then `extra` trailing bytes that
    /// are counted in the length but that no decoder reads.
    /// </summary>
    static byte[] Frame(ushort cmd, byte[] body, params byte[] extra)
    {
        var buffer = new ByteBuffer();
        buffer.WriteUshort(cmd);
        buffer.WriteUshort((ushort)(body.Length + extra.Length));
        buffer.WriteBytes(body);
        buffer.WriteBytes(extra);
        return buffer.ToArray();
    }

    [Fact]
    public void DecodersSkipToTheEndOfTheBodyWhateverTheyRead()
    {
        // VIP body of 18 bytes (a ushort and two longs); with the two 0xEE extras the frame length
        // is 20.
        var vip = new ByteBuffer();
        vip.WriteUshort(3);
        vip.WriteLong(1000);
        vip.WriteLong(5000);
        var error = new byte[] { 7 };
        var stream = new ByteBuffer();
        stream.WriteBytes(Frame(4213, vip.ToArray(), 0xEE, 0xEE));
        // A second frame follows immediately, so it only decodes correctly if the VIP decoder
        // skipped the 0xEE bytes.
        stream.WriteBytes(Frame(99, error));

        var info = VipLevelUpInfo.Decode(stream);
        Assert.Equal(4213, info.header.cmd);
        Assert.Equal(3, info.vipLevel);
        Assert.Equal(1000, info.systemTime);
        Assert.Equal(5000, info.validTime);
        Assert.Equal(1, info.type);
        var socketError = SocketError.DecodeSocketError(stream);
        Assert.Equal(7, socketError.errorCode);
        // Both decoders together consume the whole stream, leaving the read index at the received
        // size.
        Assert.Equal(stream.reciveSize, stream.readIndex);
    }

    [Fact]
    public void LoginReplyReadsFixedAndLengthPrefixedStrings()
    {
        var body = new ByteBuffer();
        body.WriteUint(42); body.WriteByte(1); body.WriteByte(0); body.WriteByte(3);
        body.WriteLong(987654321); body.WriteLong(55);
        body.WriteUint(900); body.WriteUshort(12);
        body.WriteUint(1); body.WriteUint(2); body.WriteUint(3);
        body.WriteByte(1); body.WriteUshort(0); body.WriteByte(0); body.WriteUint(7000);
        // Best winning cards are a fixed 12-byte field; the zero padding after "AsKs" is not part
        // of the decoded string.
        var cards = new byte[12];
        Encoding.UTF8.GetBytes("AsKs").CopyTo(cards, 0);
        body.WriteBytes(cards);
        // "Zoë" is 3 characters but 4 UTF-8 bytes, because "ë" takes two; `nickNameLen` reports
        // the 4.
        body.WriteString("Zoë");
        body.WriteString("Praha");
        body.WriteString("");
        var login = LoginSocketServerSucceseInfo.DecodeLogin(new ByteBuffer(Frame(24580, body.ToArray())));
        Assert.Equal(42u, login.player.userId);
        Assert.Equal(987654321ul, login.player.gameChips);
        Assert.Equal(12, login.player.level);
        Assert.Equal("AsKs", login.player.bestWinCards);
        Assert.Equal("Zoë", login.player.nickName);
        Assert.Equal(4, login.player.nickNameLen);
        Assert.Equal("Praha", login.player.city);
        Assert.Equal("", login.player.email);
        // Reading a ushort from a 1-byte buffer runs past the end and throws instead of returning
        // a partial value.
        Assert.Throws<IndexOutOfRangeException>(() => new ByteBuffer(new byte[] { 1 }).ReadUshort());
    }

    [Fact]
    public void RequestsAreHeaderLittleEndianLengthAndBody()
    {
        // The VIP flag request has a 1-byte body, so its length field is 1 and the body byte
        // follows the 4-byte header.
        Assert.Equal(new byte[] { 0x77, 0x10, 1, 0, 1 }, VIPLevelData.SetVIPFlag(1).bytes);
        Assert.Equal(new byte[] { 0x74, 0x10, 0, 0 }, VIPLevelData.RequestVIPInfo().bytes);
        Assert.Equal(new byte[] { 0x0A, 0x41, 0, 0 }, ChallengeCode.RequestChallengeData().bytes);
        var point = Model.SocketCode.BuildPacket(1, new ByteBuffer());
        Assert.Equal(new byte[] { 1, 0, 0, 0 }, point.bytes);
        // 0x01020304 is written little-endian as 4, 3, 2, 1; with the 4-byte header the length
        // field reads 8.
        var round = WhackAHoleCode.RequestPoint(2, 0x01020304).bytes;
        Assert.Equal(new byte[] { 2, 0, 0, 0, 4, 3, 2, 1 }, round[4..]);
        Assert.Equal(8, BitConverter.ToUInt16(round, 2));
        var reward = DailyTaskData.RequestDailyTaskReward(2, 300).bytes;
        // Body is the byte 2 followed by 300 as a little-endian uint (0x12C gives 0x2C, 1, 0, 0),
        // 5 bytes in all, matching the length field.
        Assert.Equal(new byte[] { 0xE5, 0x40, 5, 0, 2, 0x2C, 1, 0, 0 }, reward);
    }

    [Fact]
    public void LoginReplyXmlAndUnreadableReply()
    {
        var ok = PHPLoginResult.ParseXml("<root><returnNo>0</returnNo><data><uid>9</uid><token>t</token>" +
            "<game_server_ip>127.0.0.1</game_server_ip><game_server_port>9000</game_server_port>" +
            "<show_select_gender>1</show_select_gender></data></root>");
        Assert.Equal(0, ok.errorCode);
        Assert.Equal("0", ok.returnNo);
        Assert.Equal("9", ok.uid);
        Assert.Equal("9000", ok.game_server_port);
        Assert.Equal(1, ok.show_select_gender);
        // A reply that is not XML gives errorCode -1 instead of throwing.
        Assert.Equal(-1, PHPLoginResult.ParseXml("maintenance").errorCode);
    }

    [Fact]
    public void MoneyAndPercentTexts()
    {
        Assert.Equal("20,000", NumberFormatter.ValueToStringAddCommaMoney(20000));
        // Values below 1000 have no separator whatever the second argument.
        Assert.Equal("999", NumberFormatter.ValueToStringAddCommaMoney(999, false));
        Assert.Equal("1,000,000,001", NumberFormatter.ValueToStringAddCommaMoney(1000000001, true));
        Assert.Equal("60%", NumberFormatter.ValueToStringWithPercent(0.6f));
        Assert.Equal("75%", NumberFormatter.ValueToStringWithPercent(75 / 100f));
    }

    [Fact]
    public void ZlibTablesInflateToText()
    {
        // Round-trips a table through zlib to check that `DecodeZLib` returns the original text.
        var packed = Ionic.Zlib.ZlibStream.CompressString("<rows><row><id>1</id></row></rows>");
        Assert.Equal("<rows><row><id>1</id></row></rows>", HttpRequests.DecodeZLib(packed));
    }

    [Fact]
    public void AmfCallIsAmf0OnTheWire()
    {
        var message = new Fuel.AmfNet.Message();
        message.Bodies.Add(new Fuel.AmfNet.Body("log", "TexasLog", "/3", new object[] { "t", 1.5, new byte[] { 7 } }));
        var stream = new System.IO.MemoryStream();
        new Fuel.AmfNet.Serializer(stream).SerializeBodies(message);
        // The header holds the service and method joined as "TexasLog.log" and the response target
        // "/3"; the serialized parameters follow.
        byte[] expected = {
            0, 0, 0, 0, 0, 1,
            0, 12, (byte)'T', (byte)'e', (byte)'x', (byte)'a', (byte)'s', (byte)'L', (byte)'o', (byte)'g', (byte)'.', (byte)'l', (byte)'o', (byte)'g',
            0, 2, (byte)'/', (byte)'3',
            0, 0, 0, 22,
            10, 0, 0, 0, 3,
            2, 0, 1, (byte)'t',
            0, 0x3F, 0xF8, 0, 0, 0, 0, 0, 0,
            0x11, 0x0C, 3, 7 };
        Assert.Equal(expected, stream.ToArray());
        var back = new Fuel.AmfNet.Deserializer(new System.IO.MemoryStream(expected)).DeserializeBodies();
        Assert.Equal("/3", back.Bodies[0].Target);
        // The three parameters come back from deserialization as an `ArrayList`, which is
        // converted before being compared.
        Assert.Equal(new object[] { "t", 1.5, new byte[] { 7 } }, ((System.Collections.ArrayList)back.Bodies[0].Param).ToArray());
    }
}
