/*
 * JueyiData is a singleton that holds task-reward state and per-hand queue positions.
 * GetJueyiTaskInfo sends a query for the current user, and GetTaskInfo decodes the reply: it pairs
 * each reply item with local text and icons, sorts the items by type, stores the counters and then
 * opens the task panel. SetWaiteNum asks for a hand's queue position in qipuId, so qipuId must be
 * set first. QueenPosCallback stores the answer in handState, and GetQueenPos reads it back.
 * GoShare reports a share and then calls the task query again.
 */
using System;

using System.Collections.Generic;
using sellalia;
using proto;
using UnityEngine;

public class TaskItemInfo
{
    public string des;//任务名称
    public string uiType;
    public string title;//任务名称
    public string iconSpName;
    public string btnSpName;
    public ItemStatus state;//任务状态
}

public class HandState
{
    public int state;
    public int waiteNum;
    public float Rate;
    public proto.SetPieceBranch branch;
}


public class JueyiData : SingletonBase<JueyiData>
{
    /// <summary>
    /// These four arrays run in parallel: index i of each describes the task in reply slot i, so
    /// they must stay the same length and order.
    /// </summary>
    private string[] taskTitle = new string[] { "支持棋手" , "升降级对局" , "分享APP" ,  "成为邀请人"};
    private string[] taskDes = new string[] { "观战支持棋手" , "完成升降对局" , "邀请好友一起玩" ,"新注册用户填写你为推荐人"};
    private string[] taskIcon = new string[] { "wicon2" , "wicon1" , "wicon3" , "wicon4" };
    private string[] taskBtnName0 = new string[] {"wgo","wgo","wy","wy"};

    /// <summary>
    /// Turns status codes into messages for the user; a code missing here has no text.
    /// </summary>
    public Dictionary<CURVESTATUS, string> dicCurveError = new Dictionary<CURVESTATUS, string>() {
        {CURVESTATUS.USER_ZEROCOUNT,"没有绝艺复盘次数"},
        {CURVESTATUS.Curve_FETCHING,"正在获取绝艺复盘，请稍后"},
        {CURVESTATUS.QIPU_NOTSELF,"不是自己棋谱"},
        {CURVESTATUS.QIPU_NOT19ROAD, "不是19路"},
        {CURVESTATUS.USER_NOTEXIST,"队列位置，用户不存在"},
        { CURVESTATUS.REC_FETCHING,"推荐正在拉取中"},
        {CURVESTATUS.REC_ZEROCOUNT,"没有推荐次数了"},
        {CURVESTATUS.REC_FIRSTCURVE,"需要先拉取胜率曲线"},
        { CURVESTATUS.MENU_NOCONTENT,"没有菜单"},
    };
    public Dictionary<TaskErrorCode, string> dicTaskError = new Dictionary<TaskErrorCode, string>() {
        {TaskErrorCode.SYSTEM_ERROR,"系统错误"},
        {TaskErrorCode.USER_JIFENLACK,"积分不足"},
        {TaskErrorCode.USER_WEEKLY_MAXTIMES,"每周兑换到达最大次数"},
        { TaskErrorCode.USER_FULLED_INVITER,"已经填写了邀请人"}
    };

    public Dictionary<int, List<long>> DicJueyiNums = new Dictionary<int, List<long>>();

    public float maxPosy = 130;
    public float maxPosx = 590;
    public long qipuId;
    public bool isShowRedPoint;
     
    /// <summary>
    /// Keyed by the reply's hand minus one (see QueenPosCallback), not by the hand that was sent.
    /// </summary>
    public Dictionary<int, HandState> handState = new Dictionary<int, HandState>();
    public int RemainNum;
    public int RecRemainNum;
    public int RecUseNum;

    public int recommend_freq;

    public List<List<string>> jueyiExplain;
    public List<List<string>> taskExplain;
    public List<TaskItemInfo> itemStates;
    public bool isinit;//是否为初次使用

