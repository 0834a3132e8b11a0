/*
 * Defines two protobuf-net message contracts: GlobalConfig, one numeric setting, and
 * GlobalConfigNotification, which carries an error code with a list of those settings.
 * GlobalConfig holds a required int type and long value, twelve optional ints and one optional
 * string. Each optional field is present exactly when its backing field is non-null, and its
 * Specified and ShouldSerialize members report that state to serializers. Both classes keep fields
 * the contract does not declare in a lazily created extension object, so those fields can survive
 * a read and rewrite.
 */
namespace proto {
	/// <summary>
	/// The Name given in ProtoContract sets the message name the serializer uses for this type.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GlobalConfig")]
	public class GlobalConfig : global::ProtoBuf.IExtensible
	{
		public GlobalConfig() {}
		
		/// <summary>
		/// Holds zero until assigned; the constructor sets nothing.
		/// </summary>
		private int _para_type;
		/// <summary>
		/// IsRequired makes the serializer write this field even when it holds its default, so a
		/// para_type of 0 still goes on the wire as field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"para_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int para_type
		{
			get { return _para_type; }
			set { _para_type = value; }
		}
		private long _para_value;
		/// <summary>
		/// TwosComplement means a plain varint, so negative numbers are sign-extended: a para_value
		/// of -1 takes ten bytes on the wire, while 1 takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"para_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long para_value
		{
			get { return _para_value; }
			set { _para_value = value; }
		}
		/// <summary>
		/// Null means absent: the field is left out on write and stays null after reading a message
		/// that lacks field 3.
		/// </summary>
		private int? _extend1 = null;
		/// <summary>
		/// IsRequired = false together with the nullable type lets the serializer skip the field
		/// whenever it is null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"extend1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend1
		{
			get { return _extend1; }
			set { _extend1 = value; }
		}
		/// <summary>
		/// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids,
		/// where it would duplicate extend1.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend1Specified
		{
			get { return _extend1 != null; }
			// Assigning false clears the value. Assigning true while the value is absent re-reads
			// extend1, which is still null, so nothing changes; to make the field present, assign
			// extend1 a number.
			set { bool useValue = value; if (useValue != (_extend1 != null)) _extend1 = useValue ? extend1 : (int?)null; }
		}
		/// <summary>
		/// By the ShouldSerialize naming convention the serializer calls this to decide whether to
		/// write extend1; it returns false while the value is null.
		/// </summary>
		private bool ShouldSerializeextend1() { return extend1Specified; }
		/// <summary>
		/// Reset follows the ComponentModel naming convention; it sets extend1 back to null through
		/// the Specified setter.
		/// </summary>
		private void Resetextend1() { extend1Specified = false; }
		
