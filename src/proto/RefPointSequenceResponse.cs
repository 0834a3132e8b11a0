/*
 * Represents the reply carrying a reference-point sequence: a required error code, optional uid,
 * room number and round, and a repeated list of integer points. Optional scalars use nullable
 * fields whose presence drives serialization, while the list is always present and may be empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace proto
{
	[Serializable, ProtoContract(Name=@"RefPointSequenceResponse")]
	public class RefPointSequenceResponse : IExtensible
	{
		private int _error_code;
		private long? _uid;
		private int? _room_no;
		private int? _round;
		private readonly List<int> _ref_points = new List<int>();
		/// <summary>
		/// Retains unknown-tag data so it is written back when this object is serialized again.
		/// </summary>
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		[ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
		public int error_code
		{
			get => _error_code;
			set => _error_code = value;
		}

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
				// Assigning false clears a present uid; assigning true cannot supply a value,
				// since it writes back the current null.
				if (value == (uid == null))
					uid = value ? this.uid : (long?) null;
			}
		}
		
		private bool ShouldSerializeuid() => uidSpecified;
		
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

		[ProtoMember(4, IsRequired = false, Name = @"round", DataFormat = DataFormat.TwosComplement)]
		public int? round
		{
			get => _round;
			set => _round = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool roundSpecified
		{
			get => round != null;
			set
			{
				if (value == (round == null))
					round = value ? this.round : (int?) null;
			}
		}
		
		private bool ShouldSerializeround() => roundSpecified;
		
		private void Resetround() => roundSpecified = false;

		/// <summary>
		/// Without IsPacked, each integer is written as its own tagged varint; decoding appends to
		/// the existing readonly list rather than replacing it.
		/// </summary>
		[ProtoMember(5, Name = @"ref_points", DataFormat = DataFormat.TwosComplement)]
		public List<int> ref_points => _ref_points;
	}
}
