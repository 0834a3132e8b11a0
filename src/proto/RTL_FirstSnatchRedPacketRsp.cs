/*
 * Defines a protobuf-net response with three required values (errcode, req_uid, red_id) and five
 * optional ones: sender_uid, sender_name, message, cal_type and buffer. Each optional member pairs
 * a property with a Specified flag and a private ShouldSerialize/Reset pair. The flag reads
 * presence from the backing field, using HasValue for value types and a non-null check for string
 * and byte[]. The serializer asks ShouldSerialize before writing, so unset optionals are omitted.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
	[global::ProtoBuf.ProtoContract(Name = "RTL_FirstSnatchRedPacketRsp")]
	[Serializable]
	public class RTL_FirstSnatchRedPacketRsp : IExtensible
	{
		private int _errcode;
		private long _req_uid;
		private long _red_id;
		private long? _sender_uid;
		private string _sender_name;
		private string _message;
		private int? _cal_type;
		private byte[] _buffer;
		private IExtension extensionObject;
		/// <summary>
		/// Required, so an errcode of 0 is still written to the wire.
		/// </summary>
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
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "req_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long req_uid
		{
			get
			{
				return this._req_uid;
			}
			set
			{
				this._req_uid = value;
			}
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "red_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "sender_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? sender_uid
		{
			get
			{
				return this._sender_uid;
			}
			set
			{
				this._sender_uid = value;
			}
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool sender_uidSpecified
		{
			get
			{
				return this._sender_uid.HasValue;
			}
			// Changes state only when asked for the opposite of what it holds. False on 42 clears
			// it to null. True on null leaves it null, because the value assigned is the current
			// one.
			set
			{
				if (value == !this._sender_uid.HasValue)
				{
					this._sender_uid = (value ? this.sender_uid : default(long?));
				}
			}
		}
		/// <summary>
		/// Serializer hook. Returning false keeps field 4 out of the output, so an unset sender_uid
		/// stays absent rather than being sent as 0.
		/// </summary>
		private bool ShouldSerializesender_uid()
		{
			return this.sender_uidSpecified;
		}
		/// <summary>
		/// Reset hook following the ComponentModel naming pattern; it clears sender_uid through the
		/// Specified setter.
		/// </summary>
		private void Resetsender_uid()
		{
			this.sender_uidSpecified = false;
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sender_name
		{
			get
			{
				return this._sender_name;
			}
			set
			{
				this._sender_name = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sender_nameSpecified
		{
			get
			{
				return this._sender_name != null;
			}
			// References follow the same rule. A null name is absent, and any non-null string,
			// whatever its length, is present and written. Setting true never creates a string.
			set
			{
				if (value == (this._sender_name == null))
				{
					this._sender_name = (value ? this.sender_name : null);
				}
			}
		}
		private bool ShouldSerializesender_name()
		{
			return this.sender_nameSpecified;
		}
		private void Resetsender_name()
		{
			this.sender_nameSpecified = false;
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "message", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool messageSpecified
		{
			get
			{
				return this._message != null;
			}
			set
			{
				if (value == (this._message == null))
				{
					this._message = (value ? this.message : null);
				}
			}
		}
		private bool ShouldSerializemessage()
		{
			return this.messageSpecified;
		}
		private void Resetmessage()
		{
			this.messageSpecified = false;
		}
		/// <summary>
		/// Optional 32-bit value; null means unset, so a sent 0 and an omitted field stay
		/// distinguishable.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "cal_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? cal_type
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
					this._cal_type = (value ? this.cal_type : default(int?));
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
		/// Raw bytes, written length-prefixed. The setter stores the caller's array reference as
		/// given, so later edits to that array show up when serializing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
				// A zero-length array is non-null and so counts as present.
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
		/// <summary>
		/// Keeps unrecognised fields from the wire so they survive a round trip; the store is built
		/// only when createIfMissing asks.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
