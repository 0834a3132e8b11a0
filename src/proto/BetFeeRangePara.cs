/*
 * Defines a protobuf-net message carrying a min_value/max_value pair, two fee amounts and an
 * optional id, each written under the field number in its ProtoMember attribute. The four longs
 * are written on every serialization, while id is written only when it holds a value. Unknown
 * fields read from the wire are kept in the extension object, so they are written back out on a
 * round trip.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace proto
{
    [ProtoContract(Name = "BetFeeRangePara")]
    [Serializable]
    public class BetFeeRangePara : IExtensible
    {
        public BetFeeRangePara() { }

        private long _min_value;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is zero. TwosComplement
        /// means a plain varint, so a negative value costs ten bytes; the same applies to the other
        /// three longs.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"min_value", DataFormat = DataFormat.TwosComplement)]
        public long min_value
        {
            get { return _min_value; }
            set { _min_value = value; }
        }

        private long _max_value;
        [ProtoMember(2, IsRequired = true, Name = @"max_value", DataFormat = DataFormat.TwosComplement)]
        public long max_value
        {
            get { return _max_value; }
            set { _max_value = value; }
        }

        private long _room_normal_fee;
        [ProtoMember(3, IsRequired = true, Name = @"room_normal_fee", DataFormat = DataFormat.TwosComplement)]
        public long room_normal_fee
        {
            get { return _room_normal_fee; }
            set { _room_normal_fee = value; }
        }

        private long _room_23_fee;
        [ProtoMember(4, IsRequired = true, Name = @"room_23_fee", DataFormat = DataFormat.TwosComplement)]
        public long room_23_fee
        {
            get { return _room_23_fee; }
            set { _room_23_fee = value; }
        }

        private int? _id = null;

        [ProtoMember(5, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int? id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Reports whether id holds a value. Setting it to false clears id, so ShouldSerializeid
        /// returns false and field 5 is left out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? this.id : (int?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
