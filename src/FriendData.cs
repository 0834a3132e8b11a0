/*
 * Keeps a paged friend list for the UI and asks the native SDK for more pages. GetFriends sends a
 * length-prefixed protobuf request, and the reply is fed to AddInfos, which turns player records
 * into RankInfo entries in infos and raises list events. DelFriendInfo removes an entry and keeps
 * it in removeinfo so AddFriendInfo can put it back at indexRemove. AddDonnerInfo later fills
 * donation values into entries already in the list. ResetInfos must run before paging from the
 * start again, because it clears the list and the repeat-fetch guard.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using Apollo;
using RenviNor;
using ProtoBuf;
using System.Runtime.InteropServices;
/// <summary>
/// 关系链管理
/// </summary>
public class FriendData : SingletonBase<FriendData>
{

    //nstartFrom：拉取的起始掉在，0 ~ sCount-1 对应秀米上第 1 到 n 个，必须保证 0 ≤ nstartFrom＜sCount，否则返回参数无效
    //nFetchCnt：拉取个数，最多20 个
    public int friendNum = 0;
    /// <summary>
    /// Counts every player record AddInfos has handled, including records with a nonzero result,
    /// but not uids skipped as duplicates.
    /// </summary>
    public int infosNum = 0;
    public int indexRemove = 0;
    /// <summary>
    /// Start index of the last request sent; -1 means none, so the first call with index 0 is not
    /// blocked.
    /// </summary>
    public int lastIndex = -1;
    /// <summary>
    /// Set to false while the friend scene is current, or when a fetch starts, and to true when a
    /// delete or add happens in any other scene.
    /// </summary>
    public bool isDelorAddFriend = true;
    List<RankInfo> infos = new List<RankInfo>();
    public RankInfo removeinfo = null;
    public List<RankInfo> Infos
    {
        get { return infos; }
        set { infos = value; }
    }

    public override void Init()
    {
        infos = new List<RankInfo>();
    }

    /// <summary>
    /// 获取关系链信息
    /// </summary>
    /// <param name="startindex"> 起始索引，0 ~ sCount-1 对应秀米上第 1 到 n 个，必须保证 0 ≤ nstartFrom＜sCount，否则返回参数无效</param>
    /// <param name="num">nFetchCnt：拉取个数，最多20 个 </param>
    public void GetFriends(int startindex, int num = 20)
    {
        // Asking twice in a row for the same page is ignored, so a repeat call sends nothing until
        // ResetInfos puts lastIndex back to -1.
        if (startindex == lastIndex)
        {
            return;
        }
        isDelorAddFriend = false;
        lastIndex = startindex;
        WelteRex.FetchRelationChainRequest req = new WelteRex.FetchRelationChainRequest();
        req.uid = (uint)SingletonBase<AppData>.instance.PCUid;
        req.start_index = startindex;
        req.fetch_num = num;
        req.fetch_type = 1;    

        req.gameuin = PlayerDataMgr.GetInstance().GetSelfPlayerUin();
        RalmevelLog.ShowLog("+GetFriends=req.gameuin" + req.gameuin+"startindex="+startindex
            +"info count"+infos.Count
            +"num="+num);
        // A failure while reading account or login data is only logged; the request is still sent
        // with whatever fields were filled before the exception.
        try
        {
            IApolloAccountService accountService = IApollo.Instance.GetAccountService();
            ApolloAccountInfo accountInfo = new ApolloAccountInfo();
            ApolloResult accResult = accountService.GetRecord(ref accountInfo);
            req.open_id = accountInfo.OpenId;
            LoginInfo loginfo = ApolloCommon.GetApolloLoginInfo();   
            req.account_type = loginfo.AccountType;
            req.client_type = loginfo.ClientType;
            req.game_id = GameDefine.GameId;
            // The access token is copied the same way for QQ, Wechat, QRWechat and Guest accounts;
            // on any other platform access_token stays unset.
            if (accountInfo.Platform == ApolloPlatform.QQ)
            {
                if (accountInfo.GetToken(ApolloTokenType.Access) != null)
                {
                    req.access_token = accountInfo.GetToken(ApolloTokenType.Access).Value;
                }
                else
                {
                    Log.Info(" ApolloCommon loginfo.GetToken: QQAccess  is null");
                }
            }
            else if (accountInfo.Platform == ApolloPlatform.Wechat || accountInfo.Platform == ApolloPlatform.QRWechat)
            {
                if (accountInfo.GetToken(ApolloTokenType.Access) != null)
                {
                    req.access_token = accountInfo.GetToken(ApolloTokenType.Access).Value;
                }
                else
                {
                    Log.Info(" ApolloCommon loginfo.GetToken: WXAccess  is null");
                }
            }
            else if (accountInfo.Platform == ApolloPlatform.Guest)
            {
                if (accountInfo.GetToken(ApolloTokenType.Access) != null)
                {
                    req.access_token = accountInfo.GetToken(ApolloTokenType.Access).Value;
                }
                else
                {
                    Log.Info(" ApolloCommon loginfo.GetToken: GuestAccess  is null");
                }
            }

        }
        catch (Exception e)
        {
            Log.Error(e.ToString());
        }
        MemoryStream reqms = new MemoryStream();
        Serializer.Serialize<WelteRex.FetchRelationChainRequest>(reqms, req);
        // Frame layout: a two-byte big-endian length followed by the protobuf body. A 37-byte body
        // gives 39 bytes, starting 0x00 0x25.
        byte[] bytes = new byte[reqms.Length + 2];
        byte[] lenbyptes = BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder((short)reqms.Length));
        Buffer.BlockCopy(lenbyptes, 0, bytes, 0, 2);
        Buffer.BlockCopy(reqms.ToArray(), 0, bytes, 2, (int)reqms.Length);

        int cbSize = bytes.Length;	//长度不需要多出1位，可以直接复制2进制
        int nMID = (int)MSG_TENCENT_TYPE.MSG_RELATION_CHAIN_REQUEST;
        // The unmanaged copy is freed right after OnPBMessage returns, so the pointer is valid
        // only for the length of that call.
        IntPtr pData = Marshal.AllocHGlobal(cbSize);
        Marshal.Copy(bytes, 0, pData, cbSize);
        int nResult = TSDKService.OnPBMessage(nMID, cbSize, pData);
        Marshal.FreeHGlobal(pData);
        RalmevelLog.ShowLog("GetFriends nResult" + nResult);
    }

    public void ResetInfos()
    {
        infos.Clear();
        infosNum = 0;
        lastIndex = -1;
    }
    public void AddInfos(List<WelteRex.PlayerInfo> PlayerInfos)
    {
        int playercount = PlayerInfos.Count;
        List<RankInfo> newinfos = new List<RankInfo>();
        for (int i = 0; i < playercount; i++)
        {
            RankInfo info;
            int headindex;
            // Only records with result 0 become list entries. Other records are counted in
            // infosNum and logged.
            if (PlayerInfos[i].result == 0)
            {
                // A uid already in infos is skipped without touching infosNum, so an overlapping
                // page adds no duplicates.
                if (IsExit(PlayerInfos[i].uid.Value)) continue;
                info = new RankInfo();
                infosNum++;
                if (PlayerInfos[i].gameuinSpecified)
                {
                    info.dwM_uiUin = PlayerInfos[i].gameuin.Value;
                }
                info.uid = PlayerInfos[i].uid.Value;
                info.szM_abNick = PlayerInfos[i].user_name;
                // The rank index is the entry's position in infos at the moment it is appended.
                info.iM_iRankIndex = infos.Count;
                info.iM_iValue = PlayerInfos[i].dan.Value;
                info.m_iVip = (short)PlayerInfos[i].vip.Value;
                info.donnerValue = 0;
                headindex = PlayerInfos[i].faceid.Value;

                if (PlayerInfos[i].picture_urlSpecified)
                {
                    info.szM_abAlbumURL = SingletonBase<UserInfoData>.instance.GetHeadUrl(headindex, info.uid, PlayerInfos[i].picture_url);
                }
                else
                {
                    info.szM_abAlbumURL = SingletonBase<UserInfoData>.instance.GetHeadUrl(headindex,info.uid,string.Empty);

                }

                // With friendship 100, the relation id follows the login type: 2 for QQ and 1 for
                // WeiXin. Other login types leave the id at its default.
                if (PlayerInfos[i].friendship == 100)
                {
                    if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByQQ)
                    {
                        info.iM_iRelationID = 2;
                    }
                    else if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByWeiXin)
                    {
                        info.iM_iRelationID = 1;
                    }
                }
                else
                {
                    info.iM_iRelationID = 369;//游客
                }
                infos.Add(info);
                newinfos.Add(info);
            }
            else
            {
                infosNum++;
                RalmevelLog.ShowLog("i=" + i + "PlayerInfos[i].result=" + PlayerInfos[i].result);
            }
            
        }
        RalmevelLog.ShowLog("+GetFriends= cout="+Infos.Count);
        BaseBox.Destroy();
        SingletonBase<EventManager>.instance.Send(WEventType.ShowFriendList);
        // GetDonner carries only this call's new entries. It is sent whenever the whole list is
        // non-empty, so it can carry an empty list.
        if (infos.Count > 0)
        {
            SingletonBase<EventManager>.instance.Send(WEventType.GetDonner, new object[] { newinfos });
        }
    }

    /// <summary>
    /// Linear search by uid over the current list.
    /// </summary>
    private bool IsExit(uint uid)
    {
        for (int i = 0; i < infos.Count; i++)
        {
            if (uid == infos[i].uid)
            {
                RalmevelLog.ShowLog("uid is exit uid = " + uid);
                return true;
            }
        }
        return false;
    }
    public void AddFriendInfo()
    {
        // Apart from the scene check, this does nothing when there is no removed entry to restore.
        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/FriendScene")
        {
            isDelorAddFriend = false;
        }
        else
        {
            isDelorAddFriend = true;
        }
        if (removeinfo == null) return;

        try
        {
            Log.Error("indexRemove= " + indexRemove +"infos  count: "+infos.Count);
            if (IsExit((uint)removeinfo.uid)) {
                RalmevelLog.ShowLog("IsExit return");
                return;
            }
            // An index past the end appends the entry. An index equal to Count also lands at the
            // end, through Insert.
            if (indexRemove > infos.Count)
            {
                infos.Add(removeinfo);
            }
            else
            {
                infos.Insert(indexRemove, removeinfo);
            }
        }
        catch (Exception e)
        {
            Log.Error("Exception:  " + e.ToString());
        }
        SingletonBase<EventManager>.instance.Send(WEventType.ShowFriendList);
    }
    /// <summary>
    /// 移除关系链
    /// </summary>
    /// <param name="uid"></param>
    public void DelFriendInfo(uint uid)
    {
        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/FriendScene")
        {
            isDelorAddFriend = false;
        }
        else
        {
            isDelorAddFriend = true;
        }
        // If no entry matches, removeinfo becomes null, and a later AddFriendInfo puts nothing
        // back.
        RankInfo rankinfo = null;
        // The loop does not stop at the first match, so if a uid appears more than once, the last
        // matching entry is the one removed and kept.
        for (int i = 0; i < infos.Count; i++)
        {
            if (uid == infos[i].uid)
            {
                rankinfo = infos[i];
            }
        }
        removeinfo = rankinfo;
        if (infos.Contains(rankinfo))
        {
            RalmevelLog.ShowLog("remove info=" + rankinfo.szM_abNick);
            infos.Remove(rankinfo);
        }

    }



    /// <summary>
    /// Donation values are matched by game uin, not uid. Entries whose gameuin was never set keep
    /// the default uin, and a later donor record with the same uin overwrites an earlier one.
    /// </summary>
    public void AddDonnerInfo(TDonnerInfo[] DonerInfo)
    {
        for (int i = 0; i < DonerInfo.Length; i++)
        {
            for (int j = 0; j < infos.Count; j++)
            {
                if (DonerInfo[i].dwUin == infos[j].dwM_uiUin)
                {
                    infos[j].donnerValue = DonerInfo[i].iValue;
                }
            }
        }
        SingletonBase<EventManager>.instance.Send(WEventType.ShowFriendList);
    }
}
