/*
 * Defines a protobuf-net message with one stage's per-side betting figures: counts, 64-bit totals
 * and double odds for both sides, two lists of FansInfo and two optional keys. The scalar fields
 * are required and always written. The two keys are nullable and written only when set. The lists
 * are read-only references created with the instance, so protobuf-net fills them in place instead
 * of replacing them. Nothing in the class ties a count to its list's length or a total to the
 * fans' bet amounts; each is set independently.
 */
namespace proto {
  [global::ProtoBuf.ProtoContract(Name=@"RoomBetSummary")]
  [global::System.Serializable]
  public class RoomBetSummary : global::ProtoBuf.IExtensible {
    private int _stage;
    private int _blackcount;
    private int _whitecount;
    private long _black_total;
    private long _white_total;
    private double _black_odd;
    private double _white_odd;
    private int? _black_key;
    private int? _white_key;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Created eagerly and readonly, so blackFans and whiteFans are never null, even on an instance
    /// that was never decoded.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FansInfo> _blackFans = new global::System.Collections.Generic.List<FansInfo>();
    private readonly global::System.Collections.Generic.List<FansInfo> _whiteFans = new global::System.Collections.Generic.List<FansInfo>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage {
      get { return _stage; }
      set { _stage = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"blackcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int blackcount {
      get { return _blackcount; }
      set { _blackcount = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"whitecount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int whitecount {
      get { return _whitecount; }
      set { _whitecount = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"black_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long black_total {
      get { return _black_total; }
      set { _black_total = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"white_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long white_total {
      get { return _white_total; }
      set { _white_total = value; }
    }

    /// <summary>
    /// Required, so odds of 0.0 are still written. No check keeps the odds positive or finite.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"black_odd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double black_odd {
      get { return _black_odd; }
      set { _black_odd = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"white_odd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double white_odd {
      get { return _white_odd; }
      set { _white_odd = value; }
    }

    /// <summary>
    /// There is no setter, so protobuf-net adds decoded FansInfo items to this existing list.
    /// Decoding into a fresh instance starts from empty, but merging into a used one appends after
    /// the old entries. Each element is written as its own length-delimited record under tag 8, and
    /// an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"blackFans", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FansInfo> blackFans {
      get { return _blackFans; }
    }

    /// <summary>
    /// Same handling as blackFans but under tag 9. The two lists are separate, and one FansInfo can
    /// be added to both.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"whiteFans", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FansInfo> whiteFans {
      get { return _whiteFans; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"black_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? black_key {
      get { return _black_key; }
      set { _black_key = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool black_keySpecified {
      get { return black_key != null; }
      set {
        // False clears black_key to null. True on a null key changes nothing.
        if (value == (black_key == null))
          black_key = value ? this.black_key : default(int?);
      }
    }
    private bool ShouldSerializeblack_key() { return black_keySpecified; }
    private void Resetblack_key() { black_keySpecified = false; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"white_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? white_key {
      get { return _white_key; }
      set { _white_key = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool white_keySpecified {
      get { return white_key != null; }
      set {
        if (value == (white_key == null))
          white_key = value ? this.white_key : default(int?);
      }
    }
    private bool ShouldSerializewhite_key() { return white_keySpecified; }
    private void Resetwhite_key() { white_keySpecified = false; }

    /// <summary>
    /// Unknown tags at this level go here, while unknown tags inside a FansInfo element go to that
    /// element's own store.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
