/*
 * Converts comment data (user info, voice messages, text or voice comments, and lists of them)
 * between in-memory objects, protobuf messages and parsed JSON dictionaries. Each class follows
 * the same cycle: Clear resets to defaults, fromProto and ParseFromJsonValue clear first and then
 * fill, and IsValid gates output. SP_RichComment nests a voice message and a user info.
 * SP_RichCommentArray rebuilds its whole list from proto or JSON. While doing so it carries over
 * m_bListenClicked, which neither proto nor JSON supplies, from its previous entries by matching
 * file IDs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sellalia
{
	#region SP_SQUserInfo
	[Serializable]
	public class SP_SQUserInfo
	{
		public long		m_n64ID;
		public int		m_nGrade;
		public string	m_wstrNameGradeLinkTxt;
		public int		m_nOccupation;
		public int		m_TextColor;	// int值表示的颜色
		
		public SP_SQUserInfo()
		{
			Clear();
		}
		
		~SP_SQUserInfo()
		{}
		
		public void Clear()
		{
			m_n64ID					= 0;
			m_nGrade				= 0;
			m_wstrNameGradeLinkTxt	= string.Empty;
			m_nOccupation			= 0;
			m_TextColor				= 0;
		}
		
		public bool IsValid()
		{
			// Needs both a positive ID and non-empty link text; an entry with ID 0 fails whatever
			// its name.
			return (m_n64ID > 0 && m_wstrNameGradeLinkTxt.Length > 0) ? true : false;
		}
		
		public void fromProto(proto.SQUserInfo proto)
		{
			Clear();

			m_n64ID					= proto.uid;
			m_wstrNameGradeLinkTxt	= proto.name_grade_linktxt;
			m_nGrade				= proto.grade;
			
			// Optional fields that are not specified keep the zero set by Clear.
			if (proto.occupationSpecified) m_nOccupation = proto.occupation.Value;
			if (proto.text_colorSpecified) m_TextColor = proto.text_color.Value;
		}
		
		public bool toProto(out proto.SQUserInfo proto)
		{
			proto = new proto.SQUserInfo();
			
			// The out message is created before the check, so on failure the caller still gets an
			// empty message alongside false.
			if (!IsValid())
				return false;
				
			proto.uid					= m_n64ID;
			proto.name_grade_linktxt	= m_wstrNameGradeLinkTxt;
			proto.grade					= m_nGrade;
			
			// A zero occupation or color is left unset, and fromProto turns an unset field back
			// into 0, so zero round-trips.
			if (m_nOccupation > 0 ) proto.occupation = m_nOccupation;
			if (m_TextColor != 0) proto.text_color = m_TextColor;
			return true;
		}
		
		// 从json解析
		public bool ParseFromJsonValue(Dictionary<string, object> jsonValue)
		{
			if (jsonValue == null)
				return false;
			
			Clear();

			m_n64ID					= CGIMaker.GetJsonLong(jsonValue, "id");
			m_nGrade				= CGIMaker.GetJsonInt(jsonValue, "grade");
			m_wstrNameGradeLinkTxt	= CGIMaker.GetJsonString(jsonValue, "namegradetxt");
			m_nOccupation			= CGIMaker.GetJsonInt(jsonValue, "occupation");
			m_TextColor				= CGIMaker.GetJsonInt(jsonValue, "color");

			// Resetting on failure leaves the object at defaults rather than half-filled.
			if (!IsValid()) {
				Clear();
				return false;
			}
			
			return true;
		}
	}
	#endregion SP_SQUserInfo
	
	#region SP_VoiceMsgData
	[Serializable]
	public class SP_VoiceMsgData
	{
		public string	m_wstrFileID;
		public int		m_nTimeSeconds;
		/// <summary>
		/// Not set by fromProto or ParseFromJsonValue; after Clear it stays false unless
		/// SP_RichCommentArray copies it from an earlier entry with the same file ID.
		/// </summary>
		public bool		m_bListenClicked;	// 是否被点击过
		
		public SP_VoiceMsgData()
		{
			Clear();
		}
		
		~SP_VoiceMsgData()
		{}
		
		public void Clear()
		{
			m_wstrFileID		= string.Empty;
			m_nTimeSeconds		= 0;
			m_bListenClicked	= false;
		}
		
		public bool IsValid()
		{
			return (m_wstrFileID.Length > 0 && m_nTimeSeconds > 0) ? true : false;
		}
		
		public void fromProto(proto.VoiceMsgData proto)
		{
			Clear();

			m_wstrFileID		= proto.file_id;
			m_nTimeSeconds		= proto.time_seconds;
		}
		
		public bool toProto(out proto.VoiceMsgData proto)
		{
			proto = new proto.VoiceMsgData();
			
			if (!IsValid())
				return false;
				
			proto.file_id		= m_wstrFileID;
			proto.time_seconds	= m_nTimeSeconds;
			return true;
		}
		
		// 从json解析
		public bool ParseFromJsonValue(Dictionary<string, object> jsonValue)
		{
			if (jsonValue == null)
				return false;
			
			Clear();

			m_wstrFileID			= CGIMaker.GetJsonString(jsonValue, "id");
			m_nTimeSeconds			= CGIMaker.GetJsonInt(jsonValue, "time");

			if (!IsValid()) {
				Clear();
				return false;
			}
			
			return true;
		}
	}
	#endregion SP_VoiceMsgData

	#region SP_RichComment
	[Serializable]
	public class SP_RichComment
	{
		public SP_RICHCOMMENT_T	m_eType;
		public string			m_wstrComment;
		/// <summary>
		/// Field initializers run before the constructor, so the Clear call it makes can reach
		/// these objects.
		/// </summary>
		public SP_VoiceMsgData	m_clsVoiceMsgData	= new SP_VoiceMsgData();
		public SP_SQUserInfo	m_clsSQUserInfo		= new SP_SQUserInfo();

		public SP_RichComment()
		{
			Clear();
		}
		
		~SP_RichComment()
		{}
		
		public void Clear()
		{
			m_eType		= SP_RICHCOMMENT_T.SP_RICHCOMMENT_ERROR;
			m_wstrComment = string.Empty;
			m_clsVoiceMsgData.Clear();
			m_clsSQUserInfo.Clear();
		}
		
		/// <summary>
		/// Only TEXT and VOICEMSG can be valid; ERROR and any other value give false. The user info
		/// plays no part.
		/// </summary>
		private bool IsValid()
		{
			bool bIsValid = false;
			
			switch(m_eType)
			{
				case SP_RICHCOMMENT_T.SP_RICHCOMMENT_TEXT:
					bIsValid = (m_wstrComment.Length > 0) ? true : false;
					break;
				case SP_RICHCOMMENT_T.SP_RICHCOMMENT_VOICEMSG:
					bIsValid = m_clsVoiceMsgData.IsValid();
					break;
			}
			
			return bIsValid;
		}
		
		public void fromProto(proto.RichComment proto)
		{
			Clear();

			// The cast accepts any integer, including values outside the enum; IsValid later
			// rejects them.
			m_eType = (SP_RICHCOMMENT_T)proto.type;
			if (proto.text_commentSpecified) m_wstrComment = proto.text_comment;
			// All parts are read whatever the type, but toProto writes only the part matching
			// m_eType.
			if (proto.voice_comment != null) m_clsVoiceMsgData.fromProto(proto.voice_comment);
			if (proto.sq_user_info != null) m_clsSQUserInfo.fromProto(proto.sq_user_info);
		}
		
		public bool toProto(out proto.RichComment proto)
		{
			proto = new proto.RichComment();
			
			if (!IsValid())
				return false;
			
			bool bSucc = true;
			
			switch(m_eType)
			{
				case SP_RICHCOMMENT_T.SP_RICHCOMMENT_TEXT:
					proto.text_comment = m_wstrComment;
					break;
				case SP_RICHCOMMENT_T.SP_RICHCOMMENT_VOICEMSG:
					proto.VoiceMsgData voicemsgdata;
					bSucc = m_clsVoiceMsgData.toProto(out voicemsgdata);
					proto.voice_comment = voicemsgdata;
					break;
				default:
					bSucc = false;
					break;
			}
			
			if (!bSucc)
				return false;
				
			proto.type = (int)m_eType;
			// User info is optional, so an invalid one is omitted instead of failing the comment.
			if (m_clsSQUserInfo.IsValid()) {
				proto.SQUserInfo squserinfo;
				m_clsSQUserInfo.toProto(out squserinfo);
				proto.sq_user_info = squserinfo;
			}
			return true;
		}
		
		// 从json解析
		public bool ParseFromJsonValue(Dictionary<string, object> jsonValue)
		{
			if (jsonValue == null)
				return false;
			
			Clear();
			
			m_eType = (SP_RICHCOMMENT_T)CGIMaker.GetJsonInt(jsonValue, "type");
			
			switch(m_eType)
			{
				case SP_RICHCOMMENT_T.SP_RICHCOMMENT_TEXT:
					m_wstrComment = CGIMaker.GetJsonString(jsonValue, "comment");
					break;
				case SP_RICHCOMMENT_T.SP_RICHCOMMENT_VOICEMSG:
					// The result is ignored; a failed voice parse leaves the voice data cleared,
					// and IsValid below then rejects the comment.
					m_clsVoiceMsgData.ParseFromJsonValue(CGIMaker.GetJsonDictionary(jsonValue, "voice"));
					break;
				default:
					Clear();
					return false;
			}
			
			// The result is ignored; invalid user info is left cleared, and toProto then omits it.
			m_clsSQUserInfo.ParseFromJsonValue(CGIMaker.GetJsonDictionary(jsonValue, "user"));
			
			if (!IsValid()) {
				Clear();
				return false;
			}
			
			return true;
		}
	}
	#endregion SP_RichComment
	
	#region SP_RichCommentArray
	[Serializable]
	public class SP_RichCommentArray : List<SP_RichComment>
	{
		public SP_RichCommentArray(){}

		/// <summary>
		/// Shallow copy: the new list holds the same SP_RichComment objects, so it survives Clear
		/// on this list.
		/// </summary>
		public SP_RichCommentArray Clone()
		{
			SP_RichCommentArray clsCopy = new SP_RichCommentArray();
			for (int i = 0, length = this.Count; i < length; i++)
			{
				clsCopy.Add(this[i]);
			}
			return clsCopy;
		}

		/// <summary>
		/// Unlike ParseFromJsonValue, every proto entry is added without an IsValid check.
		/// </summary>
		public void fromProto(proto.Comment proto)
		{
			// The snapshot is taken before clearing so the previous m_bListenClicked values can
			// still be looked up.
			SP_RichCommentArray curArray = this.Clone();
			this.Clear();
			
			for (int i = 0, length = proto.rich_comment_ary.Count; i < length; i ++)
			{
				SP_RichComment richcomment = new SP_RichComment();
				richcomment.fromProto(proto.rich_comment_ary[i]);
				curArray.UpdateVoiceMsgListenClickedStatus(richcomment);
				
				this.Add(richcomment);
			}
		}
		
		// 从json解析
		public bool ParseFromJsonValue(Dictionary<string, object> jsonValue)
		{
			if (jsonValue == null)
				return false;
				
			SP_RichCommentArray curArray = this.Clone();
			
			this.Clear();
			
			List<object> jsonRichCommentAry = CGIMaker.GetJsonList(jsonValue, "richcomment");
			// When the list has no entries this returns false with the array already emptied.
			if (jsonRichCommentAry.Count == 0)
				return false;
			
			for (int i = 0, length = jsonRichCommentAry.Count; i < length; i++)
			{
				SP_RichComment richcomment = new SP_RichComment();
				Dictionary<string, object> richcommentline = jsonRichCommentAry[i] as Dictionary<string, object>;
				// A non-dictionary element becomes null through the as-cast and fails parsing like
				// any invalid entry; such entries are skipped.
				if (richcomment.ParseFromJsonValue(richcommentline))
				{
					curArray.UpdateVoiceMsgListenClickedStatus(richcomment);
					this.Add(richcomment);
				}
			}
			
			// Succeeds only if at least one entry parsed.
			return this.Count > 0 ? true : false;
		}

		// 更新fileid相等的语音留言中和SP_RichComment中的m_bListenClicked字段保持一致
		public void UpdateVoiceMsgListenClickedStatus(SP_RichComment spRichComment)
		{
			// Text comments are ignored. For example, if the previous array held voice file "a"
			// marked clicked, a new comment for "a" becomes clicked too, while a new file "b"
			// keeps false. The first match found wins.
			if (spRichComment.m_eType != SP_RICHCOMMENT_T.SP_RICHCOMMENT_VOICEMSG)
				return;
				
			for (int i = 0; i < this.Count; i++)
			{
				SP_RichComment curComment = this[i];
				if (curComment.m_eType == SP_RICHCOMMENT_T.SP_RICHCOMMENT_VOICEMSG &&
					curComment.m_clsVoiceMsgData.m_wstrFileID == spRichComment.m_clsVoiceMsgData.m_wstrFileID)
				{
					spRichComment.m_clsVoiceMsgData.m_bListenClicked =
						curComment.m_clsVoiceMsgData.m_bListenClicked;
					break;
				}				
			}
		}
	}
	#endregion SP_RichCommentArray
}
