/*
 * Holds one protobuf message of nine fields: seven optional scalars and two repeated string lists,
 * which protobuf-net reads and writes through the ProtoMember tags. Each scalar sits in a nullable
 * backing field, and null means absent. The ShouldSerialize methods, which protobuf-net finds by
 * name, return false for null so that field is left off the wire, and the Reset methods clear it.
 * The Specified properties read and clear that same null state rather than holding a separate
 * flag. Tags the class does not know are kept in the extension object so they survive a read and
 * rewrite.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace proto{
    [global::System.Serializable, ProtoContract(Name=@"ClientVersionInfo")]
    public class ClientVersionInfo : IExtensible
    {


        private int? _curVersion;
        private int? _minVersion;
        private string _brief;
        private string _file_base_url;
        private string _download_url;
        private int? _update_platform;
        private int? _update_association;
        /// <summary>
        /// Starts null, and the Extensible helper creates it only when protobuf-net has unknown
        /// fields to store or a caller asks with createIfMissing true; with false and nothing
        /// stored the call returns null.
        /// </summary>
        private IExtension extensionObject;
        public ClientVersionInfo() { }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// TwosComplement writes the value as a plain varint, so 5 takes one byte but any negative
        /// number, such as -1, takes ten; a null value writes no tag 1 at all.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"curVersion", DataFormat = DataFormat.TwosComplement)]
        public int? curVersion
        {
            get { return _curVersion; }
            set { _curVersion = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool curVersionSpecified
        {
            get { return _curVersion != null; }
            // The assignment runs only when the flag disagrees with the current state. Setting
            // false on a stored 3 nulls it. Setting true while null copies the null getter value
            // back, so true never creates a value; only assigning curVersion does.
            set { if (value == (_curVersion == null)) _curVersion = value ? curVersion : (int?)null; }
        }
        private bool ShouldSerializecurVersion() => curVersionSpecified;
        private void ResetcurVersion() => curVersionSpecified = false;

        [ProtoMember(2, IsRequired = false, Name=@"minVersion", DataFormat = DataFormat.TwosComplement)]
        public int? minVersion
        {
            get { return _minVersion; }
            set { _minVersion = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool minVersionSpecified
        {
            get { return _minVersion != null; }
            set { if (value == (_minVersion == null)) _minVersion = value ? minVersion : (int?)null; }
        }
        private bool ShouldSerializeminVersion() => minVersionSpecified;
        private void ResetminVersion() => minVersionSpecified = false;

        [ProtoMember(3, IsRequired = false, Name=@"brief", DataFormat = DataFormat.Default)]
        public string brief
        {
            get { return _brief; }
            set { _brief = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool briefSpecified
        {
            // String members test through the property rather than the field; since the accessors
            // do nothing else the result is the same, and an empty string still counts as
            // specified.
            get { return brief != null; }
            set { if (value == (brief == null)) brief = value ? this.brief : (string)null; }
        }
        private bool ShouldSerializebrief() => briefSpecified;
        private void Resetbrief() => briefSpecified = false;

        [ProtoMember(4, IsRequired = false, Name=@"file_base_url", DataFormat = DataFormat.Default)]
        public string file_base_url
        {
            get { return _file_base_url; }
            set { _file_base_url = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool file_base_urlSpecified
        {
            get { return file_base_url != null; }
            set { if (value == (file_base_url == null)) file_base_url = value ? this.file_base_url : (string)null; }
        }
        private bool ShouldSerializefile_base_url() => file_base_urlSpecified;
        private void Resetfile_base_url() => file_base_urlSpecified = false;

        [ProtoMember(5, IsRequired = false, Name=@"download_url", DataFormat = DataFormat.Default)]
        public string download_url
        {
            get { return _download_url; }
            set { _download_url = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool download_urlSpecified
        {
            get { return download_url != null; }
            set { if (value == (download_url == null)) download_url = value ? this.download_url : (string)null; }
        }
        private bool ShouldSerializedownload_url() => download_urlSpecified;
        private void Resetdownload_url() => download_urlSpecified = false;

        /// <summary>
        /// Readonly and never null, so protobuf-net adds decoded items to this list on read instead
        /// of replacing it; reading into an object that already holds entries adds to them. An
        /// empty list writes nothing for tag 6.
        /// </summary>
        private readonly List<string> _update_file = new List<string>();
        [ProtoMember(6, Name=@"update_file", DataFormat = DataFormat.Default)]
        public List<string> update_file
        {
            get { return _update_file; }
        }

        /// <summary>
        /// Kept separately from update_file; nothing in this class ties the two lists to the same
        /// length or order.
        /// </summary>
        private readonly List<string> _file_md5 = new List<string>();
        [ProtoMember(7, Name=@"file_md5", DataFormat = DataFormat.Default)]
        public List<string> file_md5
        {
            get { return _file_md5; }
        }

        [ProtoMember(8, IsRequired = false, Name=@"update_platform", DataFormat = DataFormat.TwosComplement)]
        public int? update_platform
        {
            get { return _update_platform; }
            set { _update_platform = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool update_platformSpecified
        {
            get { return _update_platform != null; }
            set { if (value == (_update_platform == null)) _update_platform = value ? update_platform : (int?)null; }
        }
        private bool ShouldSerializeupdate_platform() => update_platformSpecified;
        private void Resetupdate_platform() => update_platformSpecified = false;

        [ProtoMember(9, IsRequired = false, Name=@"update_association", DataFormat = DataFormat.TwosComplement)]
        public int? update_association
        {
            get { return _update_association; }
            set { _update_association = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool update_associationSpecified
        {
            get { return _update_association != null; }
            // Like the other Specified setters, false clears the value and true leaves it as it
            // stands.
            set { if (value == (_update_association == null)) _update_association = value ? update_association : (int?)null; }
        }
        private bool ShouldSerializeupdate_association() => update_associationSpecified;
        private void Resetupdate_association() => update_associationSpecified = false;

    }

}