		/// <summary>
		/// extend2 to extend12 repeat the extend1 pattern, on field numbers 4 to 14.
		/// </summary>
		private int? _extend2 = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"extend2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend2
		{
			get { return _extend2; }
			set { _extend2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend2Specified
		{
			get { return _extend2 != null; }
			set { bool useValue = value; if (useValue != (_extend2 != null)) _extend2 = useValue ? extend2 : (int?)null; }
		}
		private bool ShouldSerializeextend2() { return extend2Specified; }
		private void Resetextend2() { extend2Specified = false; }
		
		private int? _extend3 = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"extend3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend3
		{
			get { return _extend3; }
			set { _extend3 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend3Specified
		{
			get { return _extend3 != null; }
			set { bool useValue = value; if (useValue != (_extend3 != null)) _extend3 = useValue ? extend3 : (int?)null; }
		}
		private bool ShouldSerializeextend3() { return extend3Specified; }
		private void Resetextend3() { extend3Specified = false; }
		
		private int? _extend4 = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"extend4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend4
		{
			get { return _extend4; }
			set { _extend4 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend4Specified
		{
			get { return _extend4 != null; }
			set { bool useValue = value; if (useValue != (_extend4 != null)) _extend4 = useValue ? extend4 : (int?)null; }
		}
		private bool ShouldSerializeextend4() { return extend4Specified; }
		private void Resetextend4() { extend4Specified = false; }
		
		private int? _extend5 = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"extend5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend5
		{
			get { return _extend5; }
			set { _extend5 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend5Specified
		{
			get { return _extend5 != null; }
			set { bool useValue = value; if (useValue != (_extend5 != null)) _extend5 = useValue ? extend5 : (int?)null; }
		}
		private bool ShouldSerializeextend5() { return extend5Specified; }
		private void Resetextend5() { extend5Specified = false; }
		
		private int? _extend6 = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"extend6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend6
		{
			get { return _extend6; }
			set { _extend6 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend6Specified
		{
			get { return _extend6 != null; }
			set { bool useValue = value; if (useValue != (_extend6 != null)) _extend6 = useValue ? extend6 : (int?)null; }
		}
		private bool ShouldSerializeextend6() { return extend6Specified; }
		private void Resetextend6() { extend6Specified = false; }
		
		private int? _extend7 = null;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"extend7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend7
		{
			get { return _extend7; }
			set { _extend7 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend7Specified
		{
			get { return _extend7 != null; }
			set { bool useValue = value; if (useValue != (_extend7 != null)) _extend7 = useValue ? extend7 : (int?)null; }
		}
		private bool ShouldSerializeextend7() { return extend7Specified; }
		private void Resetextend7() { extend7Specified = false; }
		
		private int? _extend8 = null;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"extend8", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend8
		{
			get { return _extend8; }
			set { _extend8 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend8Specified
		{
			get { return _extend8 != null; }
			set { bool useValue = value; if (useValue != (_extend8 != null)) _extend8 = useValue ? extend8 : (int?)null; }
		}
		private bool ShouldSerializeextend8() { return extend8Specified; }
		private void Resetextend8() { extend8Specified = false; }
		
		private int? _extend9 = null;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"extend9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend9
		{
			get { return _extend9; }
			set { _extend9 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend9Specified
		{
			get { return _extend9 != null; }
			set { bool useValue = value; if (useValue != (_extend9 != null)) _extend9 = useValue ? extend9 : (int?)null; }
		}
		private bool ShouldSerializeextend9() { return extend9Specified; }
		private void Resetextend9() { extend9Specified = false; }
		
		private int? _extend10 = null;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"extend10", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend10
		{
			get { return _extend10; }
			set { _extend10 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend10Specified
		{
			get { return _extend10 != null; }
			set { bool useValue = value; if (useValue != (_extend10 != null)) _extend10 = useValue ? extend10 : (int?)null; }
		}
		private bool ShouldSerializeextend10() { return extend10Specified; }
		private void Resetextend10() { extend10Specified = false; }
		
		private int? _extend11 = null;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"extend11", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend11
		{
			get { return _extend11; }
			set { _extend11 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend11Specified
		{
			get { return _extend11 != null; }
			set { bool useValue = value; if (useValue != (_extend11 != null)) _extend11 = useValue ? extend11 : (int?)null; }
		}
		private bool ShouldSerializeextend11() { return extend11Specified; }
		private void Resetextend11() { extend11Specified = false; }
		
		private int? _extend12 = null;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"extend12", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? extend12
		{
			get { return _extend12; }
			set { _extend12 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend12Specified
		{
			get { return _extend12 != null; }
			set { bool useValue = value; if (useValue != (_extend12 != null)) _extend12 = useValue ? extend12 : (int?)null; }
		}
		private bool ShouldSerializeextend12() { return extend12Specified; }
		private void Resetextend12() { extend12Specified = false; }
		
		private string _extend13 = null;
		/// <summary>
		/// DataFormat.Default writes the string as a length-prefixed UTF-8 field 15; an empty
		/// string is not null, so it counts as present and is written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"extend13", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string extend13
		{
			// The null-coalescing fallback is default(string), which is itself null, so the getter
			// returns the backing field unchanged.
			get { return _extend13 ?? default(string); }
			set { _extend13 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extend13Specified
		{
			get { return _extend13 != null; }
			// As with the int fields, assigning true while the string is null leaves it null; only
			// assigning extend13 itself can make it present.
			set { bool useValue = value; if (useValue != (_extend13 != null)) _extend13 = useValue ? extend13 : (string)null; }
		}
		private bool ShouldSerializeextend13() { return extend13Specified; }
		private void Resetextend13() { extend13Specified = false; }
		
		/// <summary>
		/// Stays null until the serializer or a caller asks for extension storage.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Delegates to protobuf-net, which creates the storage and writes it into the field only
		/// when createIfMissing is true; otherwise it returns what is already held.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps a status code together with any number of GlobalConfig entries.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GlobalConfigNotification")]
	public class GlobalConfigNotification : global::ProtoBuf.IExtensible
	{
		public GlobalConfigNotification() {}
		
		/// <summary>
		/// Required like para_type, so an error_code of 0 is still written as field 1.
		/// </summary>
		private int _error_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}
		/// <summary>
		/// The list is created with the object and never replaced, so it is never null; an empty
		/// list writes no field 2 at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GlobalConfig> _config_array = new global::System.Collections.Generic.List<GlobalConfig>();
		/// <summary>
		/// A repeated field: each GlobalConfig is written as its own length-prefixed field 2 entry,
		/// in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"config_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GlobalConfig> config_array
		{
			// With no setter, deserializing appends entries to this list, and callers fill it with
			// Add rather than assigning a new list.
			get { return _config_array; }
		}
		/// <summary>
		/// Same unknown-field storage as in GlobalConfig, held separately for each notification.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Lets unknown fields of a notification survive a read and rewrite, created only when
		/// createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
