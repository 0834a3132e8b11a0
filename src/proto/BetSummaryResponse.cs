/*
 * Defines a protobuf-net reply that summarizes betting state: a required error code plus up to
 * twelve optional numbers covering a user, a room, two tax values, the current and maximum stage,
 * per-side stage totals, the caller's per-side bet counts and two key values. Every optional value
 * is a nullable, and null means its tag is neither written nor, after decoding, received. Tags run
 * 1 to 11 and then jump to 15 and 16. A peer that sends 12 to 14 has those fields stored as
 * unknown data in extensionObject instead of being lost. Reading any optional field therefore
 * needs a null check or its ...Specified flag first.
 */
namespace proto {
  [global::ProtoBuf.ProtoContract(Name=@"BetSummaryResponse")]
  [global::System.Serializable]
  public class BetSummaryResponse : global::ProtoBuf.IExtensible {
    private int _error_code;
    private long? _uid;
    private int? _room_no;
    private int? _company_tax;
    private int? _winner_tax;
    private int? _curr_stage;
    private long? _stage_black_total;
    private long? _stage_white_total;
    private int? _max_stage;
    private int? _mybet_black_count;
    private int? _mybet_white_count;
    private int? _black_key;
    private int? _white_key;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Written even when 0 because of IsRequired, so a reader always finds tag 1 even when no other
    /// field is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error_code {
      get { return _error_code; }
      set { _error_code = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? uid {
      get { return _uid; }
      set { _uid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uidSpecified {
      get { return uid != null; }
      set {
        // Only a change of state does anything. False on a present uid stores null, and true on a
        // null uid stores null again, so presence is gained only by assigning uid.
        if (value == (uid == null))
          uid = value ? this.uid : default(long?);
      }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention. False means tag 2 is left out of the output
    /// entirely, not written as 0.
    /// </summary>
    private bool ShouldSerializeuid() { return uidSpecified; }
    /// <summary>
    /// Reset clears uid to null through uidSpecified. Afterwards ShouldSerializeuid returns false.
    /// </summary>
    private void Resetuid() { uidSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? room_no {
      get { return _room_no; }
      set { _room_no = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool room_noSpecified {
      get { return room_no != null; }
      set {
        if (value == (room_no == null))
          room_no = value ? this.room_no : default(int?);
      }
    }
    private bool ShouldSerializeroom_no() { return room_noSpecified; }
    private void Resetroom_no() { room_noSpecified = false; }

    /// <summary>
    /// Varint encoding: a tax of 0 to 127 takes one byte, while a negative int is sign-extended to
    /// 64 bits and takes 10 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"company_tax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? company_tax {
      get { return _company_tax; }
      set { _company_tax = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool company_taxSpecified {
      get { return company_tax != null; }
      set {
        if (value == (company_tax == null))
          company_tax = value ? this.company_tax : default(int?);
      }
    }
    private bool ShouldSerializecompany_tax() { return company_taxSpecified; }
    private void Resetcompany_tax() { company_taxSpecified = false; }

    /// <summary>
    /// Independent of company_tax. Nothing here requires that both are present together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"winner_tax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? winner_tax {
      get { return _winner_tax; }
      set { _winner_tax = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool winner_taxSpecified {
      get { return winner_tax != null; }
      set {
        if (value == (winner_tax == null))
          winner_tax = value ? this.winner_tax : default(int?);
      }
    }
    private bool ShouldSerializewinner_tax() { return winner_taxSpecified; }
    private void Resetwinner_tax() { winner_taxSpecified = false; }

    /// <summary>
    /// Nothing in this class relates curr_stage to max_stage; either may be present without the
    /// other, and no range is enforced.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"curr_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? curr_stage {
      get { return _curr_stage; }
      set { _curr_stage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool curr_stageSpecified {
      get { return curr_stage != null; }
      set {
        if (value == (curr_stage == null))
          curr_stage = value ? this.curr_stage : default(int?);
      }
    }
    private bool ShouldSerializecurr_stage() { return curr_stageSpecified; }
    private void Resetcurr_stage() { curr_stageSpecified = false; }

    /// <summary>
    /// The 64-bit totals use the same varint scheme. Large or negative sums can take up to 10 bytes
    /// each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stage_black_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? stage_black_total {
      get { return _stage_black_total; }
      set { _stage_black_total = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stage_black_totalSpecified {
      get { return stage_black_total != null; }
      set {
        if (value == (stage_black_total == null))
          stage_black_total = value ? this.stage_black_total : default(long?);
      }
    }
    private bool ShouldSerializestage_black_total() { return stage_black_totalSpecified; }
    private void Resetstage_black_total() { stage_black_totalSpecified = false; }

    /// <summary>
    /// Paired with stage_black_total, but each side has its own presence flag. A reply can carry
    /// one side's total and leave out the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"stage_white_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? stage_white_total {
      get { return _stage_white_total; }
      set { _stage_white_total = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stage_white_totalSpecified {
      get { return stage_white_total != null; }
      set {
        if (value == (stage_white_total == null))
          stage_white_total = value ? this.stage_white_total : default(long?);
      }
    }
    private bool ShouldSerializestage_white_total() { return stage_white_totalSpecified; }
    private void Resetstage_white_total() { stage_white_totalSpecified = false; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"max_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? max_stage {
      get { return _max_stage; }
      set { _max_stage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_stageSpecified {
      get { return max_stage != null; }
      set {
        if (value == (max_stage == null))
          max_stage = value ? this.max_stage : default(int?);
      }
    }
    private bool ShouldSerializemax_stage() { return max_stageSpecified; }
    private void Resetmax_stage() { max_stageSpecified = false; }

    /// <summary>
    /// Bet counts are plain ints. A count left null is absent, which a reader can tell apart from
    /// an explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mybet_black_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? mybet_black_count {
      get { return _mybet_black_count; }
      set { _mybet_black_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool mybet_black_countSpecified {
      get { return mybet_black_count != null; }
      set {
        if (value == (mybet_black_count == null))
          mybet_black_count = value ? this.mybet_black_count : default(int?);
      }
    }
    private bool ShouldSerializemybet_black_count() { return mybet_black_countSpecified; }
    private void Resetmybet_black_count() { mybet_black_countSpecified = false; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mybet_white_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? mybet_white_count {
      get { return _mybet_white_count; }
      set { _mybet_white_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool mybet_white_countSpecified {
      get { return mybet_white_count != null; }
      set {
        if (value == (mybet_white_count == null))
          mybet_white_count = value ? this.mybet_white_count : default(int?);
      }
    }
    private bool ShouldSerializemybet_white_count() { return mybet_white_countSpecified; }
    private void Resetmybet_white_count() { mybet_white_countSpecified = false; }

    /// <summary>
    /// Tag 15 is the last one whose key fits in one byte: 15&lt;&lt;3|0 = 120, which is below 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"black_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? black_key {
      get { return _black_key; }
      set { _black_key = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool black_keySpecified {
      get { return black_key != null; }
      set {
        if (value == (black_key == null))
          black_key = value ? this.black_key : default(int?);
      }
    }
    private bool ShouldSerializeblack_key() { return black_keySpecified; }
    private void Resetblack_key() { black_keySpecified = false; }

    /// <summary>
    /// Tag 16 needs a two-byte key: 16&lt;&lt;3|0 = 128 encodes as the varint bytes 80 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"white_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Holds the unknown tags, for example 12 to 14, that protobuf-net met while decoding. The
    /// store is created lazily only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
