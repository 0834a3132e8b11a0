/*
 * Defines a Protocol Buffers message for protobuf-net with three required 64-bit ids (uid, red_id,
 * room_id) as fields 1–3 and an optional nested RedPacketUserInfo as field 4. Each property only
 * reads or writes its backing field, so the wire layout comes entirely from the attributes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
	[global::ProtoBuf.ProtoContract(Name = "LTR_FirstSnatchRedPacket")]
	[Serializable]
	public class LTR_FirstSnatchRedPacket : IExtensible
	{
		private long _uid;
		private long _red_id;
		private long _room_id;
		private RedPacketUserInfo _userinfo;
		private IExtension extensionObject;
		/// <summary>
		/// Required with TwosComplement, so it is written as a plain varint even when 0, and a
		/// negative value costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long room_id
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
		/// <summary>
		/// Optional nested message; a null reference leaves field 4 out of the output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "userinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RedPacketUserInfo userinfo
		{
			get
			{
				return this._userinfo;
			}
			set
			{
				this._userinfo = value;
			}
		}
		/// <summary>
		/// Holds unknown fields met while reading, so they survive a re-serialize; the store is
		/// created only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
