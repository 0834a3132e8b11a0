/*
 * Carries one protobuf-net message: three required scalars on tags 1 to 3, four optional round
 * numbers on tags 4 to 7, two optional nested messages on tags 8 and 9, and a store for fields
 * this class does not declare. Each optional round is kept as a nullable int, where null means
 * absent. Its Specified property, ShouldSerialize method and Reset method all read or clear that
 * same field, so they cannot disagree. The serializer finds these members by their attributes and
 * names, and the only order needed is to set values before serializing.
 */
namespace proto {
    [global::ProtoBuf.ProtoContract(Name="RVModeGameDataExplainChessbookResponse")]
    [global::System.Serializable]
    public class RVModeGameDataExplainChessbookResponse : global::ProtoBuf.IExtensible {
        private int _room_no;
        private bool _is_opened;
        private bool _is_explain_opened;
        /// <summary>
        /// Null marks the round as not sent; any other value, including 0, is written when
        /// serializing.
        /// </summary>
        private int? _explain_start_round;
        private int? _notexplain_start_round;
        private int? _explain_goto_round;
        private int? _notexplain_goto_round;
        private GameDataSetPieceResponse _set_piece;
        private GameDataReferencePointResponse _reference_point;
        /// <summary>
        /// protobuf-net fills this with any fields whose tags are not declared here, so they
        /// survive being read in and written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Required members are written even when they hold 0 or false. TwosComplement encodes the
        /// value as a plain varint, so a negative room number takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="room_no", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no {
            get {
                return this._room_no;
            }
            set {
                this._room_no = value;
            }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="is_opened", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public bool is_opened {
            get {
                return this._is_opened;
            }
            set {
                this._is_opened = value;
            }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="is_explain_opened", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public bool is_explain_opened {
            get {
                return this._is_explain_opened;
            }
            set {
                this._is_explain_opened = value;
            }
        }

        /// <summary>
        /// Tags do not follow declaration order: this field is tag 5 while the one below is tag 4.
        /// The tag numbers, not the member order, define the wire format and must not change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="explain_start_round", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int? explain_start_round {
            get {
                return this._explain_start_round;
            }
            set {
                this._explain_start_round = value;
            }
        }

        /// <summary>
        /// Hidden from XmlSerializer and property grids; it reports the round's presence as a bool
        /// for code that uses the Specified pattern.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool explain_start_roundSpecified {
            get {
                return this._explain_start_round != null;
            }
            set {
                // Acts only when the request differs from the current state. Setting false on a
                // value of 7 clears it to null. Setting true on a null field assigns the
                // property's own value, which is still null, so a round can only be made present
                // by setting the round itself.
                if (value == (this._explain_start_round == null))
                {
                    this._explain_start_round = value ? this.explain_start_round : (int?)null;
                }
            }
        }

        /// <summary>
        /// protobuf-net calls this by its name to decide whether tag 5 is written, so a null round
        /// is skipped.
        /// </summary>
        private bool ShouldSerializeexplain_start_round()
        {
            return this.explain_start_roundSpecified;
        }

        /// <summary>
        /// Found by its name pattern; it goes through the Specified setter, which always leaves the
        /// field null.
        /// </summary>
        private void Resetexplain_start_round()
        {
            this.explain_start_roundSpecified = false;
        }

        /// <summary>
        /// Tag 4; presence works exactly as for tag 5 above, through the nullable field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="notexplain_start_round", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int? notexplain_start_round {
            get {
                return this._notexplain_start_round;
            }
            set {
                this._notexplain_start_round = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool notexplain_start_roundSpecified {
            get {
                return this._notexplain_start_round != null;
            }
            set {
                if (value == (this._notexplain_start_round == null))
                {
                    this._notexplain_start_round = value ? this.notexplain_start_round : (int?)null;
                }
            }
        }

        private bool ShouldSerializenotexplain_start_round()
        {
            return this.notexplain_start_roundSpecified;
        }

        private void Resetnotexplain_start_round()
        {
            this.notexplain_start_roundSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="explain_goto_round", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int? explain_goto_round {
            get {
                return this._explain_goto_round;
            }
            set {
                this._explain_goto_round = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool explain_goto_roundSpecified {
            get {
                return this._explain_goto_round != null;
            }
            set {
                if (value == (this._explain_goto_round == null))
                {
                    this._explain_goto_round = value ? this.explain_goto_round : (int?)null;
                }
            }
        }

        private bool ShouldSerializeexplain_goto_round()
        {
            return this.explain_goto_roundSpecified;
        }

        private void Resetexplain_goto_round()
        {
            this.explain_goto_roundSpecified = false;
        }

        /// <summary>
        /// Tag 6 has a lower number than tag 7 but comes after it in the file, the same swap as the
        /// start rounds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="notexplain_goto_round", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int? notexplain_goto_round {
            get {
                return this._notexplain_goto_round;
            }
            set {
                this._notexplain_goto_round = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool notexplain_goto_roundSpecified {
            get {
                return this._notexplain_goto_round != null;
            }
            set {
                if (value == (this._notexplain_goto_round == null))
                {
                    this._notexplain_goto_round = value ? this.notexplain_goto_round : (int?)null;
                }
            }
        }

        private bool ShouldSerializenotexplain_goto_round()
        {
            return this.notexplain_goto_roundSpecified;
        }

        private void Resetnotexplain_goto_round()
        {
            this.notexplain_goto_roundSpecified = false;
        }

        /// <summary>
        /// A null nested message matches the declared default and is left out of the output; a
        /// non-null one is written as a length-prefixed sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="set_piece", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameDataSetPieceResponse set_piece {
            get {
                return this._set_piece;
            }
            set {
                this._set_piece = value;
            }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="reference_point", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameDataReferencePointResponse reference_point {
            get {
                return this._reference_point;
            }
            set {
                this._reference_point = value;
            }
        }

        /// <summary>
        /// protobuf-net calls this explicit interface method. The helper creates the extension
        /// store on first use only when createIfMissing is true; otherwise it can return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(
            bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(
                ref this.extensionObject, createIfMissing);
        }
    }

}