    public int jueyiNum;//绝艺次数
    public int jueyiScore;//当前积分
    public int exchange_rate;
    public string latest_time;
    public int isfilli_invitor;
    public long invitId;

    /// <summary>
    /// Only the explain lists are created here; itemStates stays null until the first successful
    /// query reply.
    /// </summary>
    public override void Init()
    {
        base.Init();

        jueyiExplain = new List<List<string>>();
        taskExplain = new List<List<string>>();
    }
    public void GetJueyiTaskInfo() {
        JiFenQueryReq req = new JiFenQueryReq();
        req.uid = SingletonBase<UserInfoData>.instance.self.uid;
        SingletonBase<NetRRManager>.instance.Request(MsgTypeID.MTID_CS_JIFEN_QUERY, MsgTypeID.MTID_SC_JIFEN_QUERY, req, new CallBack(GetTaskInfo), true);
    }

    private void GetTaskInfo(object[] data)
    {
        JiFenQueryResp rsp;
        byte[] packBuf = (byte[])data[0];
        RalmevelLog.ShowLog("GetTaskInfo  ");
        // upPack decodes the raw buffer into rsp.
        TransitNetEvents.upPack(out rsp, packBuf);

        if (rsp.errcode == 0)
        {
            // Only a value of 1 counts as already initialised; any other value shows the bonus
            // message.
            isinit = (rsp.isinit.Value==1?true:false); 
            if (!isinit) {
                MessageBox.ShowBox("初次使用，赠送绝艺复盘积分×5");
            }

            //设置不同任务状态
            itemStates = new List<TaskItemInfo>();
            RalmevelLog.ShowLog("rsp.items.Count="+ rsp.items.Count);
            // Only the first taskTitle.Length (four) reply items become entries; any extra items
            // are dropped.
            for (int i = 0; i < rsp.items.Count; i++)
            {
                if (i < taskTitle.Length)
                {
                    TaskItemInfo item0 = new TaskItemInfo();
                    item0.title = taskTitle[i];
                    item0.des = taskDes[i];
                    item0.state = rsp.items[i];
                    item0.iconSpName = taskIcon[i];
                    item0.btnSpName = taskBtnName0[i];
                    itemStates.Add(item0);
                    if (rsp.items[i].addedscore == null)
                    {
                        RalmevelLog.ShowLog("addedscore==null");
                    }

                    RalmevelLog.ShowLog("state type=" + rsp.items[i].type+"finish"+ rsp.items[i].finishtimes.Value + "total=" + rsp.items[i].totaltimes.Value);
                }
            }
            // Bubble sort, ascending by state.type. Count - 1 passes are enough for any order, and
            // equal types keep their order. For example, types 3,1,2 become 1,3,2 and then 1,2,3
            // in the first pass.
            for (int pass = 0; pass < itemStates.Count - 1; pass++)
            {
                for (int i = 0; i < itemStates.Count-1 ; i++)
                {
                    if (itemStates [i].state.type>itemStates[i+1].state.type)
                    {
                        //排序
                        TaskItemInfo tempData = new TaskItemInfo();
                        tempData = itemStates[i];
                        itemStates[i] = itemStates[i + 1];
                        itemStates[i + 1] = tempData;
                    }
                }
            }
            jueyiNum = rsp.replay_times.Value;
            jueyiScore = rsp.curscore.Value;
            // A zero timestamp means there is none, so the text is left empty.
            if (rsp.latest_time.Value == 0)
            {
                latest_time = string.Empty;
            }
            else
            {
                latest_time = GetXiangqingTime(rsp.latest_time.Value);
            }
            isfilli_invitor = rsp.isfilli_invitor.Value;
            // invitId changes only when the flag is 1; otherwise it keeps its earlier value.
            if (isfilli_invitor == 1)
            {
                invitId = rsp.invitor.Value;
            }

            // The panel is opened only after every field above has been set.
            SingletonBase<UIManager>.instance.Open("JueyiRenwuPanel");
        }
    }
    /// <summary>
    /// True only for the jueyi or myzhannei click type, a 19-line board and the show flag. The
    /// non-short-circuit &amp; evaluates all three operands, including the room lookup, even when
    /// the first is false.
    /// </summary>
    public bool isJuyi { get { return (SingletonBase<PCChessBookManager>.instance.clicktype == ClickType.jueyi || SingletonBase<PCChessBookManager>.instance.clicktype == ClickType.myzhannei) & RoomManage.getChessbookRoom().GetChessData(ChessboardType.CT_CHESSBOOK)._board._size == BoardSize.BS_19 & ShowTypeManager.GetInstance().isShowJueyi; } }
    public bool ShowTimeState { get { return (SingletonBase<PCChessBookManager>.instance.clicktype == ClickType.jueyi ); } }

