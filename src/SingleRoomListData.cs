/*
 * Converts RenviNor message structs into plain objects for the friend-room list. Byte-array text
 * fields become UTF-8 strings, mostly cut by their paired length fields, and nested records are
 * converted by their own classes. FetchDateList builds one DateExt per room it carries. Each
 * DateExt builds its DateInfo, its DateSvrInfo and one PlayerDataExt_Ex per friend.
 * FetchDataList.AddList passes the converted rooms to its base list. Each FromData method logs the
 * values it converted.
 */
using System.Collections.Generic;
using System.Text;

//封神战绩墙
//好友信息数据
public class PlayerDataExt_Ex
{
    public uint dwUin;                                 //好友uin
    public int iAccountType;                          //好友帐号类型 openservice_acctype_enum
    public int iRelationID;                           //好友关系 
    public string szIdent;         //好友openid
    public string strNick;         //好友昵称
    public string strAlbumURL;     //头像

    public PlayerDataExt_Ex(RenviNor.TPlayerDataExt_Ex playerdata)
    {
        FromData(playerdata);
    }

    public void FromData(RenviNor.TPlayerDataExt_Ex playerdata)
    {
        dwUin = playerdata.dwUin;
        iAccountType = playerdata.iAccountType;
        iRelationID = playerdata.iRelationID;
        szIdent = Encoding.UTF8.GetString(playerdata.szIdent, 0, playerdata.szIdent.Length);
        // The nick and album URL are decoded only up to their length fields, so bytes past those
        // lengths are ignored.
        strNick = Encoding.UTF8.GetString(playerdata.szNick, 0, playerdata.nNickLen);
        strAlbumURL = Encoding.UTF8.GetString(playerdata.szAlbumURL, 0, playerdata.nAlbumURLLen);

        // The album URL gets a suffix chosen by account type: "/96" for type 1, "100" for type 2,
        // and none for any other value.
        if (iAccountType == 1)
        {
            strAlbumURL = strAlbumURL + "/96";
        }
        else if (iAccountType == 2)
        {
            strAlbumURL = strAlbumURL + "100";
        }
        Log.Info("TSDKMessage.TPlayerDataExt_Ex::dwUin_" + dwUin +
            "_iAccountType_" + iAccountType +
            "_iRelationID_" + iRelationID +
            "_szIdent_" + szIdent +
            "_strNick_" + strNick +
            "_strAlbumURL_" + strAlbumURL);
    }

}

//一个好友房的基本信息
public class DateInfo
{
    public short nDateIDLen; //dataid长度
    public byte[] szDateID; //dataid
    public string szDateStr; //牌局描述

    /// <summary>
    /// Leaves the length at 0 and the array and string null.
    /// </summary>
    public DateInfo()
    {

    }

    public DateInfo(RenviNor.TDateInfo_Ex dateinfo)
    {
        FromData(dateinfo);
    }

    public void FromData(RenviNor.TDateInfo_Ex dateinfo)
    {
        nDateIDLen = dateinfo.nDateIDLen;
        // Array assignment copies the reference, so this shares the message's byte array, and
        // later writes to it show up here.
        szDateID = dateinfo.szDateID;
        szDateStr = Encoding.UTF8.GetString(dateinfo.szDateStr, 0, dateinfo.nDateStrLen);
        Log.Info("TSDKMessage.TDateInfo_Ex::__szDateStr_" + szDateStr);
    }
}
//一个好友房的详细信息
public class DateSvrInfo
{
    public uint dwSvrID;             //房间的服务器ID
    public uint dwRoomID;            //房间ID
    public uint dwExpireTime;       //牌局过期时间unix_timestamp;
    public uint dwSceneID; //场景ID
    public DateSvrInfo(RenviNor.TDateSvrInfo_Ex dateSvrinfo)
    {
        FromData(dateSvrinfo);
    }
    public void FromData(RenviNor.TDateSvrInfo_Ex dateSvrinfo)
    {
        dwSvrID = dateSvrinfo.dwSvrID;
        dwRoomID = dateSvrinfo.dwRoomID;
        dwExpireTime = dateSvrinfo.dwExpireTime;
        dwSceneID = dateSvrinfo.dwSceneID;
        Log.Info("TSDKMessage.TDateSvrInfo_Ex::dwSvrID_" + dwSvrID +
            "__dwRoomID_" + dwRoomID + "__dwExpireTime_" + dwExpireTime +
            "__dwSceneID_" + dwSceneID);

    }
}

