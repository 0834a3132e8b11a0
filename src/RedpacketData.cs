/*
 * Holds client state for red packets: a cache of packets by id, the packet last received or
 * grabbed, send limits, and the local user's profile sent with grab requests. Init registers a
 * handler for the post broadcast, which fills or updates a cached Redpacket and raises showRed.
 * GrabRedFirst sends a first-snatch request. Its callback either records the result on the cached
 * packet and opens RedpacketPanel with FirstGrabRed, or shows an error message. Helpers pick count
 * limits by amount, sort bill lists, find the largest share and format times.
 */
using System.Collections.Generic;
using proto;
/// <summary>
/// One red packet as cached by RedpacketData; dicRedpacke and getRedpacket share entries by
/// reference, so edits through either are seen by both.
/// </summary>
public class Redpacket
{
    public long redid;//红包的id
    public int cal_type;//红包类型
    public long money;//金额
    public int State;//自己的红包领取状态
    public int Count;//红包个数
    public string senderName;//发红包者姓名
    public long senderUid;//发红包者UID
    public int avatarid;//自定义头像id
    public string avatarmd5;//自定义头像md5
    public string message;//留言
    public long getMoney;//领取的金额
    /// <summary>
    /// Starts empty; GetFunnyIndex reads this list on getRedpacket.
    /// </summary>
    public List<RedPacketWaterBill> RedWaters = new List<RedPacketWaterBill>();//流水
    public int roomId;// 房间ID
    public long time;// 创建时间
}
public class RedpacketData : SingletonBase<RedpacketData>
{
    //红包金额
    public long sendMoney;
    //发送的红包
    public Redpacket sendRedPacket;
    //领取的红包
    public Redpacket getRedpacket;
    //红包个数
    public int sendNum;
    private int roomid;
    //获取红包个数最大
    public int funnyIndex = 0;



    public long maxMoney = 1000000;
    //红包最小金额
    public long minMoney = 200;
    //红包最小人数
    public int minNum = 2;
    //红包最大人数
    public int maxNum = 5;
    /// <summary>
    /// Amount brackets that setMinMaxNum searches to set minNum and maxNum.
    /// </summary>
    public List<RedPackageRangePara> RedPackageNumRange = new List<RedPackageRangePara>();
    public int messageCount = 20;
    //红包类型提示
    public string[] typeDess = new string[] { "当前为拼手气红包，", "当前为普通红包，" };
    public string[] typeChanges = new string[] { "改为普通红包", "改为拼手气红包" };
    public string[] typeSpnames = new string[] { "pin", "jun" };
    public int sendRedType = 1;

    /// <summary>
    /// Packets keyed by redid, filled by the post broadcast and by first-grab responses that reach
    /// the panel.
    /// </summary>
    public Dictionary<long, Redpacket> dicRedpacke = new Dictionary<long, Redpacket>();

    public RedPacketUserInfo selfInfo = new RedPacketUserInfo();
    /// <summary>
    /// Indexed by response error code, with an empty entry at 0; GetStateInfo and
    /// firstGrabRedCallback range-check before indexing.
    /// </summary>
    string[] redErrors = {"",
                            "该红包已销毁！",//红包信息不存在
							"没抢过准备抢，红包还可以抢",//还可以抢 用于复消使用
							"红包已过期！",//已经过期
							"手慢了，红包派完了！",//无可用红包
							"自己领过了界面",//用于复消使用
                            "您今日没有参与对局或支持，无法领取红包！",//没有对局记录
                            "您在本房间最近3场对局中没有参加支持，无法领取红包！",//最近3场对局没有支持
                            "您今日领红包次数已到上限！",//次数达到上限
                            "您今日领红包总额已到上限！",//红包金额达到上限
                            "您本周领红包总额已到上限！",//红包周上限达到上限
                            "您在本房间内没有参加支持，无法领取红包！",//房间没有支持 预留
                            "红包擦肩而过，继续努力！",//运气不好
                            "很遗憾，红包擦肩而过！",//运气不好
                            "您处于禁言状态，无法领取红包！"};//禁言 
    //红包流水
    public void AddWaterList(List<RedPacketWaterBill> waters, List<RedPacketWaterBill> addWaters)
    {
        for (int i = 0; i < addWaters.Count; i++)
        {
        }
    }
    public int RoomId
    {
        get { return roomid; }
        set
        {
            roomid = value;
        }
    }
    public string GetStateInfo(int state)
    {
        // Codes outside 0 to Length-1 give an empty string instead of an index error.
        if (state < redErrors.Length && state >= 0)
        {
            return redErrors[state];
        }
        return string.Empty;
    }
    void SetSelf()
    {
        // nick_name also takes userName, and system_avatar_id is always 0; GrabRedFirst reruns
        // this so each request carries current values.
        User self = UserInfoData.instance.self;
        selfInfo.uid = self.uid;
        selfInfo.user_name = self.userName;
        selfInfo.nick_name = self.userName;
        selfInfo.country = self.country;
        selfInfo.client_type = self.clientType;
        selfInfo.occupation = self.occupation;
        selfInfo.grade = self.level;
        selfInfo.user_vip_level = self.vipFlag;
        selfInfo.system_avatar_id = 0;
        selfInfo.custom_avatar_md5 = self.platalbumUrl;
    }

