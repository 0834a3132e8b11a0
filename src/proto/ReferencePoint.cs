/*
 * A protobuf-net message that pairs a required round number with a repeated list of integer
 * reference points; unknown wire fields are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto {
	[Serializable, ProtoContract(Name=@"ReferencePoint")]
	public class ReferencePoint : IExtensible {
		private int _round;
		private IExtension extensionObject;
		/// <summary>
		/// A getter-only list that is never null; decoding adds each ref_point value to it, and an
		/// empty list writes no field 2 entries.
		/// </summary>
		private readonly List<int> _ref_point = new List<int>();
		public ReferencePoint() {}
		
		[ProtoMember(1, IsRequired = true, Name=@"round", DataFormat = DataFormat.TwosComplement)]
		public int round {
			get { return _round; }
			set { _round = value; }
		}
		[ProtoMember(2, Name=@"ref_point", DataFormat = DataFormat.TwosComplement)]
		public List<int> ref_point {
			get { return _ref_point; }
		}
		
		#region IExtensible
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
