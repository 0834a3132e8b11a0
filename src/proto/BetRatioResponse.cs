/*
 * Defines a protobuf-net message that carries a required error code and four optional numbers: a
 * stage, two 64-bit totals and a side value. protobuf-net reads and writes the class through its
 * ProtoMember attributes. Each optional value is held in a nullable, and null means the tag is
 * absent from the wire. Each ...Specified property and the private ShouldSerialize/Reset pair
 * reads or writes that same nullable, so null is the single record of presence. Tags this class
 * does not declare are kept in extensionObject, so decoding and then encoding again keeps them.
 */
namespace proto {
  [global::ProtoBuf.ProtoContract(Name=@"BetRatioResponse")]
  [global::System.Serializable]
  public class BetRatioResponse : global::ProtoBuf.IExtensible {
    private int _error_code;
    private int? _stage;
    private long? _black_total;
    private long? _white_total;
    private int? _support_side;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// IsRequired makes protobuf-net write this tag even when the value is 0, so any encoded
    /// instance holds at least the bytes 08 00: the key is 1&lt;&lt;3|0 = 8, then the varint 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error_code {
      get { return _error_code; }
      set { _error_code = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? stage {
      get { return _stage; }
      set { _stage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stageSpecified {
      get { return stage != null; }
      // Acts only when the requested state differs from the current one. Assigning false to a
      // present value stores null. Assigning true when the value is null stores this.stage, which
      // is still null, so a value becomes present only by assigning stage itself.
      set {
        if (value == (stage == null))
          stage = value ? this.stage : default(int?);
      }
    }
    /// <summary>
    /// protobuf-net finds this method by naming convention and skips tag 2 when it returns false,
    /// that is, when stage is null.
    /// </summary>
    private bool ShouldSerializestage() { return stageSpecified; }
    private void Resetstage() { stageSpecified = false; }

    /// <summary>
    /// The total is written as a varint. A negative total is sign-extended and takes 10 bytes,
    /// while 0 to 127 takes 1 byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"black_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? black_total {
      get { return _black_total; }
      set { _black_total = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool black_totalSpecified {
      get { return black_total != null; }
      set {
        if (value == (black_total == null))
          black_total = value ? this.black_total : default(long?);
      }
    }
    private bool ShouldSerializeblack_total() { return black_totalSpecified; }
    private void Resetblack_total() { black_totalSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"white_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? white_total {
      get { return _white_total; }
      set { _white_total = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool white_totalSpecified {
      get { return white_total != null; }
      set {
        if (value == (white_total == null))
          white_total = value ? this.white_total : default(long?);
      }
    }
    private bool ShouldSerializewhite_total() { return white_totalSpecified; }
    private void Resetwhite_total() { white_totalSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"support_side", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? support_side {
      get { return _support_side; }
      set { _support_side = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool support_sideSpecified {
      get { return support_side != null; }
      set {
        if (value == (support_side == null))
          support_side = value ? this.support_side : default(int?);
      }
    }
    private bool ShouldSerializesupport_side() { return support_sideSpecified; }
    private void Resetsupport_side() { support_sideSpecified = false; }

    /// <summary>
    /// Extensible.GetExtensionObject creates the store in extensionObject only when createIfMissing
    /// is true. With false, an instance that never received unknown tags yields null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
