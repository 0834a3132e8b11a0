/*
 * Defines a protobuf-net message that groups optional limits (a min and max total, a timeout in
 * seconds and a hallpackage limit amount) with a list of RedPackageRangePara entries under field
 * 3. Each optional scalar is a nullable paired with a Specified property and ShouldSerialize and
 * Reset methods. A null value is therefore left off the wire, and a missing field reads back as
 * null rather than zero. Unknown fields are kept in the extension object across a round trip.
 */
using System;
using ProtoBuf;
using proto;

using System.Collections.Generic;

namespace proto
{
	[ProtoContract(Name=@"RedPackageFuncPara")]
	[global::System.Serializable]
	public class RedPackageFuncPara : IExtensible
	{
		public RedPackageFuncPara() {}
		
		/// <summary>
		/// Null means field 1 was absent, as distinct from an explicit zero; the same holds for
		/// every nullable field below.
		/// </summary>
		private long? _total_money_min = null;
		[ProtoMember(1, IsRequired = false, Name=@"total_money_min", DataFormat = DataFormat.TwosComplement)]
		public long? total_money_min
		{
			get { return _total_money_min; }
			set { _total_money_min = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool total_money_minSpecified
		{
			get { return _total_money_min != null; }
			set { if (value == (_total_money_min== null)) _total_money_min = value ? this.total_money_min : (long?)null; }
		}
		/// <summary>
		/// protobuf-net finds this method by name and skips field 1 when it returns false;
		/// Resettotal_money_min is the matching hook that clears the value.
		/// </summary>
		private bool ShouldSerializetotal_money_min() { return total_money_minSpecified; }
		private void Resettotal_money_min() { total_money_minSpecified = false; }
		
		private long? _total_money_max = null;
		[ProtoMember(2, IsRequired = false, Name=@"total_money_max", DataFormat = DataFormat.TwosComplement)]
		public long? total_money_max
		{
			get { return _total_money_max; }
			set { _total_money_max = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool total_money_maxSpecified
		{
			get { return _total_money_max != null; }
			set { if (value == (_total_money_max== null)) _total_money_max = value ? this.total_money_max : (long?)null; }
		}
		private bool ShouldSerializetotal_money_max() { return total_money_maxSpecified; }
		private void Resettotal_money_max() { total_money_maxSpecified = false; }
		
		/// <summary>
		/// The list is created once and has no setter, so callers add to it in place and it is
		/// never null. protobuf-net appends decoded items to it, so deserializing into an existing
		/// instance merges with the entries already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RedPackageRangePara> _range_para_ary = new global::System.Collections.Generic.List<RedPackageRangePara>();
		/// <summary>
		/// An empty list writes nothing at all; each item is written as its own length-prefixed
		/// nested message under tag 3.
		/// </summary>
		[ProtoMember(3, Name=@"range_para_ary", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<RedPackageRangePara> range_para_ary
		{
			get { return _range_para_ary; }
		}
		
		/// <summary>
		/// This is a 32-bit value, unlike the 64-bit money fields. An explicitly set 0 is still
		/// sent, because only null suppresses the field.
		/// </summary>
		private int? _timeout_seconds = null;
		[ProtoMember(4, IsRequired = false, Name=@"timeout_seconds", DataFormat = DataFormat.TwosComplement)]
		public int? timeout_seconds
		{
			get { return _timeout_seconds; }
			set { _timeout_seconds = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool timeout_secondsSpecified
		{
			get { return _timeout_seconds != null; }
			set { if (value == (_timeout_seconds== null)) _timeout_seconds = value ? this.timeout_seconds : (int?)null; }
		}
		private bool ShouldSerializetimeout_seconds() { return timeout_secondsSpecified; }
		private void Resettimeout_seconds() { timeout_secondsSpecified = false; }
		
		private long? _hallpackage_currentsite_limitamount = null;
		[ProtoMember(5, IsRequired = false, Name=@"hallpackage_currentsite_limitamount", DataFormat = DataFormat.TwosComplement)]
		public long? hallpackage_currentsite_limitamount
		{
			get { return _hallpackage_currentsite_limitamount; }
			set { _hallpackage_currentsite_limitamount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool hallpackage_currentsite_limitamountSpecified
		{
			get { return _hallpackage_currentsite_limitamount != null; }
			set { if (value == (_hallpackage_currentsite_limitamount== null)) _hallpackage_currentsite_limitamount = value ? this.hallpackage_currentsite_limitamount : (long?)null; }
		}
		private bool ShouldSerializehallpackage_currentsite_limitamount() { return hallpackage_currentsite_limitamountSpecified; }
		private void Resethallpackage_currentsite_limitamount() { hallpackage_currentsite_limitamountSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
