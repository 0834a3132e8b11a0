/*
 * A protobuf-net message that pairs a required round number and comment text with an optional
 * set-piece type and a repeated list of RichComment entries. Field 3 is nullable, and its
 * Specified flag and ShouldSerialize/Reset hooks take presence from null, so it is written only
 * when it holds a value. Unknown wire fields are kept in the IExtensible extension object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto {
	[Serializable, ProtoContract(Name=@"Comment")]
	public class Comment : IExtensible {
		private int _round;
		private string _comment;
		private int? _set_piece_type = null;
		private IExtension extensionObject;
		/// <summary>
		/// Readonly and created here, so the getter never returns null and decoding appends entries
		/// to this same list.
		/// </summary>
		private readonly List<RichComment> _rich_comment_ary = new List<RichComment>();
		public Comment() {}
		
		[ProtoMember(1, IsRequired = true, Name=@"round", DataFormat = DataFormat.TwosComplement)]
		public int round {
			get { return _round; }
			set { _round = value; }
		}
		[ProtoMember(2, IsRequired = true, Name=@"comment", DataFormat = DataFormat.Default)]
		public string comment {
			get { return _comment; }
			set { _comment = value; }
		}
		[ProtoMember(3, IsRequired = false, Name=@"set_piece_type", DataFormat = DataFormat.TwosComplement)]
		public int? set_piece_type {
			get { return _set_piece_type; }
			set { _set_piece_type = value; }
		}
		[global::System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public bool set_piece_typeSpecified {
			get { return _set_piece_type != null; }
			// Assigning false while a value is present resets it to null, so field 3 is left out
			// on serialization.
			set { if (value == (_set_piece_type== null)) _set_piece_type = value ? set_piece_type : (int?)null; }
		}
		private bool ShouldSerializeset_piece_type() { return set_piece_typeSpecified; }
		private void Resetset_piece_type() { set_piece_typeSpecified = false; }
		
		[ProtoMember(4, Name=@"rich_comment_ary", DataFormat = DataFormat.Default)]
		public List<RichComment> rich_comment_ary {
			get { return _rich_comment_ary; }
		}
		
		#region IExtensible
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
