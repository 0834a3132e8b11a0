/*
 * Holds one page of a list of player entries as a protocol buffer message that protobuf-net reads
 * and writes by the field numbers on its members. A required error code is followed by the
 * repeated entries and two optional page numbers. The optional numbers are written only when
 * non-null. Unknown fields are kept in an extension object that is created lazily.
 */
namespace proto {
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="MultiPlayerEntryUpdateNotification")]
  public class MultiPlayerEntryUpdateNotification : global::ProtoBuf.IExtensible {
    private int _error_code;
    /// <summary>
    /// Read-only and created up front, so the list is never null; deserialized entries are added to
    /// it, and an empty list writes nothing for field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<proto.PlayerEntry> _player = new global::System.Collections.Generic.List<proto.PlayerEntry>();
    /// <summary>
    /// Null means the page number is absent from the message.
    /// </summary>
    private int? _curr_page;
    private int? _total_pages;
    private global::ProtoBuf.IExtension extensionObject;
    public MultiPlayerEntryUpdateNotification() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error_code {
      get { return _error_code; }
      set { _error_code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name="player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<proto.PlayerEntry> player {
      get { return _player; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="curr_page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? curr_page {
      get { return _curr_page; }
      set { _curr_page = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool curr_pageSpecified {
      get { return _curr_page != null; }
      // Acts only when the flag disagrees with whether a value is present; passing false clears a
      // present page number.
      set { if (value == (_curr_page == null)) _curr_page = value ? this.curr_page : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls these by name to skip the field while it is null and to clear it on
    /// reset.
    /// </summary>
    private bool ShouldSerializecurr_page() { return curr_pageSpecified; }
    private void Resetcurr_page() { curr_pageSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="total_pages", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? total_pages {
      get { return _total_pages; }
      set { _total_pages = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool total_pagesSpecified {
      get { return _total_pages != null; }
      set { if (value == (_total_pages == null)) _total_pages = value ? this.total_pages : (int?)null; }
    }
    private bool ShouldSerializetotal_pages() { return total_pagesSpecified; }
    private void Resettotal_pages() { total_pagesSpecified = false; }
    /// <summary>
    /// Passes the field by reference so the helper can create and store the extension object on
    /// first use when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
