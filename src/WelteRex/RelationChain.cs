/*
 * Defines protobuf-net message contracts for a relation-chain fetch: a request with optional
 * paging, type, game and string fields, and a response with result, uid, game_id, a repeated
 * relation_chain list, reserve and friend_num. Each optional member is a nullable backing field
 * paired with an XSpecified flag that is true only when the field is non-null. protobuf-net
 * consults ShouldSerializeX, which returns that flag, so unset members are left off the wire while
 * explicit zeros are still written. Fields the decoder does not recognise are kept in
 * extensionObject through IExtensible, so a decode and re-encode keeps them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
namespace WelteRex
{
	/// <summary>
	/// Request message. Every member is declared IsRequired=false, so a freshly constructed
	/// instance with nothing set and no extension data encodes to zero bytes.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="FetchRelationChainRequest")]
	public class FetchRelationChainRequest : IExtensible
	{
		/// <summary>
		/// Nullable backing fields let null mean "not set". A value of 0 is still written because
		/// only null is skipped.
		/// </summary>
		private uint? _uid;
		private int? _start_index;
		private int? _fetch_num;
		private int? _fetch_type;
		private int? _account_type;
		private int? _client_type;
		private int? _game_id;
		private string _open_id;
		private string _access_token;
		private string _skey;
		private string _reserve;
		private uint? _gameuin;
		/// <summary>
		/// Holds fields the decoder did not recognise so they can be written back on re-encode. It
		/// stays null until protobuf-net asks for it with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// TwosComplement writes a plain varint. Example: uid 300 becomes tag 0x08 followed by 0xAC
		/// 0x02, three bytes in all.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="uid", DataFormat=DataFormat.TwosComplement)]
		public uint? uid
		{
			get
			{
				return this._uid;
			}
			set
			{
				this._uid = value;
			}
		}
		
		/// <summary>
		/// Reports whether uid is set. XmlIgnore keeps this flag out of XML output, and
		/// Browsable(false) hides it from property grids.
		/// </summary>
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get
			{
				bool specified;
				// The outer HasValue test already decides the answer. The inner copy rechecks the
				// same value, so the result always equals _uid.HasValue.
				if (this._uid.HasValue)
				{
					uint? current = this._uid;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				// The assignment runs only when the flag is true and the field is null, or the
				// flag is false and the field holds a value. Trace: with _uid = 5, setting false
				// makes it null. With _uid null, setting true reads uid back, which is null, so
				// the field stays null. Assigning uid directly is the only way to give it a value.
				if (value == (this._uid == null))
				{
					this._uid = (value ? this.uid : default(uint?));
				}
			}
		}
		
		/// <summary>
		/// protobuf-net finds ShouldSerialize&lt;member&gt; by name, so renaming the property or
		/// this method changes whether an unset uid is skipped.
		/// </summary>
		private bool ShouldSerializeuid()
		{
			return this.uidSpecified;
		}
		
		/// <summary>
		/// Reset&lt;member&gt; is the matching name convention used by designers and property
		/// grids. It clears uid through the Specified setter, which turns a held value into null.
		/// </summary>
		private void Resetuid()
		{
			this.uidSpecified = false;
		}
		/// <summary>
		/// TwosComplement is not zigzag. A negative value such as -1 is sign-extended to 64 bits
		/// and costs ten varint bytes, while 0 through 127 cost one.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="start_index", DataFormat=DataFormat.TwosComplement)]
		public int? start_index
		{
			get
			{
				return this._start_index;
			}
			set
			{
				this._start_index = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool start_indexSpecified
		{
			get
			{
				bool specified;
				if (this._start_index.HasValue)
				{
					int? current = this._start_index;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				if (value == (this._start_index == null))
				{
					this._start_index = (value ? this.start_index : default(int?));
				}
			}
		}
		
		private bool ShouldSerializestart_index()
		{
			return this.start_indexSpecified;
		}
		
		private void Resetstart_index()
		{
			this.start_indexSpecified = false;
		}
		/// <summary>
		/// The same nullable, Specified and ShouldSerialize pattern repeats for every scalar
		/// member, each under its own field number.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="fetch_num", DataFormat=DataFormat.TwosComplement)]
		public int? fetch_num
		{
			get
			{
				return this._fetch_num;
			}
			set
			{
				this._fetch_num = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fetch_numSpecified
		{
			get
			{
				bool specified;
				if (this._fetch_num.HasValue)
				{
					int? current = this._fetch_num;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				if (value == (this._fetch_num == null))
				{
					this._fetch_num = (value ? this.fetch_num : default(int?));
				}
			}
		}
		
		private bool ShouldSerializefetch_num()
		{
			return this.fetch_numSpecified;
		}
		
		private void Resetfetch_num()
		{
			this.fetch_numSpecified = false;
		}
		[ProtoMember(4, IsRequired=false, Name="fetch_type", DataFormat=DataFormat.TwosComplement)]
		public int? fetch_type
		{
			get
			{
				return this._fetch_type;
			}
			set
			{
				this._fetch_type = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fetch_typeSpecified
		{
			get
			{
				bool specified;
				if (this._fetch_type.HasValue)
				{
					int? current = this._fetch_type;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				if (value == (this._fetch_type == null))
				{
					this._fetch_type = (value ? this.fetch_type : default(int?));
				}
			}
		}
		
		private bool ShouldSerializefetch_type()
		{
			return this.fetch_typeSpecified;
		}
		
		private void Resetfetch_type()
		{
			this.fetch_typeSpecified = false;
		}
		[ProtoMember(5, IsRequired=false, Name="account_type", DataFormat=DataFormat.TwosComplement)]
		public int? account_type
		{
			get
			{
				return this._account_type;
			}
			set
			{
				this._account_type = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool account_typeSpecified
		{
			get
			{
				bool specified;
				if (this._account_type.HasValue)
				{
					int? current = this._account_type;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				if (value == (this._account_type == null))
				{
					this._account_type = (value ? this.account_type : default(int?));
				}
			}
		}
		
		private bool ShouldSerializeaccount_type()
		{
			return this.account_typeSpecified;
		}
		
		private void Resetaccount_type()
		{
			this.account_typeSpecified = false;
		}
		[ProtoMember(6, IsRequired=false, Name="client_type", DataFormat=DataFormat.TwosComplement)]
		public int? client_type
		{
			get
			{
				return this._client_type;
			}
			set
			{
				this._client_type = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool client_typeSpecified
		{
			get
			{
				bool specified;
				if (this._client_type.HasValue)
				{
					int? current = this._client_type;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				if (value == (this._client_type == null))
				{
					this._client_type = (value ? this.client_type : default(int?));
				}
			}
		}
		
		private bool ShouldSerializeclient_type()
		{
			return this.client_typeSpecified;
		}
		
		private void Resetclient_type()
		{
			this.client_typeSpecified = false;
		}
		[ProtoMember(7, IsRequired=false, Name="game_id", DataFormat=DataFormat.TwosComplement)]
		public int? game_id
		{
			get
			{
				return this._game_id;
			}
			set
			{
				this._game_id = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool game_idSpecified
		{
			get
			{
				bool specified;
				if (this._game_id.HasValue)
				{
					int? current = this._game_id;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				if (value == (this._game_id == null))
				{
					this._game_id = (value ? this.game_id : default(int?));
				}
			}
		}
		
		private bool ShouldSerializegame_id()
		{
			return this.game_idSpecified;
		}
		
		private void Resetgame_id()
		{
			this.game_idSpecified = false;
		}
		/// <summary>
		/// Strings are length-delimited UTF-8. Only null counts as unset, so a non-null string is
		/// written even when it has no characters.
		/// </summary>
		[ProtoMember(8, IsRequired=false, Name="open_id", DataFormat=DataFormat.Default)]
		public string open_id
		{
			get
			{
				return this._open_id;
			}
			set
			{
				this._open_id = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool open_idSpecified
		{
			get
			{
				bool result;
				// The outer null test already decides the result. The inner copy repeats it, so
				// this is simply _open_id != null.
				if (this._open_id != null)
				{
					string current = this._open_id;
					result = (current != null);
				}
				else
				{
					result = false;
				}
				return result;
			}
			set
			{
				// Setting false clears a non-null string to null. Setting true while it is null
				// leaves it null, because the value read back is null.
				if (value == (this._open_id == null))
				{
					this._open_id = (value ? this.open_id : null);
				}
			}
		}
		
		private bool ShouldSerializeopen_id()
		{
			return this.open_idSpecified;
		}
		
		private void Resetopen_id()
		{
			this.open_idSpecified = false;
		}
		[ProtoMember(9, IsRequired=false, Name="access_token", DataFormat=DataFormat.Default)]
		public string access_token
		{
			get
			{
				return this._access_token;
			}
			set
			{
				this._access_token = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool access_tokenSpecified
		{
			get
			{
				bool result;
				if (this._access_token != null)
				{
					string current = this._access_token;
					result = (current != null);
				}
				else
				{
					result = false;
				}
				return result;
			}
			set
			{
				if (value == (this._access_token == null))
				{
					this._access_token = (value ? this.access_token : null);
				}
			}
		}
		
		private bool ShouldSerializeaccess_token()
		{
			return this.access_tokenSpecified;
		}
		
		private void Resetaccess_token()
		{
			this.access_tokenSpecified = false;
		}
		[ProtoMember(10, IsRequired=false, Name="skey", DataFormat=DataFormat.Default)]
		public string skey
		{
			get
			{
				return this._skey;
			}
			set
			{
				this._skey = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skeySpecified
		{
			get
			{
				bool result;
				if (this._skey != null)
				{
					string current = this._skey;
					result = (current != null);
				}
				else
				{
					result = false;
				}
				return result;
			}
			set
			{
				if (value == (this._skey == null))
				{
					this._skey = (value ? this.skey : null);
				}
			}
		}
		
		private bool ShouldSerializeskey()
		{
			return this.skeySpecified;
		}
		
		private void Resetskey()
		{
			this.skeySpecified = false;
		}
		[ProtoMember(11, IsRequired=false, Name="reserve", DataFormat=DataFormat.Default)]
		public string reserve
		{
			get
			{
				return this._reserve;
			}
			set
			{
				this._reserve = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reserveSpecified
		{
			get
			{
				bool result;
				if (this._reserve != null)
				{
					string current = this._reserve;
					result = (current != null);
				}
				else
				{
					result = false;
				}
				return result;
			}
			set
			{
				if (value == (this._reserve == null))
				{
					this._reserve = (value ? this.reserve : null);
				}
			}
		}
		
		private bool ShouldSerializereserve()
		{
			return this.reserveSpecified;
		}
		
		private void Resetreserve()
		{
			this.reserveSpecified = false;
		}
		/// <summary>
		/// Field 12 still fits a one-byte tag: (12 &lt;&lt; 3) | 0 = 96. Numbers from 16 upward
		/// would need two tag bytes.
		/// </summary>
		[ProtoMember(12, IsRequired=false, Name="gameuin", DataFormat=DataFormat.TwosComplement)]
		public uint? gameuin
		{
			get
			{
				return this._gameuin;
			}
			set
			{
				this._gameuin = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool gameuinSpecified
		{
			get
			{
				bool specified;
				if (this._gameuin.HasValue)
				{
					uint? current = this._gameuin;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				if (value == (this._gameuin == null))
				{
					this._gameuin = (value ? this.gameuin : default(uint?));
				}
			}
		}
		
		private bool ShouldSerializegameuin()
		{
			return this.gameuinSpecified;
		}
		
		private void Resetgameuin()
		{
			this.gameuinSpecified = false;
		}
		/// <summary>
		/// Explicit IExtensible implementation that protobuf-net calls to store or fetch unknown
		/// fields. The helper allocates extensionObject only when createIfMissing is true, and
		/// otherwise it can hand back null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
namespace WelteRex
{
	/// <summary>
	/// Response message. Its scalar and string members follow the same optional pattern as the
	/// request, but relation_chain is a repeated member that is never null.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="FetchRelationChainResponse")]
	public class FetchRelationChainResponse : IExtensible
	{
		/// <summary>
		/// A null result means the sender omitted the field, which is distinct from an explicit 0
		/// that would be written and read back as 0.
		/// </summary>
		private uint? _result;
		private uint? _uid;
		private int? _game_id;
		private string _reserve;
		private int? _friend_num;
		private IExtension extensionObject;
		/// <summary>
		/// Field numbers are scoped per message. Response field 1 is result, and it has no wire
		/// relation to request field 1, which is uid.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
		public uint? result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool resultSpecified
		{
			get
			{
				bool specified;
				if (this._result.HasValue)
				{
					uint? current = this._result;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				// Same setter rule as the request: setting false clears a held result, and setting
				// true on a null result leaves it null.
				if (value == (this._result == null))
				{
					this._result = (value ? this.result : default(uint?));
				}
			}
		}
		
		private bool ShouldSerializeresult()
		{
			return this.resultSpecified;
		}
		
		private void Resetresult()
		{
			this.resultSpecified = false;
		}
		[ProtoMember(2, IsRequired=false, Name="uid", DataFormat=DataFormat.TwosComplement)]
		public uint? uid
		{
			get
			{
				return this._uid;
			}
			set
			{
				this._uid = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get
			{
				bool specified;
				if (this._uid.HasValue)
				{
					uint? current = this._uid;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				if (value == (this._uid == null))
				{
					this._uid = (value ? this.uid : default(uint?));
				}
			}
		}
		
		private bool ShouldSerializeuid()
		{
			return this.uidSpecified;
		}
		
		private void Resetuid()
		{
			this.uidSpecified = false;
		}
		[ProtoMember(3, IsRequired=false, Name="game_id", DataFormat=DataFormat.TwosComplement)]
		public int? game_id
		{
			get
			{
				return this._game_id;
			}
			set
			{
				this._game_id = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool game_idSpecified
		{
			get
			{
				bool specified;
				if (this._game_id.HasValue)
				{
					int? current = this._game_id;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				if (value == (this._game_id == null))
				{
					this._game_id = (value ? this.game_id : default(int?));
				}
			}
		}
		
		private bool ShouldSerializegame_id()
		{
			return this.game_idSpecified;
		}
		
		private void Resetgame_id()
		{
			this.game_idSpecified = false;
		}
		/// <summary>
		/// Readonly and created up front, so the getter never returns null. Decoding adds each
		/// received entry to this same list, and callers fill it with Add because there is no
		/// setter.
		/// </summary>
		private readonly List<PlayerInfo> _relation_chain = new List<PlayerInfo>();
		/// <summary>
		/// This member has no IsRequired flag and no Specified pair. An empty list writes nothing,
		/// and each element is written as its own length-delimited entry with tag byte (4 &lt;&lt;
		/// 3) | 2 = 0x22.
		/// </summary>
		[ProtoMember(4, Name="relation_chain", DataFormat=DataFormat.Default)]
		public List<PlayerInfo> relation_chain
		{
			get
			{
				return this._relation_chain;
			}
		}
		/// <summary>
		/// In the response, reserve sits at field 5, while the request carries its reserve at field
		/// 11. Each message must be decoded with its own contract.
		/// </summary>
		[ProtoMember(5, IsRequired=false, Name="reserve", DataFormat=DataFormat.Default)]
		public string reserve
		{
			get
			{
				return this._reserve;
			}
			set
			{
				this._reserve = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reserveSpecified
		{
			get
			{
				bool result;
				if (this._reserve != null)
				{
					string current = this._reserve;
					result = (current != null);
				}
				else
				{
					result = false;
				}
				return result;
			}
			set
			{
				if (value == (this._reserve == null))
				{
					this._reserve = (value ? this.reserve : null);
				}
			}
		}
		
		private bool ShouldSerializereserve()
		{
			return this.reserveSpecified;
		}
		
		private void Resetreserve()
		{
			this.reserveSpecified = false;
		}
		/// <summary>
		/// The class sets friend_num independently and does not derive it from
		/// relation_chain.Count, so the two values can differ.
		/// </summary>
		[ProtoMember(6, IsRequired=false, Name="friend_num", DataFormat=DataFormat.TwosComplement)]
		public int? friend_num
		{
			get
			{
				return this._friend_num;
			}
			set
			{
				this._friend_num = value;
			}
		}
		
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool friend_numSpecified
		{
			get
			{
				bool specified;
				if (this._friend_num.HasValue)
				{
					int? current = this._friend_num;
					specified = current.HasValue;
				}
				else
				{
					specified = false;
				}
				return specified;
			}
			set
			{
				// Only clearing has an effect here. For example, friend_num 3 with the flag set
				// false becomes null, and the field is then left out of the encoding.
				if (value == (this._friend_num == null))
				{
					this._friend_num = (value ? this.friend_num : default(int?));
				}
			}
		}
		
		private bool ShouldSerializefriend_num()
		{
			return this.friend_numSpecified;
		}
		
		private void Resetfriend_num()
		{
			this.friend_numSpecified = false;
		}
		/// <summary>
		/// Same extension hook as the request. Unknown response fields are kept in this instance's
		/// own extensionObject and are not shared with any request.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
