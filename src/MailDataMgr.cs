/*
 * Keeps the client-side mail state behind one lazily created instance. It holds the server tag and
 * count from the mail-number reply, a list of MailInfo keyed by message ID, the last change type,
 * and a locally tracked mail number with a changed flag. Every ID-based lookup and delete goes
 * through FindMail and shares its first-match linear search. AddMail replaces an entry that has
 * the same ID instead of adding a second one.
 */
using System;
using System.Collections;

using RenviNor;

public class MailDataMgr
{
    private static MailDataMgr m_instance = null;

    private T2UMsgMailNum m_MailNumInfo;
    private ArrayList m_MailList;
    public Int32 m_nMailNum = 0;
    /// <summary>
    /// Starts true, so the first SetMailNum or GetMailChange reports a change even before any count
    /// has been set.
    /// </summary>
    public bool m_bMailChang = true;

    private T2UMsgMessageChange m_LastMailChange;

    public Int32 Result;
    public String ResultStr;
    public Int32 uni = 0;
    private MailDataMgr()
    {
        m_MailNumInfo = new T2UMsgMailNum();
        m_MailNumInfo.nServerTag = 0;
        m_MailNumInfo.nMsgNum = 0;

        m_MailList = new ArrayList();
        m_MailList.Clear();

        m_LastMailChange = new T2UMsgMessageChange();
        m_LastMailChange.nMessageType = 0;
    }

    /// <summary>
    /// Creates the instance on the first call; later calls return the same object, so all commands
    /// share this state.
    /// </summary>
    public static MailDataMgr GetInstance()
    {
        if (null == m_instance)
        {
            m_instance = new MailDataMgr();
        }
        return m_instance;
    }

    public void SetServerMailNumInfo(T2UMsgMailNum mailNumInfo)
    {
        m_MailNumInfo.nServerTag = mailNumInfo.nServerTag;
        m_MailNumInfo.nMsgNum = mailNumInfo.nMsgNum;
    }

    public Int32 ServerTag
    {
        get { return m_MailNumInfo.nServerTag; }
    }

    public Int32 ServerMailCount
    {
        get { return m_MailNumInfo.nMsgNum; }
    }

    //----------------------------------------------
    public Int32 GetMailCount()
    {
        return m_MailList.Count;
    }

    public bool GetMail(Int32 nMailIndex, out MailInfo outMail)
    {
        outMail = null;
        if (nMailIndex >= 0 && nMailIndex < m_MailList.Count)
        {
            outMail = (MailInfo)m_MailList[nMailIndex];
            return true;
        }
        return false;
    }
    /// <summary>
    /// Unlike the MailInfo overload, a miss leaves outMail as a fresh MsgUIData rather than null,
    /// so the return value is the only sign of failure.
    /// </summary>
    public bool GetMail(Int32 nMailIndex, out MsgUIData outMail)
    {
        outMail = new MsgUIData();
        if (nMailIndex >= 0 && nMailIndex < m_MailList.Count)
        {
            outMail = ((MailInfo)m_MailList[nMailIndex]).m_MailData;
            return true;
        }
        return false;
    }
    public void ClearMailAll()
    {
        m_MailList.Clear();
    }

    /// <summary>
    /// 销魂查询是否存在某人消息
    /// </summary>
    public Int32 FindMail(Int32 nMailID)
    {
        // Returns the index of the first entry whose nMsgID matches, or -1 when none does; the
        // scan walks the whole list.
        for (Int32 i = 0; i < m_MailList.Count; ++i )
        {
            MailInfo mail = m_MailList[i] as MailInfo;
            if (mail.nMsgID == nMailID)
            {
                return i;
            }
        }
        return -1;
    }
    public bool GetMailByID(Int32 nMailID, out MailInfo outMail)
    {
        outMail = null;
        Int32 nIndex = FindMail(nMailID);
        if (nIndex >= 0)
        {
            outMail = (MailInfo)m_MailList[nIndex];
            return true;
        }
        return false;
    }
    public bool GetMailByID(Int32 nMailID, out MsgUIData outMail)
    {
        outMail = new MsgUIData();
        Int32 nIndex = FindMail(nMailID);
        if (nIndex >= 0)
        {
            outMail = ((MailInfo)m_MailList[nIndex]).m_MailData;
            return true;
        }
        return false;
    }

    public void AddMail(MailInfo curMail)
    {
        AddMail(curMail.m_MailData);
    }
    /// <summary>
    /// Wraps the data in a new MailInfo. An entry with the same nMsgID is overwritten in place and
    /// keeps its position; otherwise the new one is appended.
    /// </summary>
    public void AddMail(MsgUIData curMail)
    {
        MailInfo mailAdd = new MailInfo(curMail);
        Int32 nIndex = FindMail(curMail.nMsgID);
        if (nIndex >= 0)
        {
            m_MailList[nIndex] = mailAdd;
        }
        else
        {
            m_MailList.Add(mailAdd);
        }
    }
    public bool DelMailByID(Int32 nMailID)
    {
        Int32 nIndex = FindMail(nMailID);
        if (nIndex >= 0)
        {
            m_MailList.RemoveAt(nIndex);
            return true;
        }
        return false;
    }
    public bool DelMail(Int32 nMailIndex)
    {
        if (nMailIndex >= 0 && nMailIndex < m_MailList.Count)
        {
            m_MailList.RemoveAt(nMailIndex);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Only the first nMsgNum entries of arrMsg are read. With bReplaceAll false, the batch merges
    /// into the existing list by ID.
    /// </summary>
    public void AddMail(T2UMsgMessageInfo t2uMailInfo, bool bReplaceAll)
    {
        if (bReplaceAll)
        {
            ClearMailAll();
        }
        for (Int32 i = 0; i < t2uMailInfo.nMsgNum; ++i)
        {
            AddMail(t2uMailInfo.arrMsg[i]);
        }
    }

    public void SetLastMailChangeType(T2UMsgMessageChange msgChange)
    {
        m_LastMailChange.nMessageType = msgChange.nMessageType;
    }
    public enMessageChange GetLastMailChangeType()
    {
        return (enMessageChange)(m_LastMailChange.nMessageType);
    }

    /// <summary>
    /// The flag stays true once set. With the flag false and 3 stored, passing 3 returns false and
    /// passing 4 returns true; only SetMailChange(false) clears it.
    /// </summary>
    public bool SetMailNum(Int32 num)
    {
        SetMailChange((m_nMailNum != num) || m_bMailChang);
        m_nMailNum = num;
        return GetMailChange();
    }
    public Int32 GetMailNum()
    {
        return m_nMailNum;
    }
    /// <summary>
    /// Never goes below zero; at 0 the call does nothing.
    /// </summary>
    public void ReduceMailNum()
    {
        if (m_nMailNum > 0)
        {
            m_nMailNum -= 1;
        }
    }
    public void SetMailChange(bool bChange)
    {
        m_bMailChang = bChange;
    }
    public bool GetMailChange()
    {
        return m_bMailChang;
    }
}
