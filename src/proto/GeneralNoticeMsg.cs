/*
 * Builds a notice message for protobuf-net with a required int sender, nine optional scalar fields
 * on tags 2 to 10, and a repeated list of RichHypertext items on tag 11. sender is a plain int
 * with no Specified pair, so it is written on every serialization, even when it is 0. Each
 * optional scalar follows the same null-means-absent scheme: its Specified flag and
 * ShouldSerialize method both read the value's null check, and Reset clears it through the flag.
 * Fields this class does not know are kept in an extension object so they are not lost.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace proto
{
    [Serializable, ProtoContract(Name=@"GeneralNoticeMsg")]
    public class GeneralNoticeMsg : IExtensible
    {
        /// <summary>
        /// No flag or ShouldSerialize method exists for sender, so nothing can mark it absent, and
        /// a new instance carries 0.
        /// </summary>
        private int _sender;
        private long? _sender_uid;
        private int? _prefix_type;
        private int? _destination_type;
        private int? _destination_room_no;
        private int? _display_type;
        private int? _display_count;
        private int? _display_interval_seconds;
        /// <summary>
        /// Both time bounds are stored separately, so either can be present without the other.
        /// </summary>
        private long? _display_time_begin;
        private long? _display_time_end;
        /// <summary>
        /// Created along with the object and marked readonly, so the list is never null. When it is
        /// empty, no tag 11 entries are written at all.
        /// </summary>
        private readonly List<RichHypertext> _richhypertext_array = new List<RichHypertext>();
        /// <summary>
        /// Stays null until unknown field data has to be stored.
        /// </summary>
        private IExtension extensionObject;
        public GeneralNoticeMsg() {}
        
        /// <summary>
        /// IsRequired = true makes protobuf-net emit tag 1 even for the default 0, which it would
        /// otherwise skip for a non-nullable member.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"sender", DataFormat = DataFormat.TwosComplement)]
        public int sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"sender_uid", DataFormat = DataFormat.TwosComplement)]
        public long? sender_uid
        {
            get { return _sender_uid; }
            set { _sender_uid = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool sender_uidSpecified
        {
            get { return sender_uid != null; }
            // Setting false clears sender_uid. Setting true on a null sender_uid leaves it null,
            // because the true branch only reassigns the current value.
            set { if (value == (sender_uid == null)) sender_uid = value ? this.sender_uid : (long?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by name and omits tag 2 while sender_uid is null.
        /// </summary>
        private bool ShouldSerializesender_uid() { return sender_uidSpecified; }
        private void Resetsender_uid() { sender_uidSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name=@"prefix_type", DataFormat = DataFormat.TwosComplement)]
        public int? prefix_type
        {
            get { return _prefix_type; }
            set { _prefix_type = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool prefix_typeSpecified
        {
            get { return prefix_type != null; }
            set { if (value == (prefix_type == null)) prefix_type = value ? this.prefix_type : (int?)null; }
        }
        private bool ShouldSerializeprefix_type() { return prefix_typeSpecified; }
        private void Resetprefix_type() { prefix_typeSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name=@"destination_type", DataFormat = DataFormat.TwosComplement)]
        public int? destination_type
        {
            get { return _destination_type; }
            set { _destination_type = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool destination_typeSpecified
        {
            get { return destination_type != null; }
            set { if (value == (destination_type == null)) destination_type = value ? this.destination_type : (int?)null; }
        }
        private bool ShouldSerializedestination_type() { return destination_typeSpecified; }
        private void Resetdestination_type() { destination_typeSpecified = false; }

        /// <summary>
        /// A nullable int like the other optional scalars, so 0 is still written as a present
        /// value. Only null leaves the tag out.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"destination_room_no", DataFormat = DataFormat.TwosComplement)]
        public int? destination_room_no
        {
            get { return _destination_room_no; }
            set { _destination_room_no = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool destination_room_noSpecified
        {
            get { return destination_room_no != null; }
            set { if (value == (destination_room_no == null)) destination_room_no = value ? this.destination_room_no : (int?)null; }
        }
        private bool ShouldSerializedestination_room_no() { return destination_room_noSpecified; }
        private void Resetdestination_room_no() { destination_room_noSpecified = false; }

        [ProtoMember(6, IsRequired = false, Name=@"display_type", DataFormat = DataFormat.TwosComplement)]
        public int? display_type
        {
            get { return _display_type; }
            set { _display_type = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool display_typeSpecified
        {
            get { return display_type != null; }
            set { if (value == (display_type == null)) display_type = value ? this.display_type : (int?)null; }
        }
        private bool ShouldSerializedisplay_type() { return display_typeSpecified; }
        private void Resetdisplay_type() { display_typeSpecified = false; }

        /// <summary>
        /// display_count and display_interval_seconds are set and omitted independently, and
        /// nothing here limits their range or ties one to the other.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"display_count", DataFormat = DataFormat.TwosComplement)]
        public int? display_count
        {
            get { return _display_count; }
            set { _display_count = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool display_countSpecified
        {
            get { return display_count != null; }
            set { if (value == (display_count == null)) display_count = value ? this.display_count : (int?)null; }
        }
        private bool ShouldSerializedisplay_count() { return display_countSpecified; }
        private void Resetdisplay_count() { display_countSpecified = false; }

        [ProtoMember(8, IsRequired = false, Name=@"display_interval_seconds", DataFormat = DataFormat.TwosComplement)]
        public int? display_interval_seconds
        {
            get { return _display_interval_seconds; }
            set { _display_interval_seconds = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool display_interval_secondsSpecified
        {
            get { return display_interval_seconds != null; }
            set { if (value == (display_interval_seconds == null)) display_interval_seconds = value ? this.display_interval_seconds : (int?)null; }
        }
        private bool ShouldSerializedisplay_interval_seconds() { return display_interval_secondsSpecified; }
        private void Resetdisplay_interval_seconds() { display_interval_secondsSpecified = false; }

        /// <summary>
        /// As a 64-bit varint, a negative value takes ten bytes on the wire, the same as any
        /// negative TwosComplement field here.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"display_time_begin", DataFormat = DataFormat.TwosComplement)]
        public long? display_time_begin
        {
            get { return _display_time_begin; }
            set { _display_time_begin = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool display_time_beginSpecified
        {
            get { return display_time_begin != null; }
            set { if (value == (display_time_begin == null)) display_time_begin = value ? this.display_time_begin : (long?)null; }
        }
        private bool ShouldSerializedisplay_time_begin() { return display_time_beginSpecified; }
        private void Resetdisplay_time_begin() { display_time_beginSpecified = false; }

        [ProtoMember(10, IsRequired = false, Name=@"display_time_end", DataFormat = DataFormat.TwosComplement)]
        public long? display_time_end
        {
            get { return _display_time_end; }
            set { _display_time_end = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnoreAttribute]
        public bool display_time_endSpecified
        {
            get { return display_time_end != null; }
            // Setting this flag to false is how display_time_end is dropped from the next
            // serialization. Setting it to true never supplies a value.
            set { if (value == (display_time_end == null)) display_time_end = value ? this.display_time_end : (long?)null; }
        }
        private bool ShouldSerializedisplay_time_end() { return display_time_endSpecified; }
        private void Resetdisplay_time_end() { display_time_endSpecified = false; }

        /// <summary>
        /// Has no IsRequired flag and no Specified pair. protobuf-net writes one tag 11 entry per
        /// list element, each a nested RichHypertext message, and when reading it adds the entries
        /// to this same list.
        /// </summary>
        [ProtoMember(11, Name=@"richhypertext_array", DataFormat = DataFormat.Default)]
        public List<RichHypertext> richhypertext_array
        {
            // There is no setter, so callers fill or clear the returned list in place rather than
            // replace it.
            get { return _richhypertext_array; }
        }
  
        /// <summary>
        /// Uses the same lazy helper as the argument message, with the ref argument letting it
        /// store a new extension object into the field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
