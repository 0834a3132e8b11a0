/*
 * Holds the app's saved settings in memory and mirrors them to an XML document under a root
 * 'setting' element. XmlSetting is a lazily created singleton. GetInstance builds it from
 * setting.xml, and Read copies each recognized child element into a public field. Each Set method
 * updates a field, writes the matching element through SetElement, and calls Save unless its last
 * argument is false. A per-account recent-games list is kept as one delimited string in a 'zuijin'
 * element; InitZuijin loads it and SaveChessBookList rewrites it whole. Per-player keys append the
 * current player's uin from PlayerDataMgr.
 */
using System;

public class CommonForTest
{
	public static void showInfoToIOS(string info1, string info2, string info3 = "null", bool flag = true)
	{
	}

	public static void WriteLogtoFile(string filename, string strinfo, bool append = false)
	{
	}

	/// <summary>
	/// Calls WriteLogtoFile and then showInfoToIOS with the same filename and text, leaving the iOS
	/// call's last two arguments at their defaults.
	/// </summary>
	public static void PrintLog(string filename, string strinfo, bool append = false)
	{
		WriteLogtoFile(filename, strinfo, append);
		showInfoToIOS(filename, strinfo);
	}
}

public class XmlSetting : XmlBase
{
	/// <summary>
	/// Shared instance returned by GetInstance. It is assigned either there or by Read when no
	/// instance has been set yet.
	/// </summary>
	private static XmlSetting s_instance;

	/// <summary>
	/// The field initializers are the defaults. Read overwrites a field only when its element is
	/// present, so a missing element keeps the value shown here.
	/// </summary>
	public string Saved_realName_ID = string.Empty;

	public bool m_bPieceCount = true;

	public bool m_bMusic;

	public bool m_bSoundPlayer = true;

	public bool m_bSoundWatch = true;

	public bool m_bShock = true;

	/// <summary>
	/// Read accepts only the texts 0 to 3 for this field; any other text leaves the previous value
	/// unchanged.
	/// </summary>
	public int LoginUin;

	public bool m_bTimerExplain = true;

	public bool m_bTrendExplain = true;

	public bool m_bnewComerTip = true;

	public string m_bNoticeTip = string.Empty;

	public int VersionCode;

	public string IOSSsignVersion = string.Empty;

	public string IOSWXVersion = string.Empty;

	public bool m_ChessBoardStyle;

	public bool m_ChessPrompt = true;

	public bool m_SpeedPrompt = true;

	public int m_PlayerNumber = 10;

	public int m_WatchNumber = 10;

	public int m_HandleNumberPlayer;

	public int m_HandleNumberWatch;

	public int m_LiveShieldState;

	public int m_LiveShieldGrade = 21;

	public bool m_AxisPlayerState;

	public bool m_AxisWatchState;

	public bool m_PutStoneConfirmPlayer = true;

	public bool m_PutStoneConfirmPlayer13 = true;

	public bool m_PutStoneConfirmPlayer9;

	public bool m_PutStoneConfirmTry;

	/// <summary>
	/// Read accepts only 0 to 3 here. IsTryingPutStoneBottomConfirmEnabled tests for 3 and
	/// IsTryingPutStoneFollowStoneConfirmEnabled tests for 0.
	/// </summary>
	public int m_putStoneSwitch = 3;

	public int m_quickMateTip = 4369;

	public string m_version = string.Empty;

	public bool m_InGame;

	public string m_defaultRecognitonType = "19路数子";

	public bool m_IsClickedPaizhaoShuzi;

	public long m_recognitionAvailableTime;

	public bool m_IsShowPopupListPrompt = true;

	/// <summary>
	/// Recent-game records, newest first, capped at 50 by SaveChessBookList. The list stays null
	/// until InitZuijin or ReadChessBookList runs.
	/// </summary>
	public System.Collections.Generic.List<PCChessBook> chessBookList;

	/// <summary>
	/// Keyed by the text that follows 'gamerule' in the element name, which is the same type string
	/// SetGameRule writes under.
	/// </summary>
	public System.Collections.Generic.Dictionary<string, GameRuleSetting> m_gameruleList = new System.Collections.Generic.Dictionary<string, GameRuleSetting>();

	private string rencetChessBookList;

	public int JudgeNum;

	public bool FirstDiagram = true;

	public string OldDate = string.Empty;

	public string JueyiRedPointTime = string.Empty;

	/// <summary>
	/// Account id set by InitZuijin and used to build the 'zuijin' element name when the recent
	/// list is saved.
	/// </summary>
	private string Gameuin;

	/// <summary>
	/// Text forms of on and off. Read treats only the exact text '1' as on, so any other value,
	/// including empty text, reads as off.
	/// </summary>
	public static string SWITCH_ON = "1";

	public static string SWITCH_OFF = "0";

	private XmlSetting(string strFileName)
		: base(strFileName)
	{
	}

