/*
 * Defines a protobuf-net message for one entry of the repeated redpacket_packet lists. Every field
 * is optional, so an entry may carry any subset of userid, username, snmoney, birth_time and a
 * nested user_info. The scalars and the string track presence through their backing fields,
 * exposed as Specified flags and checked by ShouldSerialize before writing. user_info is left out
 * only when it is null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
	[global::ProtoBuf.ProtoContract(Name = "RedPacketWaterBill")]
	[Serializable]
	public class RedPacketWaterBill : IExtensible
	{
		/// <summary>
		/// All nullable: null is the only way an entry marks a value as missing, distinct from 0.
		/// </summary>
		private long? _userid;
		private string _username;
		private long? _snmoney;
		private long? _birth_time;
		private RedPacketUserInfo _user_info;
		private IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? userid
		{
			get
			{
				return this._userid;
			}
			set
			{
				this._userid = value;
			}
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool useridSpecified
		{
			get
			{
				return this._userid.HasValue;
			}
			set
			{
				// Only clearing works through this setter. False turns a userid of 5 into null,
				// while true on null reassigns null and leaves it absent.
				if (value == !this._userid.HasValue)
				{
					this._userid = (value ? this.userid : default(long?));
				}
			}
		}
		private bool ShouldSerializeuserid()
		{
			return this.useridSpecified;
		}
		private void Resetuserid()
		{
			this.useridSpecified = false;
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string username
		{
			get
			{
				return this._username;
			}
			set
			{
				this._username = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool usernameSpecified
		{
			get
			{
				return this._username != null;
			}
			set
			{
				// Presence means non-null, not non-empty, so any assigned string is written.
				if (value == (this._username == null))
				{
					this._username = (value ? this.username : null);
				}
			}
		}
		private bool ShouldSerializeusername()
		{
			return this.usernameSpecified;
		}
		private void Resetusername()
		{
			this.usernameSpecified = false;
		}
		/// <summary>
		/// Optional signed 64-bit varint; the type allows negative values, which take ten bytes on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "snmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? snmoney
		{
			get
			{
				return this._snmoney;
			}
			set
			{
				this._snmoney = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snmoneySpecified
		{
			get
			{
				return this._snmoney.HasValue;
			}
			set
			{
				if (value == !this._snmoney.HasValue)
				{
					this._snmoney = (value ? this.snmoney : default(long?));
				}
			}
		}
		private bool ShouldSerializesnmoney()
		{
			return this.snmoneySpecified;
		}
		private void Resetsnmoney()
		{
			this.snmoneySpecified = false;
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "birth_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		private bool ShouldSerializebirth_time()
		{
			return this.birth_timeSpecified;
		}
		private void Resetbirth_time()
		{
			this.birth_timeSpecified = false;
		}
		/// <summary>
		/// Nested message with no Specified flag; DefaultValue(null) and a null reference keep
		/// field 5 out of the output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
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
		/// <summary>
		/// Unknown fields read into this entry are stored here so they round-trip with it.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
