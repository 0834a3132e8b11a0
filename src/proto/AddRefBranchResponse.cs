/*
 * Models the reply to adding a reference branch as a protobuf-net contract: a required error code,
 * four optional integers, an optional nested SetPieceBranch and a repeated ReferencePoint list.
 * Each optional scalar is nullable and pairs with a Specified flag plus ShouldSerialize and Reset
 * methods, so a null value is left off the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace proto
{
	[Serializable, ProtoContract(Name=@"AddRefBranchResponse")]
	public class AddRefBranchResponse : IExtensible
	{
		private int _error_code;
		private long? _uid;
		private int? _room_no;
		private int? _branch_type;
		private int? _branch_num;
		private SetPieceBranch _set_piece_branch = null;
		private readonly List<ReferencePoint> _ref_points = new List<ReferencePoint>();
		/// <summary>
		/// Stores fields with unknown tags so they survive a read-then-write round trip; it is
		/// created only when GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Required, so it is written even when zero; encoded as a plain varint, a negative code
		/// such as -1 takes ten bytes.
		/// </summary>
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
				// Acts only when the flag disagrees with nullability: false on a present value
				// clears it, while true on a null value reassigns that same null.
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

		[ProtoMember(4, IsRequired = false, Name = @"branch_type", DataFormat = DataFormat.TwosComplement)]
		public int? branch_type
		{
			get => _branch_type;
			set => _branch_type = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool branch_typeSpecified
		{
			get => branch_type != null;
			set
			{
				if (value == (branch_type == null))
					branch_type = value ? this.branch_type : (int?) null;
			}
		}
		
		private bool ShouldSerializebranch_type() => branch_typeSpecified;
		
		private void Resetbranch_type() => branch_typeSpecified = false;

		[ProtoMember(5, IsRequired = false, Name = @"branch_num", DataFormat = DataFormat.TwosComplement)]
		public int? branch_num
		{
			get => _branch_num;
			set => _branch_num = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool branch_numSpecified
		{
			get => branch_num != null;
			set
			{
				if (value == (branch_num == null))
					branch_num = value ? this.branch_num : (int?) null;
			}
		}
		
		private bool ShouldSerializebranch_num() => branch_numSpecified;
		
		private void Resetbranch_num() => branch_numSpecified = false;

		/// <summary>
		/// Null leaves field 6 out; a non-null instance is encoded as a nested message.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(6, IsRequired = false, Name = @"set_piece_branch", DataFormat = DataFormat.Default)]
		public SetPieceBranch set_piece_branch
		{
			get => _set_piece_branch;
			set => _set_piece_branch = value;
		}

		/// <summary>
		/// Getter-only over a readonly list, so it is never null; deserialization appends decoded
		/// entries, and an empty list writes nothing.
		/// </summary>
		[ProtoMember(7, Name = @"ref_points", DataFormat = DataFormat.Default)]
		public List<ReferencePoint> ref_points => _ref_points;
	}
}