    public void SetWaiteNum(int hand) {
        RalmevelLog.ShowLog("SetWaiteNum Req.hand="+hand);
        QueuePosReq req = new QueuePosReq();
        req.hand = hand;
        req.qipu_id = qipuId;
        // The reply is handled by QueenPosCallback.
        SingletonBase<NetRRManager>.instance.Request(MsgTypeID.MTID_CS_RECOMMENDPOS, MsgTypeID.MTID_SC_RECOMMENDPOS, req, new CallBack(QueenPosCallback), false);
    }
   
    private void QueenPosCallback(object[] data) {
        QueuePosResp rsp;
        byte[] packBuf = (byte[])data[0];

        TransitNetEvents.upPack(out rsp, packBuf);

        if (rsp.errcode == 0)
        {
            // For example, a reply with hand 5 is stored under key 4.
            int hand0 = rsp.hand.Value - 1;//通过hand更换数据
            if (handState.ContainsKey(hand0))
            {
                handState[hand0].waiteNum = rsp.pos.Value;

            }
            else {
                // The first reply for a hand creates its entry with state 1; later replies update
                // only waiteNum.
                HandState state = new HandState();
                state.state = 1;
                state.waiteNum = rsp.pos.Value;
                handState.Add(hand0, state);
            }
            // The curve text is refreshed only when the record view exists.
            if(Record_GameView.Instance!=null)
            Record_GameView.Instance.ShowCurveDes();
        }
        RalmevelLog.ShowLog("QueenPosCallback error=" + rsp.errcode);
    }
    /// <summary>
    /// 计算等待位置
    /// </summary>
    /// <param name="hand"></param>
    /// <returns></returns>
    public int GetQueenPos(int hand){
        if (handState.ContainsKey(hand))
        {
            return handState[hand].waiteNum+1;
        }
        else {
            return 1;
        }
    }
    public void GoShare()
    {
        GoShareReq req = new GoShareReq();
        req.uid = SingletonBase<UserInfoData>.instance.self.uid;
        // The share type sent is always 2.
        req.type = 2;
        SingletonBase<NetRRManager>.instance.Request(MsgTypeID.MTID_CS_GOSHAREREQ, MsgTypeID.MTID_SC_GOSHAREREQ, req, new CallBack(ShareBack), true);
    }
    private void ShareBack(object[] data) {
        GoShareResp rsp = new GoShareResp();
        byte[] packBuf = (byte[])data[0];

        TransitNetEvents.upPack(out rsp, packBuf);

        if (rsp.errcode == 0)
        {
        }
        else
        {
            RalmevelLog.ShowLog("GoShareResp erro" + rsp.errcode);
        }
        // The task query runs whatever the errcode, so the panel reopens with fresh states even
        // after a failed share.
        GetJueyiTaskInfo();
    }
    /// <summary>
    /// The parts are not zero-padded and two spaces separate date from time; for example, month 3,
    /// day 7, 9:05 becomes "Y-3-7  9:5".
    /// </summary>
    public string GetXiangqingTime(long ticks)
    {
        DateTime st = Common.UnixToDataTime(ticks);
        return st.Year.ToString() + "-" + st.Month.ToString() + "-" + st.Day.ToString() + "  " + st.Hour.ToString() + ":" + st.Minute.ToString();
    }
}
