/*
 * Holds the reply to setting room operators as a protobuf-net message: a required error code and
 * nine optional fields covering uid, room number, operate type and six long ids for manager,
 * operator, three audio slots and explainer. Every optional field follows one pattern of a
 * nullable backing value, a Specified flag derived from it, and ShouldSerialize and Reset methods
 * that protobuf-net finds by name. Nothing ties the fields together, so a caller may set any
 * subset and only the non-null optional ones are written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace proto
{
	[Serializable, ProtoContract(Name=@"SetOperatorResponse")]
	public class SetOperatorResponse : IExtensible
	{
		private int _error_code;
		private long? _uid;
		private int? _room_no;
		private int? _operate_type;
		private long? _manager_id;
		private long? _operator_id;
		private long? _audio1_id;
		private long? _audio2_id;
		private long? _audio3_id;
		private long? _explainer_id;
		/// <summary>
		/// Backing store for unknown fields, created on first request so round-tripping keeps data
		/// this contract does not model.
		/// </summary>
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Always serialized because it is required, so a receiver sees zero rather than absence.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
		public int error_code
		{
			get => _error_code;
			set => _error_code = value;
		}

		/// <summary>
		/// Field numbers 1 to 10 each take a one-byte key on the wire; changing a number breaks
		/// compatibility with peers using the old contract.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
		public long? uid
		{
			get => _uid;
			set => _uid = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool uidSpecified
		{
			get => uid != null;
			set
			{
				// Reassigns uid only when the flag differs from its null state; false therefore
				// clears it, and true on a null uid writes back null unchanged.
				if (value == (uid == null))
					uid = value ? this.uid : (long?) null;
			}
		}
		
		private bool ShouldSerializeuid() => uidSpecified;
		
		/// <summary>
		/// Clears uid via the flag setter; a no-op when uid is already null.
		/// </summary>
		private void Resetuid() => uidSpecified = false;

		[ProtoMember(3, IsRequired = false, Name = @"room_no", DataFormat = DataFormat.TwosComplement)]
		public int? room_no
		{
			get => _room_no;
			set => _room_no = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool room_noSpecified
		{
			get => room_no != null;
			set
			{
				if (value == (room_no == null))
					room_no = value ? this.room_no : (int?) null;
			}
		}
		
		private bool ShouldSerializeroom_no() => room_noSpecified;
		
		private void Resetroom_no() => room_noSpecified = false;

		/// <summary>
		/// Plain int32 varint; no range is enforced here, so any int the sender sets is carried.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"operate_type", DataFormat = DataFormat.TwosComplement)]
		public int? operate_type
		{
			get => _operate_type;
			set => _operate_type = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool operate_typeSpecified
		{
			get => operate_type != null;
			set
			{
				if (value == (operate_type == null))
					operate_type = value ? this.operate_type : (int?) null;
			}
		}
		
		private bool ShouldSerializeoperate_type() => operate_typeSpecified;
		
		private void Resetoperate_type() => operate_typeSpecified = false;

		/// <summary>
		/// Ids are signed 64-bit and written as varints; a negative id would take the full ten
		/// bytes.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"manager_id", DataFormat = DataFormat.TwosComplement)]
		public long? manager_id
		{
			get => _manager_id;
			set => _manager_id = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool manager_idSpecified
		{
			get => manager_id != null;
			set
			{
				// As with uid, only switching off does anything: manager_idSpecified = false sets
				// manager_id to null and drops tag 5 from output.
				if (value == (manager_id == null))
					manager_id = value ? this.manager_id : (long?) null;
			}
		}
		
		private bool ShouldSerializemanager_id() => manager_idSpecified;
		
		private void Resetmanager_id() => manager_idSpecified = false;

		[ProtoMember(6, IsRequired = false, Name = @"operator_id", DataFormat = DataFormat.TwosComplement)]
		public long? operator_id
		{
			get => _operator_id;
			set => _operator_id = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool operator_idSpecified
		{
			get => operator_id != null;
			set
			{
				if (value == (operator_id == null))
					operator_id = value ? this.operator_id : (long?) null;
			}
		}
		
		private bool ShouldSerializeoperator_id() => operator_idSpecified;
		
		private void Resetoperator_id() => operator_idSpecified = false;

		[ProtoMember(7, IsRequired = false, Name = @"audio1_id", DataFormat = DataFormat.TwosComplement)]
		public long? audio1_id
		{
			get => _audio1_id;
			set => _audio1_id = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool audio1_idSpecified
		{
			get => audio1_id != null;
			set
			{
				if (value == (audio1_id == null))
					audio1_id = value ? this.audio1_id : (long?) null;
			}
		}
		
		private bool ShouldSerializeaudio1_id() => audio1_idSpecified;
		
		private void Resetaudio1_id() => audio1_idSpecified = false;

		[ProtoMember(8, IsRequired = false, Name = @"audio2_id", DataFormat = DataFormat.TwosComplement)]
		public long? audio2_id
		{
			get => _audio2_id;
			set => _audio2_id = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool audio2_idSpecified
		{
			get => audio2_id != null;
			set
			{
				if (value == (audio2_id == null))
					audio2_id = value ? this.audio2_id : (long?) null;
			}
		}
		
		private bool ShouldSerializeaudio2_id() => audio2_idSpecified;
		
		private void Resetaudio2_id() => audio2_idSpecified = false;

		[ProtoMember(9, IsRequired = false, Name = @"audio3_id", DataFormat = DataFormat.TwosComplement)]
		public long? audio3_id
		{
			get => _audio3_id;
			set => _audio3_id = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool audio3_idSpecified
		{
			get => audio3_id != null;
			set
			{
				if (value == (audio3_id == null))
					audio3_id = value ? this.audio3_id : (long?) null;
			}
		}
		
		private bool ShouldSerializeaudio3_id() => audio3_idSpecified;
		
		private void Resetaudio3_id() => audio3_idSpecified = false;

		[ProtoMember(10, IsRequired = false, Name = @"explainer_id", DataFormat = DataFormat.TwosComplement)]
		public long? explainer_id
		{
			get => _explainer_id;
			set => _explainer_id = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool explainer_idSpecified
		{
			get => explainer_id != null;
			set
			{
				if (value == (explainer_id == null))
					explainer_id = value ? this.explainer_id : (long?) null;
			}
		}
		
		/// <summary>
		/// Returns false while explainer_id is null, which is how protobuf-net leaves tag 10 out.
		/// </summary>
		private bool ShouldSerializeexplainer_id() => explainer_idSpecified;
		
		private void Resetexplainer_id() => explainer_idSpecified = false;
	}
}
