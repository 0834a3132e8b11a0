/*
 * Defines a protobuf-net message for one entry of RedPackageFuncPara.range_para_ary: a min/max
 * money pair, a min/max count pair and two boolean flags tied to the money bounds. Every field is
 * required and non-nullable, so all six are written even at zero or false, and a decoded entry
 * never holds nulls.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace proto
{
    [ProtoContract(Name = @"RedPackageRangePara")]
    [global::System.Serializable]
    public class RedPackageRangePara : IExtensible
    {
        public RedPackageRangePara() { }

        private long _min_money;
        [ProtoMember(1, IsRequired = true, Name = @"min_money", DataFormat = DataFormat.TwosComplement)]
        public long min_money
        {
            get { return _min_money; }
            set { _min_money = value; }
        }

        private long _max_money;
        [ProtoMember(2, IsRequired = true, Name = @"max_money", DataFormat = DataFormat.TwosComplement)]
        public long max_money
        {
            get { return _max_money; }
            set { _max_money = value; }
        }

        /// <summary>
        /// The counts are 32-bit while the money bounds are 64-bit. Both use plain varints, so a
        /// negative value encodes in ten bytes.
        /// </summary>
        private int _min_count;
        [ProtoMember(3, IsRequired = true, Name = @"min_count", DataFormat = DataFormat.TwosComplement)]
        public int min_count
        {
            get { return _min_count; }
            set { _min_count = value; }
        }

        private int _max_count;
        [ProtoMember(4, IsRequired = true, Name = @"max_count", DataFormat = DataFormat.TwosComplement)]
        public int max_count
        {
            get { return _max_count; }
            set { _max_count = value; }
        }

        private bool _is_min_money_contain;
        /// <summary>
        /// With the default format, the bool is sent as a varint of 0 or 1.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"is_min_money_contain", DataFormat = DataFormat.Default)]
        public bool is_min_money_contain
        {
            get { return _is_min_money_contain; }
            set { _is_min_money_contain = value; }
        }

        private bool _is_max_money_contain;
        [ProtoMember(6, IsRequired = true, Name = @"is_max_money_contain", DataFormat = DataFormat.Default)]
        public bool is_max_money_contain
        {
            get { return _is_max_money_contain; }
            set { _is_max_money_contain = value; }
        }

        /// <summary>
        /// Holds fields this class does not declare. Extensible.GetExtensionObject creates it
        /// lazily, only when createIfMissing is true.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
