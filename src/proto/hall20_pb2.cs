/*
 * Defines two protobuf-net response messages, each with a required error code and an optional uid.
 * EnterRoomResponse adds an optional room number that works like uid: a nullable field, a
 * Specified property whose setter can only clear it, and ShouldSerialize and Reset methods, found
 * by name, that skip or clear it. SpecifyRoomEntryResponse instead carries a nested RoomEntry
 * message with no Specified pair. Both classes keep unrecognised fields in an extension object
 * that is created on demand.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace proto
{
	[ProtoContract(Name="EnterRoomResponse")]
	[Serializable]
	public class EnterRoomResponse : IExtensible
	{
		private int _error_code;

		private long? _uid;

		private int? _room_no;

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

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
			// For example, with _uid 42, setting false gives null. With _uid null, setting true
			// copies null back, so the field stays absent until uid itself is assigned.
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

		/// <summary>
		/// This keeps room_no out of the output while it is null. Resetroom_no goes through the
		/// Specified setter with false, which clears the field.
		/// </summary>
		private bool ShouldSerializeroom_no()
		{
			return this.room_noSpecified;
		}

		private void Resetroom_no()
		{
			this.room_noSpecified = false;
		}
	}

    // SpecifyRoomEntry

	[ProtoContract(Name="SpecifyRoomEntryResponse")]
	[Serializable]
	public class SpecifyRoomEntryResponse : IExtensible
	{
		private int _error_code;

		private long? _uid;

		private RoomEntry _room;

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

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

		private bool ShouldSerializeuid()
		{
			return this.uidSpecified;
		}

		private void Resetuid()
		{
			this.uidSpecified = false;
		}

		/// <summary>
		/// DataFormat.Default writes the RoomEntry as a length-prefixed nested message. There is no
		/// ShouldSerialize method here, unlike the nullable fields, and DefaultValue(null) marks
		/// null as the unset state.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="room", DataFormat=DataFormat.Default)]
		[DefaultValue(null)]
		public RoomEntry room
		{
			get
			{
				return this._room;
			}
			set
			{
				this._room = value;
			}
		}
	}    
}
