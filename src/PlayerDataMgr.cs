/*
 * Lazily created singleton that keeps two PlayerDataVO slots indexed by view seat: slot 0 is the
 * local player and slot 1 the opponent. AddPlayer decodes a server user-enter message and compares
 * its uin with the login uin from PlayerLoginDataMgr to choose the slot. It then copies the fields
 * into the existing slot object. Lookups by seat id, player id or uin scan both slots. Slots are
 * never replaced, only reset or overwritten, and getters return the live slot objects.
 */
using System;

public class PlayerDataMgr
{
    /// <summary>
    /// Every slot is filled with a fresh, reset PlayerDataVO, so later code can write fields
    /// without null checks.
    /// </summary>
    private PlayerDataMgr()
    {
        m_playerData = new PlayerDataVO[MAX_PLAYERNUM];
        for (int i = 0; i < MAX_PLAYERNUM; i++)
        {
            m_playerData[i] = new PlayerDataVO();
        }
    }
    /// <summary>
    /// Creates the instance on the first call; every later call returns the same object.
    /// </summary>
    public static PlayerDataMgr GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new PlayerDataMgr();
        }
        return m_instance;
    }

    public int GetMaxPlayerNum()
    {
        return MAX_PLAYERNUM;
    }

    /*
        PlayerDataVO AddPlayer(T2UMsgUserEnter playerData)
        传入数据：服务器发来N个座话信息
        返回：还回数据--- PlayerDataVO 当前座话的数据(这里的数据很关键，包括了对手数据)
        描述：将当前的座话数据保存到数组里面，返回当前数据
     */

    public PlayerDataVO AddPlayer(RenviNor.T2UMsgUserEnter playerData)
    {
        //重连时也有删除所有人在添加的过程》


        int playerLen = 0;
        ZalnoMex.GOPlayerInfo playInfoGo = new ZalnoMex.GOPlayerInfo();
        // Decodes the extra player-info buffer sent with the message; only its nDan and
        // nQiLi-style fields (nDan, iQiLi) are used below, as nGrade and nRP.
        playInfoGo.unpack(ref playerData.szSoPlayerInfoBuf, playerData.shSoPlayerInfoLen, ref playerLen, 0);

        uint selfUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();//自己的账号

        int nPlayerId = -1;
        PlayerDataVO playerDataVO_T = new PlayerDataVO();
        // When the entering uin is our own login uin, both slots are cleared first, so an opponent
        // entry received before our own entry is wiped and must be sent again.
        if (selfUin == playerData.playerUin)//是自己
        {
            ResetAllPlayerData();
            nPlayerId = 0;
        }
        else
        {
            int selfSeat = GetPlayerSeatIdByViewSeatId(0);
            // Any other uin goes to slot 1, overwriting whoever was stored there.
            nPlayerId = 1;
        }

        playerDataVO_T.playerId = playerData.playerId;
        playerDataVO_T.playerUin = playerData.playerUin;
        playerDataVO_T.playerSvrStatus = playerData.playerSvrStatus;
        playerDataVO_T.tableId = playerData.tableId;
        playerDataVO_T.seatId = playerData.seatId;
        playerDataVO_T.clientType = playerData.nClientType;
        playerDataVO_T.accountType = (int)playerData.nAccountType;
        playerDataVO_T.gender = playerData.gender;
        playerDataVO_T.happyBeanNum = playerData.happyBean;
        // The nickname buffer is passed through FliterInvalidString before UTF-8 decoding; the URL
        // is decoded only up to the length GetByteArrayLenth reports.
        playerDataVO_T.nickName = System.Text.Encoding.UTF8.GetString(StringHelper.FliterInvalidString(playerData.nickName, 0));
        playerDataVO_T.headPicUrl = System.Text.Encoding.UTF8.GetString(playerData.headPicUrl, 0, StringHelper.GetByteArrayLenth(playerData.headPicUrl));
        playerDataVO_T.nGrade = playInfoGo.nDan;
        playerDataVO_T.nRP = playInfoGo.iQiLi;

        // Account type 3 is treated as a guest: gender 1, nickname "V" plus the uin (uin 12345
        // gives "V12345"), and an empty head URL, matching SetGuestInfo.
        if (playerDataVO_T.accountType == 3) //游客
        {
            playerDataVO_T.gender = 1;
            playerDataVO_T.nickName = "V" + playerDataVO_T.playerUin;
            playerDataVO_T.headPicUrl = "";
        }


        // The slot receives a field-by-field copy, so the returned temporary object is not the
        // stored one and later edits to it do not reach m_playerData.
        AddPlayerByViewSeat(nPlayerId, playerDataVO_T);

        return playerDataVO_T;
    }

    /// <summary>
    /// viewSeatId must be 0 or 1, or indexing throws. Fields not copied here, such as
    /// playerClientStatus, platNickName and the match counters, keep their previous values in the
    /// slot.
    /// </summary>
    public void AddPlayerByViewSeat(int viewSeatId, PlayerDataVO playerData)
    {
        //玩家id，是唯一标识，由服务器负责管理
        m_playerData[viewSeatId].playerId = playerData.playerId;

        //玩家uin
        m_playerData[viewSeatId].playerUin = playerData.playerUin;

        //当前玩家状态，参考WebSocketProtocol.E_BasePlayerSvrStatus_Online_Ready
        m_playerData[viewSeatId].playerSvrStatus = playerData.playerSvrStatus;
        //玩家选择的桌号
        m_playerData[viewSeatId].tableId = playerData.tableId;
        //玩家所在的椅子号
        m_playerData[viewSeatId].seatId = playerData.seatId;
        //玩家登录的客户端类型
        m_playerData[viewSeatId].clientType = playerData.clientType;
        //账号类型
        m_playerData[viewSeatId].accountType = playerData.accountType;
        //性别
        m_playerData[viewSeatId].gender = playerData.gender;
        //玩家所拥有的钻石数
        m_playerData[viewSeatId].diamondNum = playerData.diamondNum;
        //玩家所拥有的欢乐豆
        m_playerData[viewSeatId].happyBeanNum = playerData.happyBeanNum;
        //玩家昵称
        m_playerData[viewSeatId].nickName = playerData.nickName;
        //玩家游戏内用户名
        m_playerData[viewSeatId].userName = playerData.userName;

        //玩家头像URL
        m_playerData[viewSeatId].headPicUrl = playerData.headPicUrl;

        m_playerData[viewSeatId].mark = playerData.mark;
        m_playerData[viewSeatId].occupation = playerData.occupation;
        m_playerData[viewSeatId].country = playerData.country;

        m_playerData[viewSeatId].nGrade = playerData.nGrade;
        m_playerData[viewSeatId].suregrade = playerData.suregrade;
        m_playerData[viewSeatId].nRP = playerData.nRP;
        m_playerData[viewSeatId].nSelected = playerData.nSelected;
        m_playerData[viewSeatId].nRecent = playerData.nRecent;
        // Array.Copy uses the source length, so a source longer than the slot's arrays (64 chars,
        // 4 shorts) throws instead of truncating.
        Array.Copy(playerData.szRecent, m_playerData[viewSeatId].szRecent, playerData.szRecent.Length);
        Array.Copy(playerData.nCondition, m_playerData[viewSeatId].nCondition, playerData.nCondition.Length);
        m_playerData[viewSeatId].nWin = playerData.nWin;
        m_playerData[viewSeatId].nLose = playerData.nLose;
        m_playerData[viewSeatId].nWinRate = playerData.nWinRate;

        Log.Info("PlayerDataMgr::AddPlayerByViewChair::viewSeat is " + viewSeatId + ";Seat is " + m_playerData[viewSeatId].seatId + ";Uin is " + m_playerData[viewSeatId].playerUin);
    }

    public void RemovePlayerByPlayerId(int playerId)
    {
        for (int i = 0; i < MAX_PLAYERNUM; i++)
        {
            if (m_playerData[i].playerId == playerId)
            {
                // Only the opponent slot is reset; a matching self slot is left as it is. The scan
                // stops at the first match.
                if (i > 0)
                {
                    m_playerData[i].Reset();
                }
                else if (i == 0)
                {
                }
                break;
            }
        }
    }

    /*
    PlayerDataVO GetPlayerByViewSeat(int viewSeatId)
    传入数据：一个状态值，int; 内定位数：0 自己，1 对手
    返回数据：PlayerDataVO玩家详细数据
    描述：返回服务器想要的数据(一般是查看对手数据时使用)
     */
    public PlayerDataVO GetPlayerByViewSeat(int viewSeatId)
    {
        // Returns the live slot, so changes made by the caller alter the stored data; only 0 and 1
        // are valid.
        return m_playerData[viewSeatId];
    }

    // 用的玩家界面位置获取椅子编号
    public int GetPlayerSeatIdByViewSeatId(int viewSeatId)
    {
        // Returns -1 when the slot has been reset.
        int nSeatId = m_playerData[viewSeatId].seatId;
        return nSeatId;
    }

    // 使用椅子编号获取玩家界面位置
    public int GetPlayerViewSeatIdBySeatId(int seatId)
    {
        int ViewSeatId = 0;
        // The last matching slot wins, and an unmatched seat returns 0, the self slot. For
        // example, seat 5 with no match gives 0.
        for (int i = 0; i < MAX_PLAYERNUM; i++)
        {
            if (m_playerData[i].seatId == seatId)
            {
                ViewSeatId = i;
            }
        }

        return ViewSeatId;
    }

    //设置玩家本身的游戏状态
    public void SetSelfPlayerStatus(PLAYER_STATUS playerStatus)
    {
        m_playerData[0].playerClientStatus = playerStatus;
        Log.Info("PlayerDataMgr::SetSelfPlayerStatus :" + m_playerData[0].playerClientStatus);
    }

    //获取自身的id
    public int GetSelfPlayerId()
    {
        return m_playerData[0].playerId;
    }

    public PlayerDataVO GetPlayerByPlayeId(int id)
    {
        // Never returns null: an unknown id yields a new blank object, while a match returns the
        // live slot, the last match winning.
        PlayerDataVO player = new PlayerDataVO();
        for (int i = 0; i < MAX_PLAYERNUM; i++)
        {
            if (m_playerData[i].playerId == id)
            {
                player = m_playerData[i];
            }
        }

        return player;
    }

    //获取自身的平台uin
    public uint GetSelfPlayerUin()
    {
        return m_playerData[0].playerUin;
    }
    //由椅子号获取玩家uin
    public uint GetPlayerUinBySeatId(int seatId)
    {
        // Returns 0 when no slot has this seat.
        uint uin = 0;
        for (int i = 0; i < MAX_PLAYERNUM; i++)
        {
            if (m_playerData[i].seatId == seatId)
            {
                uin = m_playerData[i].playerUin;
            }
        }
        return uin;
    }


    public bool IsSelf(int seatId)
    {
        int ViewSeatId = -1;
        for (int i = 0; i < MAX_PLAYERNUM; i++)
        {
            if (m_playerData[i].seatId == seatId)
            {
                ViewSeatId = i;
            }
        }
        // True only when the last slot matching seatId is slot 0; if self sits at seat 2 and the
        // opponent at seat 3, seat 2 gives true and seats 3 or 7 give false.
        if (ViewSeatId == 0)
        {
            return true;
        }
        return false;
    }

    //获取自身的客户端类型
    public int GetSelfPlayerClientType()
    {
        return m_playerData[0].clientType;
    }

    //获取自身的游戏状态
    public PLAYER_STATUS GetSelfPlayerStatus()
    {
        return m_playerData[0].playerClientStatus;
    }

    //由playerId设置玩家的欢乐豆信息
    public void SetPlayerHappyBeanNumByPlayerId(int playerId, long beanNum)
    {
        for (int i = 0; i < MAX_PLAYERNUM; i++)
        {
            // Only the first slot with this id is updated.
            if (m_playerData[i].playerId == playerId)
            {
                m_playerData[i].happyBeanNum = beanNum;
                break;
            }
        }
    }

    public void SetSelfDiamondAndHappyBean(int diamondNum, long happyBeanNum)
    {
        // Both values are written to the self slot only.
        m_playerData[0].diamondNum = diamondNum;
        m_playerData[0].happyBeanNum = happyBeanNum;
    }

    public void SetSelfInfo(RenviNor.T2UMsgSelfInfo selfInfo)
    {
        // Only gender, nickname and head URL of slot 0 change; the other self fields are kept.
        m_playerData[0].gender = selfInfo.gender;

        m_playerData[0].nickName = System.Text.Encoding.UTF8.GetString(StringHelper.FliterInvalidString(selfInfo.nickName, 0));
        Log.Info("SetSelfInfo platNickName: " + m_playerData[0].platNickName);

        m_playerData[0].headPicUrl = System.Text.Encoding.UTF8.GetString(selfInfo.headPicUrl, 0, StringHelper.GetByteArrayLenth(selfInfo.headPicUrl));
    }

    public void SetGuestInfo(int seatId)
    {
        // The argument is used directly as an array index, so only 0 and 1 are valid values here.
        m_playerData[seatId].accountType = 3;
        m_playerData[seatId].gender = 1;
        m_playerData[seatId].nickName = "V" + m_playerData[seatId].playerUin;
        m_playerData[seatId].headPicUrl = "";
    }

    public void ResetAllPlayerData()
    {
        for (int i = 0; i < MAX_PLAYERNUM; i++)
        {
            m_playerData[i].Reset();
        }
    }

    public int GetGender(int genderID)
    {
        // Returns 2 when genderID equals the Female enum value or 2, otherwise 1 (for example 0
        // gives 1). It also stores the result in the public gender field.
        if (genderID == (int)ObnoNexMsg.E_Gender.Female || genderID == 2)
        {
            //女
            gender = 2;
        }
        else
        {
            gender = 1;
        }
        return gender;
    }

    public PlayerDataVO GetPlayerByViewSeatEx(int viewSeatId)
    {
        // Same live-slot lookup as GetPlayerByViewSeat.
        return m_playerData[viewSeatId];
    }

    /// <summary>
    /// Fixes the slot count at two; every scan and the constructor loop use it.
    /// </summary>
    private const int MAX_PLAYERNUM = 2;
    private static PlayerDataMgr m_instance;
    private PlayerDataVO[] m_playerData;

    /// <summary>
    /// Holds the result of the most recent GetGender call.
    /// </summary>
    public int gender;

    public long Money;
}
