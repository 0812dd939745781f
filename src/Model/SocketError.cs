/*
 * Decodes a server error packet from a ByteBuffer into its header and one-byte error code.
 */
using UnityEngine;

namespace Model
{
	public class SocketError
	{
		public SocketHeader header;
		public byte errorCode;

		public static SocketError DecodeSocketError(ByteBuffer buffer)
		{
			SocketError socketError = new SocketError ();
			socketError.header = SocketDecode.DecodeHeader (buffer);
			int curIndex = buffer.readIndex;
			socketError.errorCode = buffer.ReadByte ();
			// Jumps past the whole body by bodyLen, skipping any bytes after the code.
			buffer.readIndex = curIndex + socketError.header.bodyLen;
			return socketError;
		}
	}

}
