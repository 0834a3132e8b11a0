/*
 * Declares the protobuf-net contract for a reply holding an error code, a user id, a room number,
 * a round number and two strings, sequence_md5 and changemap_utf8. All six fields are required, so
 * each one is written even when it holds 0. The class holds no logic beyond property storage and
 * an extension object for undeclared fields.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
    [Serializable, ProtoContract(Name = @"FineArtChangeMapResponse")]
    public class FineArtChangeMapResponse : IExtensible
    {
        private int _error_code;
        /// <summary>
        /// TwosComplement writes a plain varint: a negative error code such as -1 takes ten bytes,
        /// while a small non-negative code takes one.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }

        private long _uid;
        [ProtoMember(2, IsRequired = true, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private int _room_no;
        [ProtoMember(3, IsRequired = true, Name = @"room_no", DataFormat = DataFormat.TwosComplement)]
        public int room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }

        private int _round_num;
        [ProtoMember(4, IsRequired = true, Name = @"round_num", DataFormat = DataFormat.TwosComplement)]
        public int round_num
        {
            get { return _round_num; }
            set { _round_num = value; }
        }

        private string _sequence_md5;
        [ProtoMember(5, IsRequired = true, Name = @"sequence_md5", DataFormat = DataFormat.Default)]
        public string sequence_md5
        {
            get { return _sequence_md5; }
            set { _sequence_md5 = value; }
        }

        private string _changemap_utf8;
        /// <summary>
        /// With the Default format, the string is written with a length prefix in UTF-8, the
        /// standard protobuf wire form for strings.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"changemap_utf8", DataFormat = DataFormat.Default)]
        public string changemap_utf8
        {
            get { return _changemap_utf8; }
            set { _changemap_utf8 = value; }
        }

        /// <summary>
        /// Holds fields not declared here, so they survive a read followed by a rewrite.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
