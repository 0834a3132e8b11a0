/*
 * Defines a protobuf-net response with required errcode, red_id, uid and message, and optional
 * buffer, room_id, cal_type and birth_time. Field numbers do not follow the required/optional
 * grouping: buffer is field 3, between red_id and uid. The optional members use the same presence
 * pattern as the other responses. The 64-bit nullables use HasValue and buffer uses a null check,
 * and ShouldSerialize hooks keep unset members off the wire.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
	[global::ProtoBuf.ProtoContract(Name = "RTL_SendRedPacketRsp")]
	[Serializable]
	public class RTL_SendRedPacketRsp : IExtensible
	{
		private int _errcode;
		private long _red_id;
		private byte[] _buffer;
		private long _uid;
		/// <summary>
		/// Required here, not optional as in RTL_FirstSnatchRedPacketRsp, and it has no Specified
		/// flag or ShouldSerialize hook.
		/// </summary>
		private string _message;
		private long? _room_id;
		private long? _cal_type;
		private long? _birth_time;
		private IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int errcode
		{
			get
			{
				return this._errcode;
			}
			set
			{
				this._errcode = value;
			}
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "red_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long red_id
		{
			get
			{
				return this._red_id;
			}
			set
			{
				this._red_id = value;
			}
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] buffer
		{
			get
			{
				return this._buffer;
			}
			set
			{
				this._buffer = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool bufferSpecified
		{
			get
			{
				return this._buffer != null;
			}
			set
			{
				// Changes the array only when the request flips presence. False drops a present
				// buffer to null, and true on a null buffer keeps null.
				if (value == (this._buffer == null))
				{
					this._buffer = (value ? this.buffer : null);
				}
			}
		}
		private bool ShouldSerializebuffer()
		{
			return this.bufferSpecified;
		}
		private void Resetbuffer()
		{
			this.bufferSpecified = false;
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get
			{
				return this._uid;
			}
			set
			{
				this._uid = value;
			}
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string message
		{
			get
			{
				return this._message;
			}
			set
			{
				this._message = value;
			}
		}
		/// <summary>
		/// Optional here, whereas room_id is a required field in the request messages; null means
		/// it is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? room_id
		{
			get
			{
				return this._room_id;
			}
			set
			{
				this._room_id = value;
			}
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool room_idSpecified
		{
			get
			{
				return this._room_id.HasValue;
			}
			set
			{
				if (value == !this._room_id.HasValue)
				{
					this._room_id = (value ? this.room_id : default(long?));
				}
			}
		}
		private bool ShouldSerializeroom_id()
		{
			return this.room_idSpecified;
		}
		private void Resetroom_id()
		{
			this.room_idSpecified = false;
		}
		/// <summary>
		/// 64-bit in this message, while RTL_FirstSnatchRedPacketRsp declares cal_type as int?;
		/// both are varints on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "cal_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? cal_type
		{
			get
			{
				return this._cal_type;
			}
			set
			{
				this._cal_type = value;
			}
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool cal_typeSpecified
		{
			get
			{
				return this._cal_type.HasValue;
			}
			set
			{
				if (value == !this._cal_type.HasValue)
				{
					this._cal_type = (value ? this.cal_type : default(long?));
				}
			}
		}
		private bool ShouldSerializecal_type()
		{
			return this.cal_typeSpecified;
		}
		private void Resetcal_type()
		{
			this.cal_typeSpecified = false;
		}
		/// <summary>
		/// Optional 64-bit value. A null birth_time is omitted, whereas 0 is sent because HasValue
		/// is true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "birth_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? birth_time
		{
			get
			{
				return this._birth_time;
			}
			set
			{
				this._birth_time = value;
			}
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool birth_timeSpecified
		{
			get
			{
				return this._birth_time.HasValue;
			}
			set
			{
				if (value == !this._birth_time.HasValue)
				{
					this._birth_time = (value ? this.birth_time : default(long?));
				}
			}
		}
		/// <summary>
		/// Checked by the serializer before field 8 is written.
		/// </summary>
		private bool ShouldSerializebirth_time()
		{
			return this.birth_timeSpecified;
		}
		private void Resetbirth_time()
		{
			this.birth_timeSpecified = false;
		}
		/// <summary>
		/// Keeps fields not declared above when decoding, so forwarding this message does not drop
		/// them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