    public override void Init()
    {
        base.Init();
        RalmevelLog.ShowLog("RedpacketData init");
        EventManager.instance.Register(sellalia.MsgTypeID.MTID_SC_POST_RED_PACKET.ToString(), RedPacket, null);
        SetSelf();
    }
    //发红包广播
    void RedPacket(object[] data)
    {
        proto.PostRedPacketResponse rsp = new proto.PostRedPacketResponse();
        byte[] buf = (byte[])data[0];
        // The out argument replaces the instance created just above.
        TransitNetEvents.upPack<proto.PostRedPacketResponse>(out rsp, buf);

        RalmevelLog.ShowLog("RedPacket quanwang guangbo  PostRedPacketResponse error=" + rsp.errcode);
        if (rsp.errcode == 0)
        {
            long id = (long)rsp.id;
            // A known id reuses the cached object, so existing references see the update; State is
            // reset to 0 either way.
            Redpacket redpacket = dicRedpacke.ContainsKey(id) ? dicRedpacke[id] : new Redpacket();
            redpacket.redid = (long)rsp.id;
            redpacket.message = rsp.tips;
            redpacket.roomId = rsp.room_no;
            redpacket.senderName = rsp.sender_info.user_name;
            redpacket.senderUid = rsp.sender_info.uid;
            redpacket.avatarid = rsp.sender_info.system_avatar_id.Value;
            redpacket.avatarmd5 = rsp.sender_info.custom_avatar_md5;
            redpacket.money = rsp.total_money;
            redpacket.State = 0;
            redpacket.cal_type = rsp.type;
            redpacket.time = (long)rsp.birth_time;
            redpacket.Count = rsp.total_count;
            // Becomes the current packet even when the id was already cached.
            getRedpacket = redpacket;
            if (!dicRedpacke.ContainsKey(id))
            {
                dicRedpacke.Add((long)rsp.id, getRedpacket);
            }
            EventManager.instance.Send(WEventType.showRed, new object[0]);
        }
        else
        {
            RalmevelLog.ShowLog("rsp.errcode=" + rsp.errcode);
        }
    }
    //发红包方法
    public void SendRedpackt(int roomid)
    {
        // Records the room before opening the panel and raising SendRed.
        RoomId = roomid;
        SingletonBase<UIManager>.instance.Open("RedpacketPanel", false);
        EventManager.instance.Send(WEventType.SendRed, new object[0]);
    }

    //抢红包方法
    public void GrabRedFirst(long redid, int roomid)
    {
        RoomId = roomid;
        proto.LTR_FirstSnatchRedPacket grab = new proto.LTR_FirstSnatchRedPacket();
        // Refreshes the profile so the request carries current user data.
        SetSelf();
        grab.red_id = redid;
        grab.room_id = RoomId;
        grab.uid = selfInfo.uid;
        grab.userinfo = selfInfo;
        RalmevelLog.ShowLog("GrabRedFirst room_id=" + grab.room_id + "red_id" + grab.red_id);
        // The reply comes back to firstGrabRedCallback as the matching first-snatch response id.
        SingletonBase<NetRRManager>.instance.Request<proto.LTR_FirstSnatchRedPacket>(sellalia.MsgTypeID.MTID_CS_SNATCH_RED_PACKET_FIRST_REQUEST,
            sellalia.MsgTypeID.MTID_SC_SNATCH_RED_PACKET_FIRST_RESPOND, grab, this.firstGrabRedCallback, true);
    }

