/*
 * Describes the reply to deleting a reference branch: a required error code plus optional uid,
 * room number, branch round and branch index, all serialized by protobuf-net as plain varints.
 * Presence of each optional field is its non-null state, surfaced through a Specified property and
 * consulted by a ShouldSerialize method, so only assigned fields reach the wire.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace proto
{
	[Serializable, ProtoContract(Name=@"DelRefBranchResponse")]
	public class DelRefBranchResponse : IExtensible
	{
		private int _error_code;
		private long? _uid;
		private int? _room_no;
		private int? _branch_round;
		private int? _branch_index;
		/// <summary>
		/// Lazily created holder for unknown fields, letting this message pass through data it does
		/// not model without losing it.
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

		/// <summary>
		/// An Int64 under TwosComplement is a standard varint, so positive ids take one to nine
		/// bytes depending on size.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
		public long? uid
		{
			get => _uid;
			set => _uid = value;
		}

		/// <summary>
		/// XmlIgnore and Browsable(false) keep this helper flag out of XML output and property
		/// grids; it exists for the presence checks.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool uidSpecified
		{
			get => uid != null;
			set
			{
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

		[ProtoMember(4, IsRequired = false, Name = @"branch_round", DataFormat = DataFormat.TwosComplement)]
		public int? branch_round
		{
			get => _branch_round;
			set => _branch_round = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool branch_roundSpecified
		{
			get => branch_round != null;
			set
			{
				if (value == (branch_round == null))
					branch_round = value ? this.branch_round : (int?) null;
			}
		}
		
		private bool ShouldSerializebranch_round() => branch_roundSpecified;
		
		private void Resetbranch_round() => branch_roundSpecified = false;

		[ProtoMember(5, IsRequired = false, Name = @"branch_index", DataFormat = DataFormat.TwosComplement)]
		public int? branch_index
		{
			get => _branch_index;
			set => _branch_index = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool branch_indexSpecified
		{
			get => branch_index != null;
			set
			{
				// Only a true-to-false change has effect: false clears a set branch_index, and
				// true on null leaves it null.
				if (value == (branch_index == null))
					branch_index = value ? this.branch_index : (int?) null;
			}
		}
		
		private bool ShouldSerializebranch_index() => branch_indexSpecified;
		
		private void Resetbranch_index() => branch_indexSpecified = false;
	}
}
