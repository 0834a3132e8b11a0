/*
 * Defines a protobuf-net message describing one entry in a list of fans: a user id, a nickname and
 * a bet amount, all required, plus two optional ints. The required members are plain fields, so
 * they always hold a value and are always written. The two optional ones are nullables whose null
 * suppresses their tag through ShouldSerialize... and clears their ...Specified flag. Instances
 * appear as list elements inside RoomBetSummary.
 */
namespace proto {
  [global::ProtoBuf.ProtoContract(Name=@"FansInfo")]
  [global::System.Serializable]
  public class FansInfo : global::ProtoBuf.IExtensible {
    private long _uid;
    private string _nickname;
    private long _betMoney;
    private int? _money_key;
    private int? _client_type;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required, so it is written even when 0; the key byte for tag 1 as a varint is 08.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// DataFormat.Default for a string means a length-delimited field holding the UTF-8 bytes of
    /// the text.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname {
      get { return _nickname; }
      set { _nickname = value; }
    }

    /// <summary>
    /// Required, so a betMoney of 0 is still written. A negative amount takes 10 bytes as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"betMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long betMoney {
      get { return _betMoney; }
      set { _betMoney = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"money_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? money_key {
      get { return _money_key; }
      set { _money_key = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool money_keySpecified {
      get { return money_key != null; }
      set {
        // False clears money_key to null. True leaves a null money_key null, so presence comes
        // only from assigning the property.
        if (value == (money_key == null))
          money_key = value ? this.money_key : default(int?);
      }
    }
    private bool ShouldSerializemoney_key() { return money_keySpecified; }
    private void Resetmoney_key() { money_keySpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"client_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? client_type {
      get { return _client_type; }
      set { _client_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_typeSpecified {
      get { return client_type != null; }
      set {
        if (value == (client_type == null))
          client_type = value ? this.client_type : default(int?);
      }
    }
    private bool ShouldSerializeclient_type() { return client_typeSpecified; }
    private void Resetclient_type() { client_typeSpecified = false; }

    /// <summary>
    /// Unknown tags decoded into a FansInfo element stay with that element's own extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
