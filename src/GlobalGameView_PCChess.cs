/*
 * Holds chessbook records received from searches and the avatar URLs of their players.
 * PCChessBookManager.AddData parses a marker-delimited string into PCChessBook entries and drops
 * any whose id is already listed. AddHeaderUrl fills the avatar fields of every matching entry and
 * stores a built URL in UidHeaderUrlDic, keyed by user id.
 */
using System;
using sellalia;
using System.Collections.Generic;
using System.Security.Cryptography;
using RenviNor;
using UnityEngine;
/// <summary>
/// Filled field by field by AddData. Both avatar fields start at -2 until AddHeaderUrl writes the
/// values from player info.
/// </summary>
public class PCChessBook
{
	public long _id;
	public long _black_uid;
	public int _blackavatar = -2;
	public int _blackGrade;
	public string _blackNickname;
	public string _blackUsername;
	public int _blackCountry;
	public long _white_uid;
	public int _whiteavatar = -2;
	public int _whiteGrade;
	public string _whiteNickname;
	public string _whiteUsername;
	public int _whiteCountry;
	public int _resulttype;
	public int _resultvalue;
	public PCChessBookType _gameType;
	public int _rounds;
	public int _rulefirstsel;
	public int _rulekomi;
	public int _rulepiecesgiven;
	public int _playdetail;
	public int _ruletime;
	public string _date;
	public string _desc;
	public bool _bBlackPaid;
	public CHESSBOOK_VISIBLE_T _blackVisible;
	public bool _bWhitePaid;
	public CHESSBOOK_VISIBLE_T _whiteVisible;
	
	public int _handicap;
	public int _winner;
	public int _points;
	public string _blackavatarMd5;
	public string _whiteavatarMd5;
	public bool isFavorate;
	public int clienttype;
	public int commenttype;
	public bool IsHaveJieshuo;
    public int isJueyiOk;
}
//档前棋谱
public class PCChessBookPlayerInfo
{
    public string blackName;
    public long blackUid;
    public string blackAvatar;
    public string whiteName;
    public long whiteUid;
    public string whiteAvatar;
    public int clienttype;
}
/// <summary>
/// Add ignores an id that is already present, so the first URL stored for a user is kept.
/// </summary>
public class UidHeaderUrlDic : SingletonBase<UidHeaderUrlDic>
{
    public Dictionary<long, string> m_userHeaderUrl = new Dictionary<long, string>();
    public void Add(long id,string headerurl)
    {
        if(!m_userHeaderUrl.ContainsKey(id))
        {
            m_userHeaderUrl.Add(id, headerurl);
        }
    }
    /// <summary>
    /// When the id is missing, it returns false and sets ret to null.
    /// </summary>
    public bool Find(long id, out string ret)
    {
        bool find = false;
        ret = null;
        if (m_userHeaderUrl.ContainsKey(id))
        {
            ret = m_userHeaderUrl[id];
            find = true;
        }
        return find;
    }
}
public class PCChessBookManager : SingletonBase<PCChessBookManager>
{
	public static int STEPNUM = 30;

    /// <summary>
    /// This is the only list that AddData, AddHeaderUrl, FindChessbookByid and Reset read or
    /// change.
    /// </summary>
    public List<PCChessBook> pcChessBookList = new List<PCChessBook>();

    public List<PCChessBook> serchChessBookList = new List<PCChessBook>();
    public List<PCChessBook> otherChessBookList = new List<PCChessBook>();

    public List<List<string>> qipudaquanlist = new List<List<string>>();

    public Dictionary<string, List<string>> dicQipu = new Dictionary<string, List<string>>();

    public ClickType clicktype;
    public ClickType lastclicktype;
    public SerchType serchType;
    public string PlayerNickName;
    public string PlayerName;
    public int PlayerUid;
    public int getPage;
    public int totalPage;
    public bool isSavePos;
    public float PcScrollPosY;
    public int commenttype;
    public string Title;

