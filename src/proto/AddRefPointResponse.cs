/*
 * Carries the reply to adding a reference point as a protobuf-net message with a required error
 * code and four optional integers. Each optional field is a nullable backing value; its Specified
 * flag reads presence from nullability, and the ShouldSerialize methods let protobuf-net skip any
 * field left null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace proto
{
	[Serializable, ProtoContract(Name=@"AddRefPointResponse")]
	public class AddRefPointResponse : IExtensible
	{
		private int _error_code;
		private long? _uid;
		private int? _room_no;
		private int? _round;
		private int? _ref_point;
		/// <summary>
		/// Keeps unrecognized tags from a decoded message so re-serializing does not drop them.
		/// </summary>
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Written on every serialization, including the default zero, because IsRequired is true.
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
				// Changes uid only when value equals uid == null; setting false on a present uid
				// clears it, and setting true on a null uid keeps it null.
				if (value == (uid == null))
					uid = value ? this.uid : (long?) null;
			}
		}
		
		private bool ShouldSerializeuid() => uidSpecified;
		
		/// <summary>
		/// Clears the value through the flag setter, following the Reset naming convention.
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
		/// Same presence scheme as the other optional fields: assigning null makes
		/// ref_pointSpecified false and omits tag 5 on output.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"ref_point", DataFormat = DataFormat.TwosComplement)]
		public int? ref_point
		{
			get => _ref_point;
			set => _ref_point = value;
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool ref_pointSpecified
		{
			get => ref_point != null;
			set
			{
				if (value == (ref_point == null))
					ref_point = value ? this.ref_point : (int?) null;
			}
		}
		
		private bool ShouldSerializeref_point() => ref_pointSpecified;
		
		private void Resetref_point() => ref_pointSpecified = false;

	}
}
