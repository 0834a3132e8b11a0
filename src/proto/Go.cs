/*
 * Defines two protobuf-net message contracts: GameRule, with seventeen optional scalar fields, and
 * SetPieceBranch, with two repeated lists and three optional scalars. protobuf-net reads and
 * writes both by the numeric tags in their ProtoMember attributes. Each optional value lives in a
 * nullable backing field where null means absent. Its Specified property and its private
 * ShouldSerialize/Reset pair all read or clear that same field, so the serializer skips absent
 * values. Both types implement IExtensible, keeping wire data the contract does not describe in a
 * lazily created extension object; no member validates values or relates one field to another.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace proto {

  /// <summary>
  /// Every field is optional, so a new instance has all seventeen values null. Serializing it
  /// yields no bytes, because each ShouldSerialize check returns false and no extension object
  /// exists yet.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"GameRule")]
  public class GameRule : pb::IExtensible
  {
    /// <summary>
    /// These nullable fields are the only message state. Null is the absent marker that the
    /// Specified, ShouldSerialize and Reset members all test, so assigning null through a property
    /// has the same effect as calling its Reset.
    /// </summary>
    private long? _player1_id;
    private long? _player2_id;
    private int? _game_type;
    private int? _handicap;
    private int? _komi;
    private int? _player_assign;
    private int? _total_time;
    private int? _countdown_time;
    private int? _countdown_count;
    private bool? _chinese_rule;
    private bool? _allow_retract;
    private bool? _allow_judge_situation;
    private int? _bet_amount;
    private bool? _auto_guess_first;
    private bool? _allow_draw;
    private int? _boardsize;
    private int? _ailevel;
    /// <summary>
    /// Holds fields read from the wire that no ProtoMember here matches. It stays null until
    /// protobuf-net requests it with createIfMissing set to true.
    /// </summary>
    private pb::IExtension extensionObject;

    /// <summary>
    /// TwosComplement writes a plain varint, so an id of 1000 takes two bytes. Any negative id
    /// takes ten bytes, since the sign bits fill the full 64-bit width.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player1_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? player1_id
    {
      get { return _player1_id; }
      set { _player1_id = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this helper flag out of XML output and property grids,
    /// so only the value property itself appears there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool player1_idSpecified
    {
      get { return _player1_id != null; }
      // Only assigning false changes anything: with a value present, false clears it to null.
      // Assigning true while the field is null writes back this.player1_id, which is still null,
      // so the field stays absent. Assigning the current state is a no-op.
      set { if (value == (_player1_id == null)) _player1_id = value ? this.player1_id : (long?)null; }
    }
    /// <summary>
    /// protobuf-net and component-model tools find these private members through reflection by
    /// their ShouldSerialize and Reset prefixes, so the suffix must match the property name
    /// exactly; renaming one side alone breaks the link.
    /// </summary>
    private bool ShouldSerializeplayer1_id() { return player1_idSpecified; }
    private void Resetplayer1_id() { player1_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player2_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? player2_id
    {
      get { return _player2_id; }
      set { _player2_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool player2_idSpecified
    {
      get { return _player2_id != null; }
      set { if (value == (_player2_id == null)) _player2_id = value ? this.player2_id : (long?)null; }
    }
    private bool ShouldSerializeplayer2_id() { return player2_idSpecified; }
    private void Resetplayer2_id() { player2_idSpecified = false; }

    /// <summary>
    /// For int fields, TwosComplement still sign-extends to 64 bits on the wire. A game_type of -1
    /// therefore costs ten bytes, while values from 0 to 127 cost one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? game_type
    {
      get { return _game_type; }
      set { _game_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool game_typeSpecified
    {
      get { return _game_type != null; }
      set { if (value == (_game_type == null)) _game_type = value ? this.game_type : (int?)null; }
    }
    private bool ShouldSerializegame_type() { return game_typeSpecified; }
    private void Resetgame_type() { game_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"handicap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? handicap
    {
      get { return _handicap; }
      set { _handicap = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool handicapSpecified
    {
      get { return _handicap != null; }
      set { if (value == (_handicap == null)) _handicap = value ? this.handicap : (int?)null; }
    }
    private bool ShouldSerializehandicap() { return handicapSpecified; }
    private void Resethandicap() { handicapSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"komi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? komi
    {
      get { return _komi; }
      set { _komi = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool komiSpecified
    {
      get { return _komi != null; }
      set { if (value == (_komi == null)) _komi = value ? this.komi : (int?)null; }
    }
    private bool ShouldSerializekomi() { return komiSpecified; }
    private void Resetkomi() { komiSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"player_assign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? player_assign
    {
      get { return _player_assign; }
      set { _player_assign = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool player_assignSpecified
    {
      get { return _player_assign != null; }
      set { if (value == (_player_assign == null)) _player_assign = value ? this.player_assign : (int?)null; }
    }
    private bool ShouldSerializeplayer_assign() { return player_assignSpecified; }
    private void Resetplayer_assign() { player_assignSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"total_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? total_time
    {
      get { return _total_time; }
      set { _total_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool total_timeSpecified
    {
      get { return _total_time != null; }
      set { if (value == (_total_time == null)) _total_time = value ? this.total_time : (int?)null; }
    }
    private bool ShouldSerializetotal_time() { return total_timeSpecified; }
    private void Resettotal_time() { total_timeSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"countdown_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? countdown_time
    {
      get { return _countdown_time; }
      set { _countdown_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countdown_timeSpecified
    {
      get { return _countdown_time != null; }
      set { if (value == (_countdown_time == null)) _countdown_time = value ? this.countdown_time : (int?)null; }
    }
    private bool ShouldSerializecountdown_time() { return countdown_timeSpecified; }
    private void Resetcountdown_time() { countdown_timeSpecified = false; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"countdown_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? countdown_count
    {
      get { return _countdown_count; }
      set { _countdown_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countdown_countSpecified
    {
      get { return _countdown_count != null; }
      set { if (value == (_countdown_count == null)) _countdown_count = value ? this.countdown_count : (int?)null; }
    }
    private bool ShouldSerializecountdown_count() { return countdown_countSpecified; }
    private void Resetcountdown_count() { countdown_countSpecified = false; }

    /// <summary>
    /// The default format for bool writes a one-byte varint, 0 or 1. false is a real value here,
    /// distinct from null, so chinese_rule = false sets chinese_ruleSpecified and is still
    /// serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"chinese_rule", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? chinese_rule
    {
      get { return _chinese_rule; }
      set { _chinese_rule = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool chinese_ruleSpecified
    {
      get { return _chinese_rule != null; }
      set { if (value == (_chinese_rule == null)) _chinese_rule = value ? this.chinese_rule : (bool?)null; }
    }
    private bool ShouldSerializechinese_rule() { return chinese_ruleSpecified; }
    private void Resetchinese_rule() { chinese_ruleSpecified = false; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"allow_retract", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? allow_retract
    {
      get { return _allow_retract; }
      set { _allow_retract = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allow_retractSpecified
    {
      get { return _allow_retract != null; }
      set { if (value == (_allow_retract == null)) _allow_retract = value ? this.allow_retract : (bool?)null; }
    }
    private bool ShouldSerializeallow_retract() { return allow_retractSpecified; }
    private void Resetallow_retract() { allow_retractSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"allow_judge_situation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? allow_judge_situation
    {
      get { return _allow_judge_situation; }
      set { _allow_judge_situation = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allow_judge_situationSpecified
    {
      get { return _allow_judge_situation != null; }
      set { if (value == (_allow_judge_situation == null)) _allow_judge_situation = value ? this.allow_judge_situation : (bool?)null; }
    }
    private bool ShouldSerializeallow_judge_situation() { return allow_judge_situationSpecified; }
    private void Resetallow_judge_situation() { allow_judge_situationSpecified = false; }

    /// <summary>
    /// No range check exists. A zero or negative bet_amount is stored and serialized like any other
    /// int, and only null keeps it off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"bet_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? bet_amount
    {
      get { return _bet_amount; }
      set { _bet_amount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bet_amountSpecified
    {
      get { return _bet_amount != null; }
      set { if (value == (_bet_amount == null)) _bet_amount = value ? this.bet_amount : (int?)null; }
    }
    private bool ShouldSerializebet_amount() { return bet_amountSpecified; }
    private void Resetbet_amount() { bet_amountSpecified = false; }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"auto_guess_first", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? auto_guess_first
    {
      get { return _auto_guess_first; }
      set { _auto_guess_first = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool auto_guess_firstSpecified
    {
      get { return _auto_guess_first != null; }
      set { if (value == (_auto_guess_first == null)) _auto_guess_first = value ? this.auto_guess_first : (bool?)null; }
    }
    private bool ShouldSerializeauto_guess_first() { return auto_guess_firstSpecified; }
    private void Resetauto_guess_first() { auto_guess_firstSpecified = false; }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"allow_draw", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? allow_draw
    {
      get { return _allow_draw; }
      set { _allow_draw = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allow_drawSpecified
    {
      get { return _allow_draw != null; }
      set { if (value == (_allow_draw == null)) _allow_draw = value ? this.allow_draw : (bool?)null; }
    }
    private bool ShouldSerializeallow_draw() { return allow_drawSpecified; }
    private void Resetallow_draw() { allow_drawSpecified = false; }

    /// <summary>
    /// boardsize is stored without bounds. 0 and null differ: 0 makes boardsizeSpecified true and
    /// is written as a one-byte varint, while null writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"boardsize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? boardsize
    {
      get { return _boardsize; }
      set { _boardsize = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool boardsizeSpecified
    {
      get { return _boardsize != null; }
      set { if (value == (_boardsize == null)) _boardsize = value ? this.boardsize : (int?)null; }
    }
    private bool ShouldSerializeboardsize() { return boardsizeSpecified; }
    private void Resetboardsize() { boardsizeSpecified = false; }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"ailevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? ailevel
    {
      get { return _ailevel; }
      set { _ailevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ailevelSpecified
    {
      get { return _ailevel != null; }
      // Same rule as the other Specified setters. After ailevel = 5, assigning ailevelSpecified =
      // false leaves ailevel null, and a later ailevelSpecified = true keeps it null.
      set { if (value == (_ailevel == null)) _ailevel = value ? this.ailevel : (int?)null; }
    }
    private bool ShouldSerializeailevel() { return ailevelSpecified; }
    private void Resetailevel() { ailevelSpecified = false; }

    /// <summary>
    /// Explicit interface implementation, so it is reachable only through IExtensible. Passing
    /// extensionObject by ref lets the library create the object and store it in this instance the
    /// first time it is needed.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mixes repeated and optional members. The two lists always exist and change only through the
  /// List instances their getters return, while the three scalars follow the same null-means-absent
  /// pattern as GameRule.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"SetPieceBranch")]
  public class SetPieceBranch : pb::IExtensible
  {
    /// <summary>
    /// Readonly and initialized here, so set_piece is never null. With no setter, deserialization
    /// can only add to this same list, so reading into an already filled instance appends to the
    /// old entries.
    /// </summary>
    private readonly scg::List<int> _set_piece = new scg::List<int>();
    private int? _next_stone;
    private int? _start_round;
    private string _desc;
    private readonly scg::List<string> _comment = new scg::List<string>();
    private pb::IExtension extensionObject;

    /// <summary>
    /// Without IsPacked, each element is written with its own tag and varint, so a list holding 3
    /// and 7 produces two tag-1 entries. An empty list writes nothing and reads back as empty, not
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"set_piece", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> set_piece
    {
      get { return _set_piece; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"next_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? next_stone
    {
      get { return _next_stone; }
      set { _next_stone = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool next_stoneSpecified
    {
      get { return _next_stone != null; }
      set { if (value == (_next_stone == null)) _next_stone = value ? this.next_stone : (int?)null; }
    }
    private bool ShouldSerializenext_stone() { return next_stoneSpecified; }
    private void Resetnext_stone() { next_stoneSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? start_round
    {
      get { return _start_round; }
      set { _start_round = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_roundSpecified
    {
      get { return _start_round != null; }
      set { if (value == (_start_round == null)) _start_round = value ? this.start_round : (int?)null; }
    }
    private bool ShouldSerializestart_round() { return start_roundSpecified; }
    private void Resetstart_round() { start_roundSpecified = false; }

    /// <summary>
    /// Unlike the value-type fields, desc is a reference type with no Nullable wrapper. Any
    /// non-null string counts as present and is written as a length-prefixed UTF-8 field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descSpecified
    {
      get { return _desc != null; }
      // The cast to string gives both branches of the conditional the same type. As with the other
      // fields, assigning false clears desc, and assigning true cannot restore a cleared value.
      set { if (value == (_desc == null)) _desc = value ? this.desc : (string)null; }
    }
    private bool ShouldSerializedesc() { return descSpecified; }
    private void Resetdesc() { descSpecified = false; }

    /// <summary>
    /// Each string is written as its own tag-5 entry in list order, and reading adds them back in
    /// that order. Positions in this list therefore survive a round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<string> comment
    {
      get { return _comment; }
    }

    /// <summary>
    /// Same lazy extension storage as in GameRule, kept separately for each instance in this
    /// class's own extensionObject field.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612
#endregion
