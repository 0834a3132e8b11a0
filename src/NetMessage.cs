/*
 * Frames protobuf-net messages for a length-prefixed binary protocol. setProto and getProto
 * convert between an object and the raw payload, toBytes builds an outgoing packet, and the two
 * extractFromBytes overloads parse one incoming packet back into the same fields. A packet starts
 * with a big-endian length header. The body that follows holds the message type (2 bytes), the
 * flag (1 byte), the payload, and a big-endian checksum from AdlerChecksum (4 bytes) over
 * everything before it in the body. The header is 2 bytes when the body is under 32768 bytes;
 * otherwise it is the marker 0x8000 followed by a 4-byte length.
 */
using System;
using System.IO;
using System.Net;
using ProtoBuf;
using UnityEngine;
using DotNetClient;
                    
public class NetMessage
{
	private enum Flag
	{
		NMF_ENCRYPTED = 1,
		NMF_COMPRESSED
	}
	/// <summary>
	/// _length16 holds the raw 2-byte header, and _length holds the decoded body length, which
	/// counts type, flag, payload and checksum, so a valid one is at least 7.
	/// </summary>
	private short _length16;
	private int _length;
	private short _msgTypeID;
	private byte _flag;
	private byte[] _rawProto;
	private int _checksum;
	private ulong _tickCount;
	public NetMessage()
	{
		this._length16 = 0;
		this._length = 0;
		this._msgTypeID = 0;
		this._flag = 0;
		this._checksum = 0;
		this._tickCount = 0UL;
	}
	~NetMessage()
	{
	}
	public int msgTypeID()
	{
		return (int)this._msgTypeID;
	}
	public void setMsgTypeID(short value)
	{
		this._msgTypeID = value;
	}
	public void setFlag(byte value)
	{
		this._flag = value;
	}
	public byte[] rawProto()
	{
		return this._rawProto;
	}
	/// <summary>
	/// Deserializes the payload set by extractFromBytes or setProto. Any exception, including the
	/// MemoryStream constructor throwing on a null payload, is logged and returns false with
	/// response at its default.
	/// </summary>
	public bool getProto<T>(out T response)
	{
		bool result;
		try
		{
			MemoryStream stream = new MemoryStream(this._rawProto);
			response = Serializer.Deserialize<T>(stream);
			result = true;
		}
		catch (Exception ex)
		{
			Log.Info("getProto error\n" + ex.ToString());
			response = default(T);
			result = false;
		}
		return result;
	}
	/// <summary>
	/// On failure the previous payload is kept and false is returned.
	/// </summary>
	public bool setProto<T>(T request)
	{
		bool result;
		try
		{
			MemoryStream memoryStream = new MemoryStream();
			Serializer.Serialize<T>(memoryStream, request);
			this._rawProto = memoryStream.ToArray();
			result = true;
		}
		catch (Exception ex)
		{
			Log.Info("set proto error\n" + ex.ToString());
			result = false;
		}
		return result;
	}
	public void resetProto()
	{
		this._rawProto = null;
	}
	public ulong tickCount()
	{
		return this._tickCount;
	}
	public void setTickCount(ulong value)
	{
		this._tickCount = value;
	}
	/// <summary>
	/// Reads two bytes at offset as big-endian, so {0x01, 0x02} gives 258; the caller must keep
	/// offset+1 within the array.
	/// </summary>
	public void BYTES_TO_SHORT(byte[] bytes, ref short data, int offset)
	{
		data = (short)(((int)(bytes[offset] & 255) << 8 | (int)(bytes[offset + 1] & 255)));
	}
	public void BYTES_TO_INT(byte[] bytes, ref int data, int offset)
	{
		data = ((int)(bytes[offset] & 255) << 24 | (int)(bytes[offset + 1] & 255) << 16 | (int)(bytes[offset + 2] & 255) << 8 | (int)(bytes[offset + 3] & 255));
	}
	/// <summary>
	/// Returns false without reading when fewer than two bytes remain; otherwise converts the two
	/// bytes from network (big-endian) order.
	/// </summary>
	private bool readShort(MemoryStream stream, out short outRead)
	{
		outRead = 0;
		bool result;
		if (stream.Length - stream.Position < 2L)
		{
			result = false;
		}
		else
		{
			byte[] bytes = new byte[2];
			stream.Read(bytes, 0, bytes.Length);
			outRead = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(bytes, 0));
			result = true;
		}
		return result;
	}
	private bool readInt(MemoryStream stream, out int outRead)
	{
		outRead = 0;
		bool result;
		if (stream.Length - stream.Position < 4L)
		{
			result = false;
		}
		else
		{
			byte[] bytes = new byte[4];
			stream.Read(bytes, 0, bytes.Length);
			outRead = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(bytes, 0));
			result = true;
		}
		return result;
	}
	/// <summary>
	/// Parses one packet from the front of a receive buffer, working on a copy. If the packet is
	/// incomplete, false is returned and buffer is untouched, so the caller can append more data
	/// and retry. A complete packet is removed from buffer even if its checksum fails. A length
	/// under 7 empties the whole buffer.
	/// </summary>
	public bool extractFromBytes(ref MemoryStream buffer)
	{
		MemoryStream memoryStream = new MemoryStream();
		buffer.WriteTo(memoryStream);
		memoryStream.Position = 0L;
		bool result;
		if (!this.readShort(memoryStream, out this._length16))
		{
			result = false;
		}
		else
		{
			// 0x8000 is negative as a short, hence the ushort cast; it means a 4-byte length
			// follows. Any other header with the top bit set gives a negative length and is
			// rejected below.
			if ((ushort)this._length16 == 32768)
			{
				if (!this.readInt(memoryStream, out this._length))
				{
					result = false;
					return result;
				}
			}
			else
			{
				this._length = (int)this._length16;
			}
			if (this._length < 7 || (uint)this._length >= 2147483648u)
			{
				buffer.Position = 0L;
				buffer.SetLength(0L);
				result = false;
			}
			else
			{
				// Marks the body start so the body can be read once for the checksum, then reread
				// field by field.
				long position = memoryStream.Position;
				if (memoryStream.Length - memoryStream.Position < (long)this._length)
				{
					result = false;
				}
				else
				{
					// The checksum covers the body minus its last 4 bytes, that is type, flag and
					// payload.
					byte[] body = new byte[this._length - 4];
					memoryStream.Read(body, 0, body.Length);
					memoryStream.Position = position;
					AdlerChecksum adlerChecksum = new AdlerChecksum();
					adlerChecksum.MakeForBuff(body);
					this.readShort(memoryStream, out this._msgTypeID);
					this._flag = (byte)memoryStream.ReadByte();
					// Payload size is the body length minus 7, so a length of 17 leaves 10 payload
					// bytes.
					this._rawProto = new byte[(int)((long)body.Length - 3L)];
					memoryStream.Read(this._rawProto, 0, this._rawProto.Length);
					this.readInt(memoryStream, out this._checksum);
					// Moves the unread tail to the start of buffer so the next call sees the
					// following packet first.
					buffer.Position = 0L;
					buffer.SetLength(memoryStream.Length - memoryStream.Position);
					buffer.Write(memoryStream.ToArray(), (int)memoryStream.Position, (int)buffer.Length);
					buffer.Position = 0L;
					if ((int)adlerChecksum.ChecksumValue != this._checksum)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Parses one packet from the start of bytes, counting only the first length bytes. This
	/// overload changes no buffer, so skipping past the consumed packet is up to the caller.
	/// </summary>
	public bool extractFromBytes(byte[] bytes, int length)
	{
		int remaining = length;
		int offset = 0;
		bool result;
		if (remaining <= 2 || remaining > bytes.Length)
		{
			result = false;
		}
		else
		{
			this.BYTES_TO_SHORT(bytes, ref this._length16, offset);
			remaining -= 2;
			offset += 2;
			if ((ushort)this._length16 == 32768)
			{
				if (remaining <= 4)
				{
					result = false;
					return result;
				}
				this.BYTES_TO_INT(bytes, ref this._length, offset);
				remaining -= 4;
				offset += 4;
			}
			else
			{
				this._length = (int)this._length16;
			}
			if (this._length < 7 || this._length >= 2147483648L)
			{
				result = false;
			}
			else if ((long)remaining < (long)this._length)
			{
				result = false;
			}
			else
			{
				int bodyStart = offset;
				this.BYTES_TO_SHORT(bytes, ref this._msgTypeID, offset);
				offset += 2;
				this._flag = bytes[offset];
				offset++;
				// The payload is the body minus type, flag and checksum.
				byte[] rawProto = this.CopyToArray(bytes, offset, this._length - 7);
				this._rawProto = rawProto;
				offset += rawProto.Length;
				this.BYTES_TO_INT(bytes, ref this._checksum, offset);
				AdlerChecksum adlerChecksum = new AdlerChecksum();
				// The checksum is recomputed over type, flag and payload, then compared with the
				// received value.
				adlerChecksum.MakeForBuff(this.CopyToArray(bytes, bodyStart, this._length - 4));
				result = ((int)adlerChecksum.ChecksumValue == this._checksum);
			}
		}
		return result;
	}
	public byte[] CopyToArray(byte[] bytes, int start, int count)
	{
		byte[] copy = new byte[count];
		for (int i = 0; i < count; i++)
		{
			copy[i] = bytes[start + i];
		}
		return copy;
	}
	/// <summary>
	/// Builds an outgoing packet from the current type, flag and payload; a null payload adds no
	/// payload bytes. Returns null when the body reaches 0x80000000 bytes.
	/// </summary>
	public byte[] toBytes()
	{
		MemoryStream memoryStream = new MemoryStream();
		byte[] bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(this._msgTypeID));
		memoryStream.Write(bytes, 0, bytes.Length);
		memoryStream.WriteByte(this._flag);
		if (this._rawProto != null)
		{
			memoryStream.Write(this._rawProto, 0, this._rawProto.Length);
		}
		AdlerChecksum adlerChecksum = new AdlerChecksum();
		adlerChecksum.MakeForBuff(memoryStream.ToArray());
		bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)adlerChecksum.ChecksumValue));
		memoryStream.Write(bytes, 0, bytes.Length);
		long length = memoryStream.Length;
		byte[] result;
		if (length >= 2147483648L)
		{
			Debug.LogError("send message length is exceed 0x80000000");
			result = null;
		}
		else
		{
			// The 64-bit length in network order keeps its low bytes last, so a 17-byte body gets
			// the short header 00 11 from bytes 6 and 7.
			bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(length));
			byte[] header;
			if (length < 32768L)
			{
				header = new byte[2];
				Buffer.BlockCopy(bytes, 6, header, 0, 2);
			}
			else
			{
				// The long form is the marker 0x80 0x00 plus the low four bytes, so a 40000-byte
				// body becomes 80 00 00 00 9C 40.
				header = new byte[6];
				Buffer.BlockCopy(new byte[]
				{
					128,
					0
				}, 0, header, 0, 2);
				Buffer.BlockCopy(bytes, 4, header, 2, 4);
			}
			byte[] packet = new byte[header.Length + memoryStream.Length];
			Buffer.BlockCopy(header, 0, packet, 0, header.Length);
			Buffer.BlockCopy(memoryStream.ToArray(), 0, packet, header.Length, (int)memoryStream.Length);
			result = packet;
		}
		return result;
	}
}
