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
			T t;
			t = default(T);
			response = t;
			result = false;
		}
		return result;
	}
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
	public void BYTES_TO_SHORT(byte[] bytes, ref short data, int offset)
	{
		data = (short)(((int)(bytes[offset] & 255) << 8 | (int)(bytes[offset + 1] & 255)));
	}
	public void BYTES_TO_INT(byte[] bytes, ref int data, int offset)
	{
		data = ((int)(bytes[offset] & 255) << 24 | (int)(bytes[offset + 1] & 255) << 16 | (int)(bytes[offset + 2] & 255) << 8 | (int)(bytes[offset + 3] & 255));
	}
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
			byte[] array = new byte[2];
			stream.Read(array, 0, array.Length);
			outRead = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(array, 0));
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
			byte[] array = new byte[4];
			stream.Read(array, 0, array.Length);
			outRead = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(array, 0));
			result = true;
		}
		return result;
	}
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
				long position = memoryStream.Position;
				if (memoryStream.Length - memoryStream.Position < (long)this._length)
				{
					result = false;
				}
				else
				{
					byte[] array = new byte[this._length - 4];
					memoryStream.Read(array, 0, array.Length);
					memoryStream.Position = position;
					AdlerChecksum adlerChecksum = new AdlerChecksum();
					adlerChecksum.MakeForBuff(array);
					this.readShort(memoryStream, out this._msgTypeID);
					this._flag = (byte)memoryStream.ReadByte();
					this._rawProto = new byte[(int)((long)array.Length - 3L)];
					memoryStream.Read(this._rawProto, 0, this._rawProto.Length);
					this.readInt(memoryStream, out this._checksum);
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
	public bool extractFromBytes(byte[] bytes, int length)
	{
		byte[] array = bytes;
		int num = length;
		int num2 = 0;
		bool result;
		if (num <= 2 || num > array.Length)
		{
			result = false;
		}
		else
		{
			this.BYTES_TO_SHORT(array, ref this._length16, num2);
			num -= 2;
			num2 += 2;
			if ((ushort)this._length16 == 32768)
			{
				if (num <= 4)
				{
					result = false;
					return result;
				}
				this.BYTES_TO_INT(array, ref this._length, num2);
				num -= 4;
				num2 += 4;
			}
			else
			{
				this._length = (int)this._length16;
			}
			if (this._length < 7 || this._length >= 2147483648L)
			{
				result = false;
			}
			else if ((long)num < (long)this._length)
			{
				result = false;
			}
			else
			{
				int bodyStart = num2;
				this.BYTES_TO_SHORT(array, ref this._msgTypeID, num2);
				num2 += 2;
				this._flag = array[num2];
				num2++;
				byte[] rawProto = this.CopyToArray(bytes, num2, this._length - 7);
				this._rawProto = rawProto;
				num2 += rawProto.Length;
				this.BYTES_TO_INT(array, ref this._checksum, num2);
				AdlerChecksum adlerChecksum = new AdlerChecksum();
				adlerChecksum.MakeForBuff(this.CopyToArray(bytes, bodyStart, this._length - 4));
				result = ((int)adlerChecksum.ChecksumValue == this._checksum);
			}
		}
		return result;
	}
	public byte[] CopyToArray(byte[] bytes, int start, int count)
	{
		byte[] array = new byte[count];
		for (int i = 0; i < count; i++)
		{
			array[i] = bytes[start + i];
		}
		return array;
	}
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
			bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(length));
			byte[] array;
			if (length < 32768L)
			{
				array = new byte[2];
				Buffer.BlockCopy(bytes, 6, array, 0, 2);
			}
			else
			{
				array = new byte[6];
				Buffer.BlockCopy(new byte[]
				{
					128,
					0
				}, 0, array, 0, 2);
				Buffer.BlockCopy(bytes, 4, array, 2, 4);
			}
			byte[] array2 = new byte[array.Length + memoryStream.Length];
			Buffer.BlockCopy(array, 0, array2, 0, array.Length);
			Buffer.BlockCopy(memoryStream.ToArray(), 0, array2, array.Length, (int)memoryStream.Length);
			result = array2;
		}
		return result;
	}
}