    void firstGrabRedCallback(object[] data)
    {
        RalmevelLog.ShowLog("firstGrabRedCallback come =");
        proto.RTL_FirstSnatchRedPacketRsp Resp;
        byte[] buf = (byte[])data[0];
        TransitNetEvents.upPack<proto.RTL_FirstSnatchRedPacketRsp>(out Resp, buf);
        // Falls back to a fresh Redpacket when the id is not cached; SavegetRedpacket then caches
        // it.
        getRedpacket = dicRedpacke.ContainsKey(Resp.red_id) ? dicRedpacke[Resp.red_id] : new Redpacket();
        // These codes are shown in the panel as grab outcomes, not errors. Read against redErrors,
        // they mean 2 still grabbable, 3 expired, 4 all taken, 5 already taken by self, and 12 or
        // 13 missed by luck.
        if (Resp.errcode == 2 ||
            Resp.errcode == 13 ||
            Resp.errcode == 5 ||
            Resp.errcode == 3 ||
            Resp.errcode == 4 ||
            Resp.errcode == 12
            )
        {
            // The response code becomes the packet's State.
            SavegetRedpacket(Resp);
            //设置状态
            SingletonBase<UIManager>.instance.Open("RedpacketPanel", false);
            EventManager.instance.Send(WEventType.FirstGrabRed, new object[0]);
        }
        else
        {
            RalmevelLog.ShowLog("firstGrabRedCallback error =" + (int)Resp.errcode);
            // Codes 1 to Length-1 show their text, while 0, negative or larger codes show a
            // generic message with the number.
            if (Resp.errcode < redErrors.Length && Resp.errcode > 0)
            {
                MessageBox.ShowBox(redErrors[Resp.errcode]);
            }
            else
            {
                MessageBox.ShowBox("错误信息" + Resp.errcode);
            }
        }
    }
    void SavegetRedpacket(proto.RTL_FirstSnatchRedPacketRsp Resp)
    {
        getRedpacket.State = (int)Resp.errcode;
        getRedpacket.senderName = Resp.sender_name;
        getRedpacket.senderUid = (long)Resp.sender_uid;
        getRedpacket.redid = Resp.red_id;
        getRedpacket.message = Resp.message;
        RalmevelLog.ShowLog("SavegetRed Resp.message=" + Resp.message + "Resp.sender_name=" + Resp.sender_name);
        // Inserts or overwrites by redid; since getRedpacket may be a fresh object, this is also
        // where new ids get cached.
        if (!dicRedpacke.ContainsKey(getRedpacket.redid))
        {
            dicRedpacke.Add(getRedpacket.redid, getRedpacket);
        }
        else
        {
            dicRedpacke[getRedpacket.redid] = getRedpacket;
        }
    }

#region Public Functions
    /// <summary>
    /// Every bracket is checked and the last one containing Money wins; if none matches, minNum and
    /// maxNum keep their previous values. Example: with 200–1000 inclusive and 1000–5000 with an
    /// exclusive lower bound, Money 1000 matches only the first bracket.
    /// </summary>
    public void setMinMaxNum(long Money)
    {
        if (RedPackageNumRange.Count <= 0)
        {
            RalmevelLog.ShowLog("not RedPackageNumRange");
            return;
        }
        for (int i = 0; i < RedPackageNumRange.Count; i++)
        {
            RedPackageRangePara redpacketPara = RedPackageNumRange[i];
            if (IsDayu(Money, redpacketPara.min_money, redpacketPara.is_min_money_contain) &&
                IsXiaoyu(Money, redpacketPara.max_money, redpacketPara.is_max_money_contain))
            {
                maxNum = redpacketPara.max_count;
                minNum = redpacketPara.min_count;
            }
            else
            {
                continue;
            }
        }
    }

    /// <summary>
    /// Lower-bound test; isContain makes the bound inclusive.
    /// </summary>
    bool IsDayu(long money, long min, bool isContain)
    {
        if (isContain)
        {
            return money >= min;
        }
        return money > min;
    }

