/*
 * Defines a protobuf-net message with required red_id, nested user_info and room_id, plus an
 * optional 32-bit serverid. Whether serverid is present depends only on its nullable backing
 * field. serveridSpecified reads HasValue, and ShouldSerializeserverid passes that to the
 * serializer, so an unset id is left off the wire.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
	[global::ProtoBuf.ProtoContract(Name = "LTR_SecondSnatchRedPacket")]
	[Serializable]
	public class LTR_SecondSnatchRedPacket : IExtensible
	{
		private long _red_id;
		private RedPacketUserInfo _user_info;
		private long _room_id;
		private int? _serverid;
		private IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "red_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public RedPacketUserInfo user_info
		{
			get
			{
				return this._user_info;
			}
			set
			{
				this._user_info = value;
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
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? serverid
		{
			get
			{
				return this._serverid;
			}
			set
			{
				this._serverid = value;
			}
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool serveridSpecified
		{
			get
			{
				return this._serverid.HasValue;
			}
			// Acts only when the requested state differs from the current one. False on a value of
			// 7 clears it to null. True on null reassigns the current null, so it stays absent,
			// and a value must be given through serverid itself.
			set
			{
				if (value == !this._serverid.HasValue)
				{
					this._serverid = (value ? this.serverid : default(int?));
				}
			}
		}
		private bool ShouldSerializeserverid()
		{
			return this.serveridSpecified;
		}
		/// <summary>
		/// Reset hook in the ComponentModel naming pattern; it clears serverid through the
		/// Specified setter.
		/// </summary>
		private void Resetserverid()
		{
			this.serveridSpecified = false;
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
