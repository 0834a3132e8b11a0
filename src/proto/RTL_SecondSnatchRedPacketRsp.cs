/*
 * Defines a protobuf-net response carrying required req_uid, red_id, get_money and room_id. These
 * are followed by a repeated RedPacketWaterBill list and optional current_page_index and
 * total_page_count. The list and paging members mirror RTL_RedPacketWaterBillInfo but use field
 * numbers 5–7 instead of 3–5, so the two messages do not share a wire layout. Presence of each
 * paging value is tracked by its nullable field through the Specified properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
	[global::ProtoBuf.ProtoContract(Name = "RTL_SecondSnatchRedPacketRsp")]
	[Serializable]
	public class RTL_SecondSnatchRedPacketRsp : IExtensible
	{
		private long _req_uid;
		private long _red_id;
		private long _get_money;
		/// <summary>
		/// Declared int, unlike the long room_id of the request messages. On the wire it is still a
		/// varint, so this field can only hold values that fit in 32 bits.
		/// </summary>
		private int _room_id;
		private int? _current_page_index;
		private int? _total_page_count;
		private IExtension extensionObject;
		private readonly List<RedPacketWaterBill> _redpacket_packet = new List<RedPacketWaterBill>();
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "req_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long req_uid
		{
			get
			{
				return this._req_uid;
			}
			set
			{
				this._req_uid = value;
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
		/// Required 64-bit value, always written, 0 included.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "get_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long get_money
		{
			get
			{
				return this._get_money;
			}
			set
			{
				this._get_money = value;
			}
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int room_id
		{
			get
			{
				return this._room_id;
			}
			set
			{
				this._room_id = value;
			}
		}
		/// <summary>
		/// Read-only repeated member. Deserialization appends to the list created at construction,
		/// so merging more data into the same instance accumulates entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name = "redpacket_packet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RedPacketWaterBill> redpacket_packet
		{
			get
			{
				return this._redpacket_packet;
			}
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "current_page_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
				// Clears a present page index when set to false; true cannot create a value
				// because it reassigns the current null.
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
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "total_page_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// <summary>
		/// Stores fields this class does not declare, so re-serializing the message keeps them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
