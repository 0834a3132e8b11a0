/*
 * Holds one mail for the UI. The raw MsgUIData is kept in m_MailData, and its byte fields are
 * decoded as UTF-8 into the string fields when the object is built from that data.
 */
using System;
using System.Text;

using RenviNor;

public class MailInfo
{
    public MsgUIData m_MailData = new MsgUIData();

    public Int32 nMsgID;
    public string strTitle;
    public string strDec;
    public string nBirthTime;
    public Int32 nButtonType;
    public string nButtonInfo;
    public Int32 nButtonAct;
    public string strCgiURL;

    /// <summary>
    /// Leaves every field at its default, with m_MailData a new empty MsgUIData and nMsgID 0.
    /// </summary>
    public MailInfo()
    {

    }
    public MailInfo(MsgUIData mailData)
    {
        m_MailData = mailData;
        nMsgID = mailData.nMsgID;
        strTitle = Encoding.UTF8.GetString(mailData.strTitle);
        strDec = Encoding.UTF8.GetString(mailData.strDec);
        nBirthTime = Encoding.UTF8.GetString(mailData.nBirthTime);
        nButtonType = mailData.nButtonType;
        nButtonInfo = Encoding.UTF8.GetString(mailData.nButtonInfo);
        nButtonAct = mailData.nButtonAct;
        strCgiURL = Encoding.UTF8.GetString(mailData.strCgiURL);
        Log.Info("mail birthTime" + nBirthTime);
    }
}
