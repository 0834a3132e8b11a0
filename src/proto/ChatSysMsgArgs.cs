/*
 * Holds up to sixteen optional system-message arguments as a protobuf-net contract on tags 1 to
 * 16: four ints, four strings, four floats and four longs. Every value is nullable, and null is
 * the only marker for absent. Each argN has an argNSpecified flag and a ShouldSerializeargN method
 * that both read that null check, so protobuf-net writes a field only when it holds a value.
 * ResetargN clears a value through the flag's setter, and fields this class does not know are kept
 * in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace proto
{
    /// <summary>
    /// The contract name set here is what the message is called on the schema side. IExtensible
    /// lets protobuf-net pass this class any fields it has no member for.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ChatSysMsgArgs")]
    public class ChatSysMsgArgs : IExtensible
    {
        /// <summary>
        /// Backing fields for tags 1 to 4. A null here means the tag is left out of the wire
        /// message, while 0 is a real value and is written.
        /// </summary>
        private int? _arg1;
        private int? _arg2;
        private int? _arg3;
        private int? _arg4;
        /// <summary>
        /// Tags 5 to 8 are reference types, so plain null already means absent without
        /// Nullable&lt;T&gt;.
        /// </summary>
        private string _arg5;
        private string _arg6;
        private string _arg7;
        private string _arg8;
        /// <summary>
        /// Tags 9 to 12 hold 32-bit floats.
        /// </summary>
        private float? _arg9;
        private float? _arg10;
        private float? _arg11;
        private float? _arg12;
        /// <summary>
        /// Tags 13 to 16 hold 64-bit integers.
        /// </summary>
        private long? _arg13;
        private long? _arg14;
        private long? _arg15;
        private long? _arg16;
        /// <summary>
        /// Starts null and is only filled in by GetExtensionObject when unknown field data has to
        /// be stored.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Leaves every field null, so a new instance serializes to an empty message.
        /// </summary>
        public ChatSysMsgArgs() {}

        /// <summary>
        /// TwosComplement is a plain varint. Small positive numbers take one or two bytes, but a
        /// negative int is sign-extended to 64 bits, so -1 is written as ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"arg1", DataFormat = DataFormat.TwosComplement)]
        public int? arg1
        {
            get { return _arg1; }
            set { _arg1 = value; }
        }
        /// <summary>
        /// Browsable(false) hides the flag from property grids, and XmlIgnore keeps it out of XML
        /// output as an element of its own. The same pair of attributes sits on every Specified
        /// flag below.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool arg1Specified
        {
            // The flag is derived from the value, so there is no separate bool that could fall out
            // of step with it.
            get { return arg1 != null; }
            // Only a request that disagrees with the current state does anything, and only the
            // false branch changes the value. With arg1 = 5, setting false makes value == (arg1 ==
            // null) read false == false, so arg1 becomes null. With arg1 null, setting true
            // assigns this.arg1 back to itself, so arg1 stays null and a value must be stored
            // through arg1.
            set { if (value == (arg1 == null)) arg1 = value ? this.arg1 : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name and skips tag 1 when it returns false, so an
        /// unset arg1 costs no bytes.
        /// </summary>
        private bool ShouldSerializearg1() { return arg1Specified; }
        /// <summary>
        /// Follows the component-model Reset naming pattern and clears arg1 through the false
        /// branch of the flag setter.
        /// </summary>
        private void Resetarg1() { arg1Specified = false; }

        [ProtoMember(2, IsRequired = false, Name=@"arg2", DataFormat = DataFormat.TwosComplement)]
        public int? arg2
        {
            get { return _arg2; }
            set { _arg2 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool arg2Specified
        {
            get { return arg2 != null; }
            set { if (value == (arg2 == null)) arg2 = value ? this.arg2 : (int?)null; }
        }
        private bool ShouldSerializearg2() { return arg2Specified; }
        private void Resetarg2() { arg2Specified = false; }

        [ProtoMember(3, IsRequired = false, Name=@"arg3", DataFormat = DataFormat.TwosComplement)]
        public int? arg3
        {
            get { return _arg3; }
            set { _arg3 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg3Specified
        {
            get { return arg3 != null; }
            set { if (value == (arg3 == null)) arg3 = value ? this.arg3 : (int?)null; }
        }
        private bool ShouldSerializearg3() { return arg3Specified; }
        private void Resetarg3() { arg3Specified = false; }

        [ProtoMember(4, IsRequired = false, Name=@"arg4", DataFormat = DataFormat.TwosComplement)]
        public int? arg4
        {
            get { return _arg4; }
            set { _arg4 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg4Specified
        {
            get { return arg4 != null; }
            set { if (value == (arg4 == null)) arg4 = value ? this.arg4 : (int?)null; }
        }
        private bool ShouldSerializearg4() { return arg4Specified; }
        private void Resetarg4() { arg4Specified = false; }

        /// <summary>
        /// DataFormat.Default for a string gives a length-prefixed UTF-8 field.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"arg5", DataFormat = DataFormat.Default)]
        public string arg5
        {
            get { return _arg5; }
            set { _arg5 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg5Specified
        {
            get { return arg5 != null; }
            set { if (value == (arg5 == null)) arg5 = value ? this.arg5 : (string)null; }
        }
        private bool ShouldSerializearg5() { return arg5Specified; }
        private void Resetarg5() { arg5Specified = false; }

        [ProtoMember(6, IsRequired = false, Name=@"arg6", DataFormat = DataFormat.Default)]
        public string arg6
        {
            get { return _arg6; }
            set { _arg6 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg6Specified
        {
            get { return arg6 != null; }
            set { if (value == (arg6 == null)) arg6 = value ? this.arg6 : (string)null; }
        }
        private bool ShouldSerializearg6() { return arg6Specified; }
        private void Resetarg6() { arg6Specified = false; }

        [ProtoMember(7, IsRequired = false, Name=@"arg7", DataFormat = DataFormat.Default)]
        public string arg7
        {
            get { return _arg7; }
            set { _arg7 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg7Specified
        {
            get { return arg7 != null; }
            set { if (value == (arg7 == null)) arg7 = value ? this.arg7 : (string)null; }
        }
        private bool ShouldSerializearg7() { return arg7Specified; }
        private void Resetarg7() { arg7Specified = false; }

        [ProtoMember(8, IsRequired = false, Name=@"arg8", DataFormat = DataFormat.Default)]
        public string arg8
        {
            get { return _arg8; }
            set { _arg8 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg8Specified
        {
            get { return arg8 != null; }
            set { if (value == (arg8 == null)) arg8 = value ? this.arg8 : (string)null; }
        }
        private bool ShouldSerializearg8() { return arg8Specified; }
        private void Resetarg8() { arg8Specified = false; }

        /// <summary>
        /// FixedSize writes each float as exactly four bytes, which is the only wire form a float
        /// has in protobuf.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"arg9", DataFormat = DataFormat.FixedSize)]
        public float? arg9
        {
            get { return _arg9; }
            set { _arg9 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool arg9Specified
        {
            get { return arg9 != null; }
            set { if (value == (arg9 == null)) arg9 = value ? this.arg9 : (float?)null; }
        }
        private bool ShouldSerializearg9() { return arg9Specified; }
        private void Resetarg9() { arg9Specified = false; }

        [ProtoMember(10, IsRequired = false, Name=@"arg10", DataFormat = DataFormat.FixedSize)]
        public float? arg10
        {
            get { return _arg10; }
            set { _arg10 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg10Specified
        {
            get { return arg10 != null; }
            set { if (value == (arg10 == null)) arg10 = value ? this.arg10 : (float?)null; }
        }
        private bool ShouldSerializearg10() { return arg10Specified; }
        private void Resetarg10() { arg10Specified = false; }

        [ProtoMember(11, IsRequired = false, Name=@"arg11", DataFormat = DataFormat.FixedSize)]
        public float? arg11
        {
            get { return _arg11; }
            set { _arg11 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg11Specified
        {
            get { return arg11 != null; }
            set { if (value == (arg11 == null)) arg11 = value ? this.arg11 : (float?)null; }
        }
        private bool ShouldSerializearg11() { return arg11Specified; }
        private void Resetarg11() { arg11Specified = false; }

        [ProtoMember(12, IsRequired = false, Name=@"arg12", DataFormat = DataFormat.FixedSize)]
        public float? arg12
        {
            get { return _arg12; }
            set { _arg12 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg12Specified
        {
            get { return arg12 != null; }
            set { if (value == (arg12 == null)) arg12 = value ? this.arg12 : (float?)null; }
        }
        private bool ShouldSerializearg12() { return arg12Specified; }
        private void Resetarg12() { arg12Specified = false; }

        /// <summary>
        /// Longs use the same varint encoding as the int tags, so a negative long also takes ten
        /// bytes while small positive values stay short.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name=@"arg13", DataFormat = DataFormat.TwosComplement)]
        public long? arg13
        {
            get { return _arg13; }
            set { _arg13 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg13Specified
        {
            get { return arg13 != null; }
            set { if (value == (arg13 == null)) arg13 = value ? this.arg13 : (long?)null; }
        }
        private bool ShouldSerializearg13() { return arg13Specified; }
        private void Resetarg13() { arg13Specified = false; }

        [ProtoMember(14, IsRequired = false, Name=@"arg14", DataFormat = DataFormat.TwosComplement)]
        public long? arg14
        {
            get { return _arg14; }
            set { _arg14 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg14Specified
        {
            get { return arg14 != null; }
            set { if (value == (arg14 == null)) arg14 = value ? this.arg14 : (long?)null; }
        }
        private bool ShouldSerializearg14() { return arg14Specified; }
        private void Resetarg14() { arg14Specified = false; }

        [ProtoMember(15, IsRequired = false, Name=@"arg15", DataFormat = DataFormat.TwosComplement)]
        public long? arg15
        {
            get { return _arg15; }
            set { _arg15 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg15Specified
        {
            get { return arg15 != null; }
            set { if (value == (arg15 == null)) arg15 = value ? this.arg15 : (long?)null; }
        }
        private bool ShouldSerializearg15() { return arg15Specified; }
        private void Resetarg15() { arg15Specified = false; }

        [ProtoMember(16, IsRequired = false, Name=@"arg16", DataFormat = DataFormat.TwosComplement)]
        public long? arg16
        {
            get { return _arg16; }
            set { _arg16 = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool arg16Specified
        {
            get { return arg16 != null; }
            // The same toggle rule as on arg1: setting false is the only way the flag removes
            // arg16.
            set { if (value == (arg16 == null)) arg16 = value ? this.arg16 : (long?)null; }
        }
        private bool ShouldSerializearg16() { return arg16Specified; }
        private void Resetarg16() { arg16Specified = false; }
    
        /// <summary>
        /// Explicit interface implementation, so it is reached only through IExtensible. The helper
        /// takes the field by ref so it can store a newly created extension object when
        /// createIfMissing is true and none exists yet. Otherwise it hands back the current object,
        /// which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