    /// <summary>
    /// Upper-bound test; isContain makes the bound inclusive.
    /// </summary>
    bool IsXiaoyu(long money, long max, bool isContain)
    {
        if (isContain)
        {
            return money <= max;
        }
        return money < max;
    }

    /// <summary>
    /// In-place bubble sort, by snmoney when money is true and otherwise by birth_time, ascending
    /// when Up is true. Equal keys are never swapped, so they keep their order. Afterwards
    /// funnyIndex is recomputed from getRedpacket.RedWaters, not from waters.
    /// </summary>
    public void SortWater(List<RedPacketWaterBill> waters, bool money, bool Up)
    {
        RedPacketWaterBill temp = new RedPacketWaterBill();
        int count = waters.Count;
        for (int i = 0; i < count; i++)
        {
            for (int j = 0; j < count - i - 1; j++)
            {
                if (money)
                {
                    if (Up)
                    {
                        if (waters[j].snmoney.Value > waters[j + 1].snmoney.Value)
                        {
                            temp = waters[j];
                            waters[j] = waters[j + 1];
                            waters[j + 1] = temp;
                        }
                    }
                    else
                    {
                        if (waters[j].snmoney.Value < waters[j + 1].snmoney.Value)
                        {
                            temp = waters[j];
                            waters[j] = waters[j + 1];
                            waters[j + 1] = temp;
                        }
                    }
                }
                else if (Up)
                {
                    if (waters[j].birth_time.Value > waters[j + 1].birth_time.Value)
                    {
                        temp = waters[j];
                        waters[j] = waters[j + 1];
                        waters[j + 1] = temp;
                    }
                }
                else
                {
                    if (waters[j].birth_time.Value < waters[j + 1].birth_time.Value)
                    {
                        temp = waters[j];
                        waters[j] = waters[j + 1];
                        waters[j + 1] = temp;
                    }
                }
            }
        }
        GetFunnyIndex();
    }
    public void GetFunnyIndex()
    {
        // Finds the first index of the largest snmoney, since only a strictly larger value moves
        // it: shares 3, 8, 8 give 1, and an empty list leaves 0.
        funnyIndex = 0;
        for (int j = 0; j < getRedpacket.RedWaters.Count; j++)
        {
            if (getRedpacket.RedWaters[funnyIndex].snmoney.Value < getRedpacket.RedWaters[j].snmoney.Value)
            {
                funnyIndex = j;
            }
        }
    }

#endregion

#region 辅助方法
    public string ChangeTime(long ticks)
    {
        System.DateTime d = Common.UnixToDataTime(ticks);
        // Fields are not zero-padded, so 9:05:03 prints as 9:5:3.
        return d.Hour.ToString() + ":" + d.Minute.ToString() + ":" + d.Second.ToString();
    }
    //时间差转换
    public string GetTime(long ticks1, long ticks2)
    {
        System.DateTime start = Common.UnixToDataTime(ticks1);
        System.DateTime s2 = Common.UnixToDataTime(ticks2);
        // ticks1 minus ticks2; a later ticks1 gives a positive span.
        System.TimeSpan time = start - s2;
        string timeString = string.Empty;
        // Only nonzero hour, minute and second parts are added, and whole days are dropped: 3725
        // seconds becomes 1小时2分钟5秒, and a zero span gives an empty string.
        timeString += time.Hours != 0 ? time.Hours + "小时" : string.Empty;
        timeString += time.Minutes != 0 ? time.Minutes + "分钟" : string.Empty;
        timeString += time.Seconds != 0 ? time.Seconds + "秒" : string.Empty;
        RalmevelLog.ShowLog(time.ToString());
        return timeString;
    }
#endregion


    #region 更新昵称

    /// <summary>
    /// 请求个人昵称更新
    /// </summary>
    public void UpdatePerson()
    {
        RenviNor.QueryPersonInfoStruct paras;
        paras = new RenviNor.QueryPersonInfoStruct();
        // Builds the query for the logged-in uin and dispatches it as GetPersonInfo; no reply is
        // handled in this class.
        paras.iDstUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
        paras.queryKind = "zhanghaohutong";

        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, paras);
    }
    #endregion
}