//一个玩家的基本信息
public class UsrBaseInfo
{
    public uint dwUin;                //玩家的uin
    public int iGameID;              //游戏的id
    public int iAccountType;        // 用户类型
    public int iPlatID;               //平台
    public string strOpenID;         //userid

    public UsrBaseInfo(RenviNor.TUsrBaseInfo_Ex baseinfo)
    {
        FromData(baseinfo);
    }

    public void FromData(RenviNor.TUsrBaseInfo_Ex baseinfo)
    {
        dwUin = baseinfo.dwUin;
        iGameID = baseinfo.iGameID;
        iAccountType = baseinfo.iAccountType;
        iPlatID = baseinfo.iPlatID;
        strOpenID = Encoding.UTF8.GetString(baseinfo.szOpenID, 0, baseinfo.nOpenIDLen);
        Log.Info("TSDKMessage.TUsrBaseInfo_Ex::dwUin_" + dwUin + "__iGameID_" + iGameID + "__iAccountType_" + iAccountType +
            "__iPlatID_" + iPlatID + "__strOpenID_" + strOpenID);
    }
}



//2.0:好友房列表信息
public class DateExt
{
    public DateInfo stDataInfo;
    public DateSvrInfo stDateSvrInfo;
    public int iPlayNum;
    public int iFriendNum;
    public List<PlayerDataExt_Ex> friendlist;

    public DateExt(RenviNor.TDateExt dateExt)
    {
        FromData(dateExt);
    }

    public void FromData(RenviNor.TDateExt dateExt)
    {
        // Each call builds fresh nested objects and replaces the old ones; nothing is updated in
        // place.
        stDataInfo = new DateInfo(dateExt.stDataInfo);
        stDateSvrInfo = new DateSvrInfo(dateExt.stDateSvrInfo);

        iPlayNum = dateExt.iPlayNum;
        iFriendNum = dateExt.iFriendNum;
        // A new list on every call keeps repeated FromData calls from piling up friends. An
        // iFriendNum of 0 yields an empty list, not null.
        friendlist = new List<PlayerDataExt_Ex>();
        // Friends are read up to iFriendNum, not up to the array length. A count larger than
        // astFriendInfo throws IndexOutOfRangeException.
        for (int i = 0; i < iFriendNum; i++)
        {
            friendlist.Add(new PlayerDataExt_Ex(dateExt.astFriendInfo[i]));

        }
        Log.Info("TSDKMessage.TDateExt::iPlayNum_" + iPlayNum + "__iFriendNum_" + iFriendNum + "__friendlist.count_" + friendlist.Count);
    }
}
public class FetchDateList
{
    public short nResultID;
    public UsrBaseInfo stUsrInfo;
    public int iDateListTotalNum;
    public int iDateListNum;
    public List<DateExt> listdate;

    public FetchDateList(RenviNor.T2UMsgFetchDateList onFetchDatelist)
    {
        FromData(onFetchDatelist);
    }

    public void FromData(RenviNor.T2UMsgFetchDateList onFetchDatelist)
    {
        nResultID = onFetchDatelist.nResultID;
        iDateListTotalNum = onFetchDatelist.iDateListTotalNum;
        // iDateListNum counts the rooms in this message. iDateListTotalNum is kept separately and
        // later passed on as the overall total.
        iDateListNum = onFetchDatelist.iDateListNum;
        stUsrInfo = new UsrBaseInfo(onFetchDatelist.stUsrInfo);
        listdate = new List<DateExt>();
        // A count of 0 leaves listdate empty, and a count larger than astDateList throws
        // IndexOutOfRangeException.
        for (int i = 0; i < onFetchDatelist.iDateListNum; i++)
        {
            listdate.Add(new DateExt(onFetchDatelist.astDateList[i]));
        }
        Log.Info("TSDKMessage.T2UMsgFetchDateList::nResultID_" + nResultID + "__iDateListTotalNum_" + iDateListTotalNum +
            "__iDateListNum_" + iDateListNum + "__listdatet.count_" + listdate.Count);
    }
}
public class FetchDataList : BaseList<DateExt>
{
    public FetchDataList()
    {
    }

    /// <summary>
    /// A full FetchDateList is built, but only its room list, this message's room count and the
    /// total reach the base AddList, together with startindex. The result id and the user info are
    /// dropped.
    /// </summary>
    public void AddList(RenviNor.T2UMsgFetchDateList fetchDate, int startindex)
    {
        FetchDateList friendList = new FetchDateList(fetchDate);
        AddList(friendList.listdate, startindex, friendList.iDateListNum, friendList.iDateListTotalNum);
    }
}