	/// <summary>
	/// Creates the instance on the first call, from the settings directory path plus setting.xml.
	/// If construction throws, the exception is logged, s_instance stays null and null is returned,
	/// so the next call tries again.
	/// </summary>
	public static XmlSetting GetInstance()
	{
		if (s_instance == null)
		{
			try
			{
				Log.Info("FileManager.GetSettingFilePath()==" + FileManager.GetSettingFilePath() + "setting.xml");
				s_instance = new XmlSetting(FileManager.GetSettingFilePath() + "setting.xml");
			}
			catch (Exception exception)
			{
				Log.Info(" Xml GetInstance exception: " + exception.ToString());
			}
		}
		return s_instance;
	}

	/// <summary>
	/// Reads stored values only when bExist is true; otherwise the field defaults stand.
	/// </summary>
	public override void Init(bool bExist)
	{
		if (bExist)
		{
			Read();
		}
	}

	/// <summary>
	/// When the stored version differs, records the new version and clears the photo flag. Both
	/// setters get false for saving, so the document is saved only once, at the end.
	/// </summary>
	public void ResetByVersion(string version)
	{
		if (m_version != version)
		{
			SetVersion(version, false);
			SetIsClickedPaizhaoShuzi(false, false);
			Save();
		}
	}

	/// <summary>
	/// Registers this object as the shared instance if none is set, then copies each recognized
	/// child of 'setting' into its field. Unknown element names are ignored.
	/// </summary>
	public virtual void Read()
	{
		if (s_instance == null)
		{
			s_instance = this;
		}
		// Each child is cast to XmlElement and matched by name in order, and the first matching
		// branch wins. Any name containing 'gamerule' is therefore taken by that branch before the
		// later per-player checks.
		System.Xml.XmlNode xmlNode = m_XmlDoc.SelectSingleNode("setting");
		System.Xml.XmlNodeList childNodes = xmlNode.ChildNodes;
		foreach (System.Xml.XmlNode item in childNodes)
		{
			System.Xml.XmlElement xmlElement = (System.Xml.XmlElement)item;
			if (xmlElement.Name == "soundPlayer")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_bSoundPlayer = true;
				}
				else
				{
					m_bSoundPlayer = false;
				}
			}
			else if (xmlElement.Name == "soundWatch")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_bSoundWatch = true;
				}
				else
				{
					m_bSoundWatch = false;
				}
			}
			else if (xmlElement.Name == "music")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_bMusic = true;
				}
				else
				{
					m_bMusic = false;
				}
			}
			else if (xmlElement.Name == "pieceCount")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_bPieceCount = true;
				}
				else
				{
					m_bPieceCount = false;
				}
			}
			else if (xmlElement.Name == "shock")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_bShock = true;
				}
				else
				{
					m_bShock = false;
				}
			}
			else if (xmlElement.Name == "loginUin")
			{
				if (xmlElement.InnerText == "1")
				{
					LoginUin = 1;
				}
				else if (xmlElement.InnerText == "2")
				{
					LoginUin = 2;
				}
				else if (xmlElement.InnerText == "3")
				{
					LoginUin = 3;
				}
				else if (xmlElement.InnerText == "0")
				{
					LoginUin = 0;
				}
			}
			else if (xmlElement.Name == "timeExplain")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_bTimerExplain = true;
				}
				else
				{
					m_bTimerExplain = false;
				}
			}
			else if (xmlElement.Name == "trendExplain")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_bTrendExplain = true;
				}
				else
				{
					m_bTrendExplain = false;
				}
			}
			else if (xmlElement.Name == "newComerTip")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_bnewComerTip = true;
				}
				else
				{
					m_bnewComerTip = false;
				}
			}
			else if (xmlElement.Name == "noticeTip")
			{
				m_bNoticeTip = xmlElement.InnerText;
			}
			else if (xmlElement.Name == "boardStyle")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_ChessBoardStyle = true;
				}
				else
				{
					m_ChessBoardStyle = false;
				}
			}
			else if (xmlElement.Name == "chessPrompt")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_ChessPrompt = true;
				}
				else
				{
					m_ChessPrompt = false;
				}
			}
			else if (xmlElement.Name == "speedPrompt")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_SpeedPrompt = true;
				}
				else
				{
					m_SpeedPrompt = false;
				}
			}
			else if (xmlElement.Name == "handNumberGame")
			{
				// int.Parse throws on non-numeric text. The exception leaves Read with the
				// remaining elements unread.
				m_HandleNumberPlayer = int.Parse(xmlElement.InnerText);
			}
			else if (xmlElement.Name == "LiveShieldState")
			{
				m_LiveShieldState = int.Parse(xmlElement.InnerText);
			}
			else if (xmlElement.Name == "LiveShieldGrade")
			{
				m_LiveShieldGrade = int.Parse(xmlElement.InnerText);
			}
			else if (xmlElement.Name == "handNumberLive")
			{
				m_HandleNumberWatch = int.Parse(xmlElement.InnerText);
			}
			else if (xmlElement.Name == "NumberGame")
			{
				m_PlayerNumber = int.Parse(xmlElement.InnerText);
			}
			else if (xmlElement.Name == "NumberLive")
			{
				m_WatchNumber = int.Parse(xmlElement.InnerText);
			}
			else if (xmlElement.Name == "axisStateGame")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_AxisPlayerState = true;
				}
				else
				{
					m_AxisPlayerState = false;
				}
			}
			else if (xmlElement.Name == "axisStateLive")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_AxisWatchState = true;
				}
				else
				{
					m_AxisWatchState = false;
				}
			}
			else if (xmlElement.Name == "putStoneConfirmPlayer19")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_PutStoneConfirmPlayer = true;
				}
				else
				{
					m_PutStoneConfirmPlayer = false;
				}
			}
			else if (xmlElement.Name == "putStoneConfirmPlayer13")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_PutStoneConfirmPlayer13 = true;
				}
				else
				{
					m_PutStoneConfirmPlayer13 = false;
				}
			}
			else if (xmlElement.Name == "putStoneConfirmPlayer9")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_PutStoneConfirmPlayer9 = true;
				}
				else
				{
					m_PutStoneConfirmPlayer9 = false;
				}
			}
			else if (xmlElement.Name == "putStoneConfirmTry")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_PutStoneConfirmTry = true;
				}
				else
				{
					m_PutStoneConfirmTry = false;
				}
			}
			else if (xmlElement.Name == "StoneSwitch")
			{
				if (xmlElement.InnerText == "1")
				{
					m_putStoneSwitch = 1;
				}
				else if (xmlElement.InnerText == "2")
				{
					m_putStoneSwitch = 2;
				}
				else if (xmlElement.InnerText == "3")
				{
					m_putStoneSwitch = 3;
				}
				else if (xmlElement.InnerText == "0")
				{
					m_putStoneSwitch = 0;
				}
			}
			else if (xmlElement.Name == "IOSSsignVersion")
			{
				IOSSsignVersion = xmlElement.InnerText;
			}
			else if (xmlElement.Name == "IOSversionCode")
			{
				VersionCode = int.Parse(xmlElement.InnerText);
			}
			else if (xmlElement.Name == "IOSWXVersion")
			{
				IOSWXVersion = xmlElement.InnerText;
			}
			else if (xmlElement.Name == "quickMateTip")
			{
				// TryParse writes 0 into the field when it fails, so the default 4369 is put back
				// explicitly.
				if (!int.TryParse(xmlElement.InnerText, out m_quickMateTip))
				{
					m_quickMateTip = 4369;
				}
			}
			else if (xmlElement.Name == "ingame")
			{
				if (xmlElement.InnerText == SWITCH_ON)
				{
					m_InGame = true;
				}
				else
				{
					m_InGame = false;
				}
			}
			else if (xmlElement.Name.IndexOf("gamerule") >= 0)
			{
				GameRuleSetting gameRuleSetting = default(GameRuleSetting);
				foreach (System.Xml.XmlNode childNode in xmlElement.ChildNodes)
				{
					System.Xml.XmlElement ruleElement = (System.Xml.XmlElement)childNode;
					if (ruleElement.Name == "boardsize")
					{
						gameRuleSetting.boardsize = int.Parse(ruleElement.InnerText);
					}
					else if (ruleElement.Name == "totaltime")
					{
						gameRuleSetting.totaltime = int.Parse(ruleElement.InnerText);
					}
					else if (ruleElement.Name == "counttime")
					{
						gameRuleSetting.counttime = int.Parse(ruleElement.InnerText);
					}
					else if (ruleElement.Name == "count")
					{
						gameRuleSetting.count = int.Parse(ruleElement.InnerText);
					}
					else if (ruleElement.Name == "handcap")
					{
						gameRuleSetting.handcap = int.Parse(ruleElement.InnerText);
					}
					else if (ruleElement.Name == "komi")
					{
						// float.Parse uses the current culture, the same culture SetGameRule uses
						// when it writes komi with ToString.
						gameRuleSetting.komi = float.Parse(ruleElement.InnerText);
					}
					else if (ruleElement.Name == "color")
					{
						gameRuleSetting.color = int.Parse(ruleElement.InnerText);
					}
				}
				// The key is the name minus its first eight characters: an element named
				// 'gameruleX' yields the key 'X'.
				string key = xmlElement.Name.Substring("gamerule".Length, xmlElement.Name.Length - "gamerule".Length);
				m_gameruleList[key] = gameRuleSetting;
			}
			else if (xmlElement.Name == "JudgeNum" + PlayerDataMgr.GetInstance().GetSelfPlayerUin())
			{
				JudgeNum = int.Parse(xmlElement.InnerText);
			}
			else if (xmlElement.Name == "FirstDiagram" + PlayerDataMgr.GetInstance().GetSelfPlayerUin())
			{
				// Unlike the on/off switches, only '0' means false here; any other text, including
				// empty text, gives true.
				if (xmlElement.InnerText == "0")
				{
					FirstDiagram = false;
				}
				else
				{
					FirstDiagram = true;
				}
			}
			else if (xmlElement.Name == "Date")
			{
				OldDate = xmlElement.InnerText;
			}
			else if (xmlElement.Name == "version")
			{
				m_version = xmlElement.InnerText;
			}
			else if (xmlElement.Name == "IsClickedPaizhaoShuzi")
			{
				m_IsClickedPaizhaoShuzi = xmlElement.InnerText == SWITCH_ON;
			}
			else if (xmlElement.Name == "defaultRecognitonType")
			{
				m_defaultRecognitonType = xmlElement.InnerText;
			}
			else if (xmlElement.Name == "IsShowPopupListPrompt")
			{
				m_IsShowPopupListPrompt = xmlElement.InnerText == SWITCH_ON;
			}
			else if (xmlElement.Name == "recognitionAvailableTime")
			{
				// On unparsable text, TryParse sets the field to 0 and no error is raised.
				long.TryParse(xmlElement.InnerText, out m_recognitionAvailableTime);
			}
		}
	}

	/// <summary>
	/// Must run before SaveChessBookList. It stores the account id used in the save key and makes
	/// sure chessBookList is non-null, giving an empty list when the 'zuijin' element is missing.
	/// It then refreshes JueyiRedPointTime.
	/// </summary>
	public void InitZuijin(string gameuin)
	{
		Gameuin = gameuin;
		System.Xml.XmlNode xmlNode = m_XmlDoc.SelectSingleNode("setting");
		string zuijinKey = "zuijin" + gameuin;
		System.Xml.XmlNode zuijinNode = xmlNode.SelectSingleNode(zuijinKey);
		Log.Info("zuijin key=" + zuijinKey);
		if (zuijinNode == null)
		{
			chessBookList = new System.Collections.Generic.List<PCChessBook>();
		}
		else
		{
			System.Xml.XmlElement xmlElement = (System.Xml.XmlElement)zuijinNode;
			ReadChessBookList(xmlElement.InnerText);
		}
		ReadJueyiPoint();
	}

	/// <summary>
	/// Loads the tick-count text written by SaveOpenPoint, or empty text when the DateTime element
	/// is absent.
	/// </summary>
	public void ReadJueyiPoint()
	{
		System.Xml.XmlNode xmlNode = m_XmlDoc.SelectSingleNode("setting");
		System.Xml.XmlNode dateTimeNode = xmlNode.SelectSingleNode("DateTime");
		if (dateTimeNode == null)
		{
			JueyiRedPointTime = string.Empty;
			return;
		}
		System.Xml.XmlElement xmlElement = (System.Xml.XmlElement)dateTimeNode;
		JueyiRedPointTime = xmlElement.InnerText;
	}

	/// <summary>
	/// Rescans for the current player's JudgeNum element. It starts at 0, so a missing element
	/// yields 0, and a later duplicate element overrides an earlier one.
	/// </summary>
	public void ReadJudgeNum()
	{
		JudgeNum = 0;
		System.Xml.XmlNode xmlNode = m_XmlDoc.SelectSingleNode("setting");
		System.Xml.XmlNodeList childNodes = xmlNode.ChildNodes;
		foreach (System.Xml.XmlNode item in childNodes)
		{
			System.Xml.XmlElement xmlElement = (System.Xml.XmlElement)item;
			if (xmlElement.Name == "JudgeNum" + PlayerDataMgr.GetInstance().GetSelfPlayerUin())
			{
				JudgeNum = int.Parse(xmlElement.InnerText);
			}
		}
	}

	/// <summary>
	/// Same scan for the player's FirstDiagram flag, defaulting to true. The log line runs once per
	/// child element.
	/// </summary>
	public void ReadFirstDiagram()
	{
		FirstDiagram = true;
		System.Xml.XmlNode xmlNode = m_XmlDoc.SelectSingleNode("setting");
		System.Xml.XmlNodeList childNodes = xmlNode.ChildNodes;
		foreach (System.Xml.XmlNode item in childNodes)
		{
			System.Xml.XmlElement xmlElement = (System.Xml.XmlElement)item;
			Log.Info("FirstDiagram" + PlayerDataMgr.GetInstance().GetSelfPlayerUin());
			if (xmlElement.Name == "FirstDiagram" + PlayerDataMgr.GetInstance().GetSelfPlayerUin())
			{
				if (xmlElement.InnerText == "0")
				{
					FirstDiagram = false;
				}
				else
				{
					FirstDiagram = true;
				}
			}
		}
	}

	/// <summary>
	/// Updates the in-memory rule and writes each field as a child of the gamerule element for the
	/// type. For type 'X', the board size goes to /setting/gameruleX/boardsize, which Read later
	/// maps back to key 'X'.
	/// </summary>
	public void SetGameRule(string type, GameRuleSetting rule, bool bSave = true)
	{
		m_gameruleList[type] = rule;
		string xpath = "/setting/gamerule" + type + "/";
		SetElement(xpath + "boardsize", rule.boardsize.ToString());
		SetElement(xpath + "totaltime", rule.totaltime.ToString());
		SetElement(xpath + "counttime", rule.counttime.ToString());
		SetElement(xpath + "count", rule.count.ToString());
		SetElement(xpath + "handcap", rule.handcap.ToString());
		SetElement(xpath + "komi", rule.komi.ToString());
		SetElement(xpath + "color", rule.color.ToString());
		if (bSave)
		{
			Save();
		}
	}

	/// <summary>
	/// Parses the format SaveChessBookList writes: records are split on ';' and fields on '|'.
	/// Fields 0 to 17 are required and read by position. Index 18 is the favourite flag, true only
	/// for the text 'True', and index 19 is the comment type; each takes a default when absent. A
	/// null or empty string gives an empty list.
	/// </summary>
	public void ReadChessBookList(string chesslist)
	{
		chessBookList = new System.Collections.Generic.List<PCChessBook>();
		if (string.IsNullOrEmpty(chesslist))
		{
			return;
		}
		// A record with exactly 18 fields gets isFavorate false and commenttype 0. A record with
		// fewer than 18 fields makes the indexing throw.
		string[] records = chesslist.Split(';');
		foreach (string record in records)
		{
			string[] fields = record.Split('|');
			PCChessBook chessBook = new PCChessBook();
			chessBook._id = long.Parse(fields[0]);
			chessBook._black_uid = long.Parse(fields[1]);
			chessBook._blackGrade = int.Parse(fields[2]);
			chessBook._blackNickname = fields[3];
			chessBook._blackUsername = fields[4];
			chessBook._blackCountry = int.Parse(fields[5]);
			chessBook._white_uid = long.Parse(fields[6]);
			chessBook._whiteGrade = int.Parse(fields[7]);
			chessBook._whiteNickname = fields[8];
			chessBook._whiteUsername = fields[9];
			chessBook._whiteCountry = int.Parse(fields[10]);
			chessBook._winner = int.Parse(fields[11]);
			chessBook._points = int.Parse(fields[12]);
			// Enum.Parse expects the enum member name, which is what SaveChessBookList produces by
			// concatenating _gameType.
			chessBook._gameType = (PCChessBookType)Enum.Parse(typeof(PCChessBookType), fields[13]);
			chessBook._rounds = int.Parse(fields[14]);
			chessBook._rulefirstsel = int.Parse(fields[15]);
			chessBook._date = fields[16];
			chessBook._desc = fields[17];
			if (fields.Length > 18)
			{
				chessBook.isFavorate = fields[18] == "True";
			}
			else
			{
				chessBook.isFavorate = false;
			}
			if (fields.Length > 19)
			{
				chessBook.commenttype = int.Parse(fields[19]);
			}
			else
			{
				chessBook.commenttype = 0;
			}
			chessBookList.Add(chessBook);
		}
	}

	/// <summary>
	/// Uses a single DateTime.Now reading, so the stored element and JueyiRedPointTime hold the
	/// same tick count.
	/// </summary>
	public void SaveOpenPoint()
	{
		DateTime now = DateTime.Now;
		SetElement("/setting/DateTime", now.Ticks.ToString());
		Save();
		JueyiRedPointTime = now.Ticks.ToString();
		RalmevelLog.ShowLog("save point key DateTime value" + now.Ticks);
	}

	/// <summary>
	/// Moves or adds a game at the front, then rewrites the whole list. At exactly 50 entries the
	/// last one is dropped before the duplicate is removed. With 50 entries and a new id, the
	/// result is 50. If the id was already at index 10, both the last entry and that duplicate go,
	/// leaving 49. A null argument just re-saves the current list.
	/// </summary>
	public void SaveChessBookList(PCChessBook chessbook)
	{
		int count = chessBookList.Count;
		if (chessbook != null)
		{
			PCChessBook theSameChess = getTheSameChess(chessbook);
			if (count == 50)
			{
				chessBookList.RemoveAt(49);
			}
			if (theSameChess != null)
			{
				chessBookList.Remove(theSameChess);
			}
			chessBookList.Insert(0, chessbook);
		}
		count = chessBookList.Count;
		string listText = string.Empty;
		// Fields are written in the order ReadChessBookList reads them, with '|' between fields
		// and ';' only between records. isFavorate appears as 'True' or 'False'.
		for (int i = 0; i < count; i++)
		{
			listText = listText + chessBookList[i]._id + "|" + chessBookList[i]._black_uid + "|" + chessBookList[i]._blackGrade + "|" + chessBookList[i]._blackNickname + "|" + chessBookList[i]._blackUsername + "|" + chessBookList[i]._blackCountry + "|" + chessBookList[i]._white_uid + "|" + chessBookList[i]._whiteGrade + "|" + chessBookList[i]._whiteNickname + "|" + chessBookList[i]._whiteUsername + "|" + chessBookList[i]._whiteCountry + "|" + chessBookList[i]._winner + "|" + chessBookList[i]._points + "|" + chessBookList[i]._gameType + "|" + chessBookList[i]._rounds + "|" + chessBookList[i]._rulefirstsel + "|" + chessBookList[i]._date + "|" + chessBookList[i]._desc + "|" + chessBookList[i].isFavorate + "|" + chessBookList[i].commenttype;
			if (i < count - 1)
			{
				listText += ";";
			}
		}
		// Gameuin comes from InitZuijin, so each account has its own 'zuijin' element.
		string key = "zuijin" + Gameuin;
		Log.Info("savezuijinkey=" + key);
		SetElement("/setting/" + key, listText);
		Save();
	}

	/// <summary>
	/// Linear search that returns the first entry with the same _id, or null.
	/// </summary>
	private PCChessBook getTheSameChess(PCChessBook chessbook)
	{
		int count = chessBookList.Count;
		for (int i = 0; i < count; i++)
		{
			if (chessBookList[i]._id == chessbook._id)
			{
				return chessBookList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Pattern shared by the setters below: update the field, write the element (on and off as '1'
	/// and '0'), and call Save only when the last argument is true. Passing false lets several
	/// changes be batched before one Save.
	/// </summary>
	public void SetMusic(bool bMusic, bool bSave = true)
	{
		m_bMusic = bMusic;
		if (m_bMusic)
		{
			SetElement("/setting/music", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/music", SWITCH_OFF);
		}
		if (bSave)
		{
			Save();
		}
	}

	public void SetPieceCount(bool bPieceCount, bool bSave = true)
	{
		m_bPieceCount = bPieceCount;
		if (m_bPieceCount)
		{
			SetElement("/setting/pieceCount", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/pieceCount", SWITCH_OFF);
		}
		if (bSave)
		{
			Save();
		}
	}

	public void SetSoundPlayer(bool bSound, bool bSave = true)
	{
		m_bSoundPlayer = bSound;
		if (m_bSoundPlayer)
		{
			SetElement("/setting/soundPlayer", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/soundPlayer", SWITCH_OFF);
		}
		if (bSave)
		{
			Save();
		}
	}

	public void SetSoundWatch(bool bSound, bool bSave = true)
	{
		m_bSoundWatch = bSound;
		if (m_bSoundWatch)
		{
			SetElement("/setting/soundWatch", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/soundWatch", SWITCH_OFF);
		}
		if (bSave)
		{
			Save();
		}
	}

	public void SetShock(bool bShock, bool bSave = true)
	{
		m_bShock = bShock;
		if (m_bShock)
		{
			SetElement("/setting/shock", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/shock", SWITCH_OFF);
		}
		if (bSave)
		{
			Save();
		}
	}

	public void SetLoginUin(int loginUin, bool bSave = true)
	{
		LoginUin = loginUin;
		SetElement("/setting/loginUin", loginUin.ToString());
		if (bSave)
		{
			Save();
		}
	}

	/// <summary>
	/// The second parameter, whatever its name, is the save flag, as in the other setters.
	/// </summary>
	public void SetTimerExplain(bool timeExplain, bool bExplain = true)
	{
		m_bTimerExplain = timeExplain;
		if (m_bTimerExplain)
		{
			SetElement("/setting/timeExplain", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/timeExplain", SWITCH_OFF);
		}
		if (bExplain)
		{
			Save();
		}
	}

	public void SetTrendExplain(bool trendExplain, bool bExplain = true)
	{
		m_bTrendExplain = trendExplain;
		if (m_bTrendExplain)
		{
			SetElement("/setting/trendExplain", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/trendExplain", SWITCH_OFF);
		}
		if (bExplain)
		{
			Save();
		}
	}

	public void SetNewComerTip(bool newComerTip, bool bTip = true)
	{
		m_bnewComerTip = newComerTip;
		if (m_bnewComerTip)
		{
			SetElement("/setting/newComerTip", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/newComerTip", SWITCH_OFF);
		}
		if (bTip)
		{
			Save();
		}
	}

	public void SetNoticeTip(string noticeTip, bool bTip = true)
	{
		m_bNoticeTip = noticeTip;
		SetElement("/setting/noticeTip", m_bNoticeTip);
		if (bTip)
		{
			Save();
		}
	}

	public void SetBoardStyle(bool boardStyle, bool bTip = true)
	{
		m_ChessBoardStyle = boardStyle;
		if (m_ChessBoardStyle)
		{
			SetElement("/setting/boardStyle", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/boardStyle", SWITCH_OFF);
		}
		if (bTip)
		{
			Save();
		}
	}

	public void SetChessPrompt(bool chessPrompt, bool bTip = true)
	{
		m_ChessPrompt = chessPrompt;
		if (m_ChessPrompt)
		{
			SetElement("/setting/chessPrompt", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/chessPrompt", SWITCH_OFF);
		}
		if (bTip)
		{
			Save();
		}
	}

	public void SetSpeedPrompt(bool speedPrompt, bool bTip = true)
	{
		m_SpeedPrompt = speedPrompt;
		if (m_SpeedPrompt)
		{
			SetElement("/setting/speedPrompt", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/speedPrompt", SWITCH_OFF);
		}
		if (bTip)
		{
			Save();
		}
	}

	/// <summary>
	/// The element names differ from the field names. handNumberGame, handNumberLive, NumberGame
	/// and NumberLive are what Read maps back to the player and watch fields.
	/// </summary>
	public void SetHandleNumberPlayer(int handNumber, bool bTip = true)
	{
		m_HandleNumberPlayer = handNumber;
		SetElement("/setting/handNumberGame", handNumber.ToString());
		if (bTip)
		{
			Save();
		}
	}

	public void SetLiveSheildType(int LiveShieldState, bool bTip = true)
	{
		m_LiveShieldState = LiveShieldState;
		SetElement("/setting/LiveShieldState", LiveShieldState.ToString());
		if (bTip)
		{
			Save();
		}
	}

	public void SetLiveSheildGrade(int LiveShieldGrade, bool bTip = true)
	{
		m_LiveShieldGrade = LiveShieldGrade;
		SetElement("/setting/LiveShieldGrade", LiveShieldGrade.ToString());
		if (bTip)
		{
			Save();
		}
	}

	public void SetHandleNumberWatch(int handNumber, bool bTip = true)
	{
		m_HandleNumberWatch = handNumber;
		SetElement("/setting/handNumberLive", handNumber.ToString());
		if (bTip)
		{
			Save();
		}
	}

	public void SetPlayerNumber(int handNumber, bool bTip = true)
	{
		m_PlayerNumber = handNumber;
		SetElement("/setting/NumberGame", handNumber.ToString());
		if (bTip)
		{
			Save();
		}
	}

	public void SetWatchNumber(int handNumber, bool bTip = true)
	{
		m_WatchNumber = handNumber;
		SetElement("/setting/NumberLive", handNumber.ToString());
		if (bTip)
		{
			Save();
		}
	}

	public void SetAxisPlayerState(bool axisState, bool bTip = true)
	{
		m_AxisPlayerState = axisState;
		if (m_AxisPlayerState)
		{
			SetElement("/setting/axisStateGame", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/axisStateGame", SWITCH_OFF);
		}
		if (bTip)
		{
			Save();
		}
	}

	public void SetAxisWatchState(bool axisState, bool bTip = true)
	{
		m_AxisWatchState = axisState;
		if (m_AxisWatchState)
		{
			SetElement("/setting/axisStateLive", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/axisStateLive", SWITCH_OFF);
		}
		if (bTip)
		{
			Save();
		}
	}

	/// <summary>
	/// Writes putStoneConfirmPlayer19, the element Read maps back to m_PutStoneConfirmPlayer.
	/// </summary>
	public void SetPutStoneConfirmPlayer(bool confirmState, bool bTip = true)
	{
		m_PutStoneConfirmPlayer = confirmState;
		if (m_PutStoneConfirmPlayer)
		{
			SetElement("/setting/putStoneConfirmPlayer19", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/putStoneConfirmPlayer19", SWITCH_OFF);
		}
		if (bTip)
		{
			Save();
		}
	}

	public void SetPutStoneConfirmPlayer13(bool confirmState, bool bTip = true)
	{
		m_PutStoneConfirmPlayer13 = confirmState;
		if (m_PutStoneConfirmPlayer13)
		{
			SetElement("/setting/putStoneConfirmPlayer13", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/putStoneConfirmPlayer13", SWITCH_OFF);
		}
		if (bTip)
		{
			Save();
		}
	}

	public void SetPutStoneConfirmPlayer9(bool confirmState, bool bTip = true)
	{
		m_PutStoneConfirmPlayer9 = confirmState;
		if (m_PutStoneConfirmPlayer9)
		{
			SetElement("/setting/putStoneConfirmPlayer9", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/putStoneConfirmPlayer9", SWITCH_OFF);
		}
		if (bTip)
		{
			Save();
		}
	}

	public void SetPutStoneConfirmTry(bool confirmState, bool bTip = true)
	{
		m_PutStoneConfirmTry = confirmState;
		if (m_PutStoneConfirmTry)
		{
			SetElement("/setting/putStoneConfirmTry", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/putStoneConfirmTry", SWITCH_OFF);
		}
		if (bTip)
		{
			Save();
		}
	}

	public void SetPutStoneSwitch(int StoneSwitch, bool bTip = true)
	{
		m_putStoneSwitch = StoneSwitch;
		SetElement("/setting/StoneSwitch", StoneSwitch.ToString());
		if (bTip)
		{
			Save();
		}
	}

	/// <summary>
	/// int.Parse runs after the field is set but before either element is written. A non-numeric
	/// versionCode therefore throws with IOSSsignVersion already changed in memory and nothing
	/// written.
	/// </summary>
	public void SetIOSSsignVersion(string SsignVersion, string versionCode, bool version = true)
	{
		IOSSsignVersion = SsignVersion;
		VersionCode = int.Parse(versionCode);
		SetElement("/setting/IOSSsignVersion", SsignVersion);
		SetElement("/setting/IOSversionCode", versionCode);
		if (version)
		{
			Save();
		}
	}

	public void SetWXVersion(string WXVersion, bool version = true)
	{
		IOSWXVersion = WXVersion;
		SetElement("/setting/IOSWXVersion", IOSWXVersion);
		if (version)
		{
			Save();
		}
	}

	public void SetQuickMateTip(int quickMateTip, bool bTip = true)
	{
		m_quickMateTip = quickMateTip;
		SetElement("/setting/quickMateTip", quickMateTip.ToString());
		if (bTip)
		{
			Save();
		}
	}

	public void SetInGame(bool ingame, bool bSave = true)
	{
		m_InGame = ingame;
		if (ingame)
		{
			SetElement("/setting/ingame", SWITCH_ON);
		}
		else
		{
			SetElement("/setting/ingame", SWITCH_OFF);
		}
		if (bSave)
		{
			Save();
		}
	}

	/// <summary>
	/// Writes only the per-player element. The JudgeNum field is not changed here; ReadJudgeNum or
	/// Read refreshes it.
	/// </summary>
	public void SetJudgeNum(string JudgeNum, bool bSave = true)
	{
		SetElement("/setting/JudgeNum" + PlayerDataMgr.GetInstance().GetSelfPlayerUin(), JudgeNum);
		if (bSave)
		{
			Save();
		}
	}

	/// <summary>
	/// Writes '1' or '0' under the per-player name, which ReadFirstDiagram reads back. The
	/// FirstDiagram field is not updated here.
	/// </summary>
	public void SetFirstDiagram(bool bo, bool bSave = true)
	{
		if (bo)
		{
			SetElement("/setting/FirstDiagram" + PlayerDataMgr.GetInstance().GetSelfPlayerUin(), "1");
		}
		else
		{
			SetElement("/setting/FirstDiagram" + PlayerDataMgr.GetInstance().GetSelfPlayerUin(), "0");
		}
		if (bSave)
		{
			Save();
		}
	}

	/// <summary>
	/// Writes only the Date element; OldDate keeps its value until the next Read.
	/// </summary>
	public void SetDate(string dat, bool bSave = true)
	{
		SetElement("/setting/Date", dat);
		if (bSave)
		{
			Save();
		}
	}

	/// <summary>
	/// Returns without writing when the version is unchanged, so no Save happens either.
	/// </summary>
	public void SetVersion(string version, bool bSave = true)
	{
		if (m_version == version)
		{
			return;
		}
		m_version = version;
		SetElement("/setting/version", version);
		if (bSave)
		{
			Save();
		}
	}

	/// <summary>
	/// Writes, and optionally saves, only when the value actually changes.
	/// </summary>
	public void SetIsClickedPaizhaoShuzi(bool bo, bool bSave = true)
	{
		if (m_IsClickedPaizhaoShuzi != bo)
		{
			m_IsClickedPaizhaoShuzi = bo;
			SetElement("/setting/IsClickedPaizhaoShuzi", (!bo) ? SWITCH_OFF : SWITCH_ON);
			if (bSave)
			{
				Save();
			}
		}
	}

	public void SetDefaultRecognitonType(string type, bool bSave = true)
	{
		m_defaultRecognitonType = type;
		SetElement("/setting/defaultRecognitonType", type.ToString());
		if (bSave)
		{
			Save();
		}
	}

	/// <summary>
	/// The value is stored as decimal text, and Read reads it back with long.TryParse.
	/// </summary>
	public void SetRecognitionAvailableTime(long unixTime, bool bSave = true)
	{
		m_recognitionAvailableTime = unixTime;
		SetElement("/setting/recognitionAvailableTime", unixTime.ToString());
		if (bSave)
		{
			Save();
		}
	}

	public void SetIsShowPopupListPrompt(bool bo, bool bSave = true)
	{
		m_IsShowPopupListPrompt = bo;
		SetElement("/setting/IsShowPopupListPrompt", (!bo) ? SWITCH_OFF : SWITCH_ON);
		if (bSave)
		{
			Save();
		}
	}

	/// <summary>
	/// True exactly when try-move confirmation is switched off.
	/// </summary>
	public bool IsTryingPutStoneNoneConfirmEnabled()
	{
		bool result = false;
		if (!m_PutStoneConfirmTry)
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// True only when try-move confirmation is on and m_putStoneSwitch is 3. With the switch at 1
	/// or 2, this check and the follow-stone check both return false.
	/// </summary>
	public bool IsTryingPutStoneBottomConfirmEnabled()
	{
		bool result = false;
		if (m_putStoneSwitch == 3 && !IsTryingPutStoneNoneConfirmEnabled())
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Same rule as the bottom check, but for m_putStoneSwitch equal to 0.
	/// </summary>
	public bool IsTryingPutStoneFollowStoneConfirmEnabled()
	{
		bool result = false;
		if (m_putStoneSwitch == 0 && !IsTryingPutStoneNoneConfirmEnabled())
		{
			result = true;
		}
		return result;
	}
}
