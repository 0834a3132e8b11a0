using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using RenviNor;

/// <summary>
/// The player's texts and addresses outside the TSDK: the invite that a share or a friend message
/// carries and a push message brings back (MsgCGIInvite as "key=value&amp;..."), the player's part
/// of the activity page address, and a PC account's head picture.
/// </summary>
public partial class CGIMaker
{
    /// <summary>
    /// The invite format this client writes and reads; an invite of another version is refused
    /// (GlobalView).
    /// </summary>
    public const int CurVersion = 1;

    /// <summary>
    /// An invite to a show, record or room (showId) of the kind showType (ApolloJiontType; 11 a
    /// refusal), with the inviter's nickname, a text and the room's date id.
    /// </summary>
    public static string GetInviteCgiMake(int boardSize, ulong showId, long showType, string nickname, string typeDesc, byte[] dateId = null)
    {
        StringBuilder text = new StringBuilder();
        Append(text, "version", CurVersion.ToString(CultureInfo.InvariantCulture));
        Append(text, "BoardSize", boardSize.ToString(CultureInfo.InvariantCulture));
        Append(text, "showid", showId.ToString(CultureInfo.InvariantCulture));
        Append(text, "showtype", showType.ToString(CultureInfo.InvariantCulture));
        Append(text, "nickname", nickname);
        Append(text, "typedesc", typeDesc);
        if (dateId != null)
        {
            Append(text, "dateid", Convert.ToBase64String(dateId));
        }
        return text.ToString();
    }

    /// <summary>
    /// The same invite where the id is a signed count (a friend room's date id length).
    /// </summary>
    public static string GetInviteCgiMake(int boardSize, long showId, long showType, string nickname, string typeDesc, byte[] dateId = null)
    {
        return GetInviteCgiMake(boardSize, (ulong)showId, showType, nickname, typeDesc, dateId);
    }

    /// <summary>
    /// Reads an invite made by GetInviteCgiMake into info; keys it does not hold keep their value.
    /// </summary>
    public static void PaserInviteCgi(string text, ref MsgCGIInvite info)
    {
        Dictionary<string, string> fields = ReadFields(text);
        string value;
        if (fields.TryGetValue("version", out value)) info.version = ToInt(value);
        if (fields.TryGetValue("BoardSize", out value)) info.BoardSize = ToInt(value);
        if (fields.TryGetValue("showid", out value)) info.showid = ulong.Parse(value, CultureInfo.InvariantCulture);
        if (fields.TryGetValue("showtype", out value)) info.showtype = ToInt(value);
        if (fields.TryGetValue("nickname", out value)) info.nickname = value;
        if (fields.TryGetValue("typedesc", out value)) info.typedesc = value;
        if (fields.TryGetValue("dateid", out value)) info.dateid = Convert.FromBase64String(value);
    }

    /// <summary>
    /// A push message carries an invite in the same form.
    /// </summary>
    public static void PaserXGPushMsg(string text, ref MsgCGIInvite info)
    {
        PaserInviteCgi(text, ref info);
    }

    /// <summary>
    /// The query that the activity page address ends with: the player's account and game uin.
    /// </summary>
    public static string ActivityCgiMake()
    {
        LoginInfo login = ApolloCommon.GetApolloLoginInfo();
        StringBuilder text = new StringBuilder("?");
        Append(text, "openid", login.OpenId);
        Append(text, "accounttype", login.AccountType.ToString(CultureInfo.InvariantCulture));
        Append(text, "clienttype", login.ClientType.ToString(CultureInfo.InvariantCulture));
        Append(text, "uin", PlayerLoginDataMgr.GetInstance().GetLoginDataUin().ToString(CultureInfo.InvariantCulture));
        return text.ToString();
    }

    /// <summary>
    /// The head picture of a PC account: a face id of -1 or less is the player's own picture
    /// (path under the custom address), any other is one of the default faces, two digits.
    /// </summary>
    public static string GetHeadUrl(int faceid, uint uid, string url)
    {
        if (faceid <= -1)
        {
            return string.Format(ShowTypeManager.GetInstance().m_PCCustomHeaderUrl, uid + "/" + url);
        }
        return string.Format(ShowTypeManager.GetInstance().m_PCDefaultHeaderUrl, string.Format("{0:D2}", faceid));
    }

    static void Append(StringBuilder text, string key, string value)
    {
        if (text.Length > 0 && text[text.Length - 1] != '?')
        {
            text.Append('&');
        }
        text.Append(key).Append('=').Append(UrlEncode(value));
    }

    static Dictionary<string, string> ReadFields(string text)
    {
        Dictionary<string, string> fields = new Dictionary<string, string>();
        foreach (string pair in (text ?? string.Empty).TrimStart('?').Split('&'))
        {
            int eq = pair.IndexOf('=');
            if (eq > 0)
            {
                fields[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
        }
        return fields;
    }

    static int ToInt(string value)
    {
        int number;
        return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
    }
}
