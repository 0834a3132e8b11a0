/*
 * Defines a protobuf-net message that carries a required error code plus an optional uid, room
 * number and player id. Each optional value lives in a nullable field. Its Specified property,
 * ShouldSerialize method and Reset method all read or clear that one field, so a null field is
 * left out when the message is written. Fields that this contract does not recognise are kept in
 * the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace proto
{
	[ProtoContract(Name="KickRoomPlayerResponse")]
	[Serializable]
	public class KickRoomPlayerResponse : IExtensible
	{
		private int _error_code;

		private long? _uid;

		private int? _room_no;

		private long? _player_id;

		private IExtension extensionObject;

		/// <summary>
		/// protobuf-net calls this to store and fetch unrecognised fields. The helper creates the
		/// holder only when createIfMissing is true, so a message with no unknown fields keeps
		/// extensionObject null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Because the field is required, it is written even when it is 0. TwosComplement gives
		/// plain varint encoding, so a negative code takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="error_code", DataFormat=DataFormat.TwosComplement)]
		public int error_code
		{
			get
			{
				return this._error_code;
			}
			set
			{
				this._error_code = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="uid", DataFormat=DataFormat.TwosComplement)]
		public long? uid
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

		[Browsable(false)]
		[XmlIgnore]
		public bool uidSpecified
		{
			get
			{
				return this._uid.HasValue;
			}
			// Setting false clears the value. Setting true cannot create a value, because it
			// copies back the current one: with _uid null it stays null, and with _uid 5 nothing
			// changes.
			set
			{
				bool value2 = value;
				long? num = this._uid;
				bool flag = !(value2 == num.HasValue);
				if (flag)
				{
					this._uid = (value ? this.uid : null);
				}
			}
		}

		/// <summary>
		/// protobuf-net finds ShouldSerializeuid and Resetuid by name. The same pair exists for
		/// room_no and player_id, and each pair works only on its own field.
		/// </summary>
		private bool ShouldSerializeuid()
		{
			return this.uidSpecified;
		}

		private void Resetuid()
		{
			this.uidSpecified = false;
		}

		[ProtoMember(3, IsRequired=false, Name="room_no", DataFormat=DataFormat.TwosComplement)]
		public int? room_no
		{
			get
			{
				return this._room_no;
			}
			set
			{
				this._room_no = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool room_noSpecified
		{
			get
			{
				return this._room_no.HasValue;
			}
			set
			{
				bool value2 = value;
				int? num = this._room_no;
				bool flag = !(value2 == num.HasValue);
				if (flag)
				{
					this._room_no = (value ? this.room_no : null);
				}
			}
		}

		private bool ShouldSerializeroom_no()
		{
			return this.room_noSpecified;
		}

		private void Resetroom_no()
		{
			this.room_noSpecified = false;
		}

		[ProtoMember(4, IsRequired=false, Name="player_id", DataFormat=DataFormat.TwosComplement)]
		public long? player_id
		{
			get
			{
				return this._player_id;
			}
			set
			{
				this._player_id = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool player_idSpecified
		{
			get
			{
				return this._player_id.HasValue;
			}
			set
			{
				bool value2 = value;
				long? num = this._player_id;
				bool flag = !(value2 == num.HasValue);
				if (flag)
				{
					this._player_id = (value ? this.player_id : null);
				}
			}
		}

		private bool ShouldSerializeplayer_id()
		{
			return this.player_idSpecified;
		}

		private void Resetplayer_id()
		{
			this.player_idSpecified = false;
		}
	}
}
