/*
 * Defines a protobuf-net message that pairs two required ids (red_uid, red_id) with a repeated
 * list of RedPacketWaterBill entries. It also has two optional paging numbers, current_page_index
 * and total_page_count. The list is created with the object and exposed without a setter, so
 * callers and the deserializer add entries to the same instance. The paging values use the
 * nullable Specified/ShouldSerialize pattern, so they are sent only when set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
	[global::ProtoBuf.ProtoContract(Name = "RTL_RedPacketWaterBillInfo")]
	[Serializable]
	public class RTL_RedPacketWaterBillInfo : IExtensible
	{
		private long _red_uid;
		private long _red_id;
		private int? _current_page_index;
		private int? _total_page_count;
		private IExtension extensionObject;
		/// <summary>
		/// Never null: it is readonly and initialised inline, so a message with no entries yields
		/// an empty list.
		/// </summary>
		private readonly List<RedPacketWaterBill> _redpacket_packet = new List<RedPacketWaterBill>();
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "red_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long red_uid
		{
			get
			{
				return this._red_uid;
			}
			set
			{
				this._red_uid = value;
			}
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "red_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long red_id
		{
			get
			{
				return this._red_id;
			}
			set
			{
				this._red_id = value;
			}
		}
		/// <summary>
		/// Repeated field 3 with no setter. protobuf-net appends decoded items to this existing
		/// list, and each entry is written as its own nested message in list order. An empty list
		/// writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = "redpacket_packet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RedPacketWaterBill> redpacket_packet
		{
			get
			{
				return this._redpacket_packet;
			}
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "current_page_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? current_page_index
		{
			get
			{
				return this._current_page_index;
			}
			set
			{
				this._current_page_index = value;
			}
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool current_page_indexSpecified
		{
			get
			{
				return this._current_page_index.HasValue;
			}
			set
			{
				// Only the false direction has an effect. A set index such as 2 is cleared to
				// null, while true on an unset index leaves it null.
				if (value == !this._current_page_index.HasValue)
				{
					this._current_page_index = (value ? this.current_page_index : default(int?));
				}
			}
		}
		private bool ShouldSerializecurrent_page_index()
		{
			return this.current_page_indexSpecified;
		}
		private void Resetcurrent_page_index()
		{
			this.current_page_indexSpecified = false;
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "total_page_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? total_page_count
		{
			get
			{
				return this._total_page_count;
			}
			set
			{
				this._total_page_count = value;
			}
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool total_page_countSpecified
		{
			get
			{
				return this._total_page_count.HasValue;
			}
			set
			{
				if (value == !this._total_page_count.HasValue)
				{
					this._total_page_count = (value ? this.total_page_count : default(int?));
				}
			}
		}
		private bool ShouldSerializetotal_page_count()
		{
			return this.total_page_countSpecified;
		}
		private void Resettotal_page_count()
		{
			this.total_page_countSpecified = false;
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
