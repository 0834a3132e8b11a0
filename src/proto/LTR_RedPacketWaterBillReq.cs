/*
 * Defines a two-field protobuf-net message holding red_id (field 1) and red_uid (field 2) as
 * required 64-bit integers. It has no optional members, so nothing tracks presence and both values
 * are written on every serialize.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
	[global::ProtoBuf.ProtoContract(Name = "LTR_RedPacketWaterBillReq")]
	[Serializable]
	public class LTR_RedPacketWaterBillReq : IExtensible
	{
		private long _red_id;
		private long _red_uid;
		private IExtension extensionObject;
		/// <summary>
		/// Required field, written even when its value is 0.
		/// </summary>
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
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "red_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long red_uid
		{
			get
			{
				return this._red_uid;
			}
			set
			{
				this._red_uid = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