    public void AddData(string dataStr)
    {
        
        // Drops the first character, then removes the start and end markers. The rest is split
        // into records on the list marker, and each record is split into fields on the detail
        // marker.
        var body = dataStr.Remove(0, 1).Replace("[sellalia_qp]", string.Empty).Replace("[sellalia_end]", string.Empty);
        string[] records = body.Split(new string[] { "[sellalia_game_detail_list]" }, StringSplitOptions.None);
        for (int i = 0; i < records.Length; i++)
        {
            string record = records[i];
            string[] fields = record.Split(new string[] { "[sellalia_game_detail]" }, StringSplitOptions.None);

            Log.Info("[sellalia_game_detail] length" + fields.Length);
            PCChessBook chessbook = new PCChessBook();
            // A record with one field or none ends the whole method, so any records after it are
            // skipped.
            if (fields.Length <= 1)
                return;
            // Only field indices 0 to 14, 17, 20 and 21 are read. A record must therefore have at
            // least 22 fields, and its numeric fields must parse as numbers.
            chessbook._id = long.Parse(fields[0]);
            chessbook._black_uid = long.Parse(fields[1]);
            chessbook._blackGrade = int.Parse(fields[2]);
            chessbook._blackNickname = fields[3];
            chessbook._blackUsername = fields[4];
            chessbook._blackCountry = int.Parse(fields[5]);
            chessbook._white_uid = long.Parse(fields[6]);
            chessbook._whiteGrade = int.Parse(fields[7]);
            chessbook._whiteNickname = fields[8];
            chessbook._whiteUsername = fields[9];
            chessbook._whiteCountry = int.Parse(fields[10]);
            chessbook._winner = int.Parse(fields[11]);
            chessbook._points = int.Parse(fields[12]);
            chessbook._gameType =(PCChessBookType)int.Parse(fields[13]);
            chessbook._rounds = int.Parse(fields[14]);      
            chessbook._rulefirstsel = int.Parse(fields[17]);  
            chessbook._date = fields[20];
            chessbook._desc = fields[21];
            // For a side whose country code is not 86, the displayed nickname is replaced by the
            // username.
            if (chessbook._blackCountry != 86)
            {
                chessbook._blackNickname = chessbook._blackUsername;
            }
            if (chessbook._whiteCountry != 86)
            {
                chessbook._whiteNickname = chessbook._whiteUsername;
            }
            // Entries are de-duplicated by _id, and the copy already in the list is kept.
            if (FindChessbookByid(chessbook._id) == null)
            {
                pcChessBookList.Add(chessbook);
            } 
        } 
    }
    // PC棋谱增加头像
    public void AddHeaderUrl(RenviNor.MsgPCChessPlayerInfo info, string url)
    {
        // A user can be black in some entries and white in others. Each match is updated,
        // including both sides of one entry if both uids are equal.
        for (int i = 0; i < pcChessBookList.Count; i++)
        {
            if (pcChessBookList[i]._black_uid == info.userid)
            {
                pcChessBookList[i]._blackavatar = info.avatar;
                pcChessBookList[i]._blackavatarMd5 = info.avatarMd5;
            }
            if (pcChessBookList[i]._white_uid == info.userid)
            {
                pcChessBookList[i]._whiteavatar = info.avatar;
                pcChessBookList[i]._whiteavatarMd5 = info.avatarMd5;
            }
        }
        SingletonBase<UidHeaderUrlDic>.instance.Add(info.userid, AvatarMd(info.avatar, info.userid.ToString(), info.avatarMd5 ));

    }
    /// <summary>
    /// A value of -1 or less fills the custom template with "id/md5". Otherwise the avatar is
    /// zero-padded to two digits, for example 5 becomes "05", and placed into the default template.
    /// </summary>
    string AvatarMd(int avatar, string id, string avatarMd5)
    {
        if (avatar <= -1)
        {
            return string.Format(ShowTypeManager.GetInstance().m_PCCustomHeaderUrl, id + "/" + avatarMd5);
        }
        else
        {
            string avt = string.Format("{0:D2}", avatar);
            return string.Format(ShowTypeManager.GetInstance().m_PCDefaultHeaderUrl, avt);
        }
    }
    /// <summary>
    /// Linear scan that returns the first entry with that id, or null if there is none.
    /// </summary>
    public PCChessBook FindChessbookByid(long id)
    {
        for (int i = 0; i < pcChessBookList.Count; i++)
        {
            if (id == pcChessBookList[i]._id)
                return pcChessBookList[i];
        }
        return null;
    }
    /// <summary>
    /// Same scan as FindChessbookByid, but over otherChessBookList.
    /// </summary>
    public PCChessBook FindOtherChessbookByid(long id)
    {
        for (int i = 0; i < otherChessBookList.Count; i++)
        {
            if (id == otherChessBookList[i]._id)
                return otherChessBookList[i];
        }
        return null;
    }
    /// <summary>
    /// Replaces pcChessBookList with a new empty list, leaving the other lists and fields
    /// unchanged. Code that still holds the old list still sees its items.
    /// </summary>
    public void Reset()
    {
        pcChessBookList = new List<PCChessBook>();
    }


}
