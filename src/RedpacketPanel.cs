/*
 * Runs the three red-packet views (send form, grab screen and claim list) and switches between
 * them by toggling the `send`, `Received` and `WaterList` roots. `OnInit` caches widgets and wires
 * click and change handlers. `OnShow` subscribes to the send and first-grab events, which pick the
 * view, and to the claim-list response. State is shared through the `RedpacketData` singleton: the
 * send form writes `sendMoney`, `sendNum` and `sendRedType` there, and the grab and list views
 * read `getRedpacket`, `dicRedpacke` and `funnyIndex`. Network replies arrive as a byte array in
 * `data[0]` and are unpacked before they update that state and redraw the list through
 * `ShowWaterList` and `UpdateItem`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using sellalia;
using proto;


/// <summary>
/// 发红包界面处理
/// </summary>
public class RedpacketPanel : UIBase
{
    public override string UIName { get { return "RedpacketPanel"; } }
    
    //发送界面
    GameObject send;
    //抢到界面
    GameObject Received;  
    //红包类型
    UISprite sendRedType;
    //总金额
    UILabel AllMoney;
    UIInput sendMoney;
    UIInput sendNum;

    //每包金额
    UILabel AllNum;
    UIInput sendMessage;
    //红包类型描述
    UILabel typeDes;
    UILabel typeChange;
    UISprite typeSp;
    /// <summary>
    /// Singleton reference taken when the panel is constructed; every handler reads and writes
    /// packet state through it.
    /// </summary>
    RedpacketData Data = RedpacketData.instance;

    //快捷输入红包金额
    long[] btnMoneys = { 1000000, 10000000, 100000000, 1000000000 };
    /// <summary>
    /// True only when the grabbed packet has as many claim records as its `Count`; when true, the
    /// getter also calls `Data.GetFunnyIndex`, so reading it has a side effect.
    /// </summary>
    bool isAll
    {
        get
        {
            bool result = false;
            if (Data.getRedpacket != null && Data.getRedpacket.RedWaters != null)
            {
                result = Data.getRedpacket.Count == Data.getRedpacket.RedWaters.Count;
                if (result)
                {
                    Data.GetFunnyIndex();
                }
            }
            return result;
        }
    }

    GameObject RedState0;
    GameObject RedState1;
    GameObject RedState2;
    //抢到界面红包发送人
    UILabel sendName;
    UILabel state0des;
    UILabel state0message;
    UILabel state1des;
    UILabel state2des;
    
    UILabel sendnamewater;
    UILabel sendmessagewater;
    UILabel myGetMoney;
    UISprite waterType;
    UILabel waterdes;
    
    //领取红包按钮
    GameObject noMyTip;//不是自己发的标识
    GameObject ReceiveBtn;
    GameObject WaterList;
    GameObject waterItem;
    FriendWrapContent WrapContent;
    UIScrollView srollview;
    /// <summary>
    /// Text for when the last claim arrived, set in `waterList` only for the packet being shown;
    /// otherwise it keeps its previous value. `ShowWaterList` uses it only once every packet is
    /// claimed.
    /// </summary>
    string redOverTime;

    UITexture touxiang;
    UITexture touxiangl;

    GameObject paixu1;
    GameObject paixu2;
    /// <summary>
    /// Each toggle flips between 0 and 1. State 0 passes true as the last `SortWater` argument and
    /// shows the arrow child flipped (y scale -1).
    /// </summary>
    int paixu1state = 0;
    int paixu2state = 0;
    /// <summary>
    /// `AllMoney` and `AllNum` are fetched twice by the same name, once as a label and once as an
    /// input, and the input change handlers keep `Data` in step as the user types.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        touxiang = Find<UITexture>("touxiang");
        touxiangl = Find<UITexture>("touxiangl");
        paixu1 = FindGameObject("paixu1");
        paixu2 = FindGameObject("paixu2");
        UIEventListener.Get(touxiang.gameObject).onClick = ClickTouxiang;
        UIEventListener.Get(touxiangl.gameObject).onClick = ClickTouxiang;
        UIEventListener.Get(paixu1).onClick = ClickPaixu1;
        UIEventListener.Get(paixu2).onClick = ClickPaixu2;

        UIEventListener.Get(FindGameObject("wen")).onClick = ClickWenBtn;
        send = FindGameObject("Send");
        Received = FindGameObject("Received");
        WaterList = FindGameObject("WaterList");

        AllMoney = Find<UILabel>("AllMoney");
        sendMoney = Find<UIInput>("AllMoney");
        sendNum = Find<UIInput>("AllNum");
        AllNum = Find<UILabel>("AllNum");
        sendMessage = Find<UIInput>("blessing");

        sendMoney.onChange.Add(new EventDelegate(MoneyChane));
        sendNum.onChange.Add(new EventDelegate(NumChange));
        sendMessage.characterLimit = Data.messageCount;
        sendRedType = Find<UISprite>("redtype");
        
        typeChange = Find<UILabel>("change");
        typeDes = Find<UILabel>("typedes");
        typeSp = Find<UISprite>("typeSp");
        
        waterdes = Find<UILabel>("waterdes");//领取详情描述
        
        noMyTip = FindGameObject("noMytip");
        
        UIEventListener.Get(typeChange.gameObject).onClick = ClickChange;
        // Binds Btn1 to Btn4; `ClickAddMoneyBtn` relies on each name ending in a digit from 1 to
        // 4.
        for (int i = 1; i < 5; i++)
        {
            UIEventListener.Get(FindGameObject("Btn" + i)).onClick = ClickAddMoneyBtn;
        }

        UIEventListener.Get(FindGameObject("SendMoney")).onClick = ClickSendRed;
        
        UIEventListener.Get(FindGameObject("clear")).onClick = ClickClear;
        
        RedState0 = FindGameObject("state0");
        RedState1 = FindGameObject("state1");
        RedState2 = FindGameObject("state2");
        sendName = Find<UILabel>("sendname");
        state0des = Find<UILabel>("state0des");
        state0message = Find<UILabel>("state0Message");
        state1des = Find<UILabel>("Des");
        state2des = Find<UILabel>("des");
        
        
        sendnamewater = Find<UILabel>("sendnamel");
        sendmessagewater = Find<UILabel>("Messagel");
        myGetMoney = Find<UILabel>("getMoney");
        waterType = Find<UISprite>("typel");
        ReceiveBtn = FindGameObject("ReceiveBtn");
        UIEventListener.Get(ReceiveBtn).onClick = ClickReceive;
        
        // Three separate close controls all go back through the UI manager.
        UIEventListener.Get(FindGameObject("cha")).onClick = ClickClose;
        UIEventListener.Get(FindGameObject("back1")).onClick = ClickClose;
        UIEventListener.Get(FindGameObject("back2")).onClick = ClickClose;
        
        UIEventListener.Get(FindGameObject("guanzhu")).onClick = ClickGuanzhu;
        UIEventListener.Get(FindGameObject("seeOther")).onClick = ClickSeeWater;
        WrapContent = Find<FriendWrapContent>("Wrap");
        waterItem = FindGameObject("Item");
        srollview = Find<UIScrollView>("Scroll View");
    }

    void ClickWenBtn(GameObject go)
    {
        MessageBox.ShowBox("活跃度与近期支持总额、支持次数、会员等级、对局数有关，活跃用户抢包概率更高！");
    }

    /// <summary>
    /// Resets the form to the minimum amount and to the largest count that `setMinMaxNum` allows
    /// for it. The inputs are emptied last, and because `MoneyChane` and `NumChange` return early
    /// on empty text, clearing them leaves the values in `Data` untouched.
    /// </summary>
    void ClickClear(GameObject go)
    {
        sendMessage.value = string.Empty;//红包留言
        AllMoney.text = Data.minMoney.ToString();
        Data.sendMoney = Data.minMoney;
        Data.setMinMaxNum(Data.minMoney);
        Data.sendNum = Data.maxNum;
        AllNum.text = Data.maxNum.ToString();
        sendMoney.value = String.Empty;
        sendNum.value = String.Empty;
    }
    /// <summary>
    /// Toggles the second sort key (false as the second argument), which reorders
    /// `getRedpacket.RedWaters` in place, then resets the scroll so the redraw starts at the top.
    /// </summary>
    void ClickPaixu2(GameObject go)
    {
        paixu2state = paixu2state == 0 ? 1 : 0;
        Data.SortWater(Data.getRedpacket.RedWaters,false,paixu2state==0);
        
        paixu2.transform.GetChild(1).localScale = paixu2state == 0 ? new Vector3(1, -1, 1) : new Vector3(1, 1, 1);
        ResetScroll();
        ShowWaterList();
    }

    /// <summary>
    /// Same as `ClickPaixu2` but sorts by the first key (true as the second argument).
    /// </summary>
    void ClickPaixu1(GameObject go)
    {
        paixu1state = paixu1state == 0 ? 1 : 0;
        Data.SortWater(Data.getRedpacket.RedWaters,true,paixu1state==0);
        ResetScroll();
        paixu1.transform.GetChild(1).localScale = paixu1state == 0 ? new Vector3(1, -1, 1) : new Vector3(1, 1, 1); ;
        ShowWaterList();
    }

    /// <summary>
    /// Restores both toggles and arrows to state 0 without re-sorting the data; it runs before each
    /// fresh list display.
    /// </summary>
    void InitSort()
    {
        paixu1state = 0;
        paixu2state = 0;
        paixu1.transform.GetChild(1).localScale = new Vector3(1, -1, 1);
        paixu2.transform.GetChild(1).localScale = new Vector3(1, -1, 1);
    }
    /// <summary>
    /// Both avatar textures open the sender's profile by uid.
    /// </summary>
    void ClickTouxiang(GameObject go)
    {
        
        SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(Data.getRedpacket.senderUid.ToString(), dstEnum.uid);
    }
    void ClickGuanzhu(GameObject go)
    {
        //add friend
        SingletonBase<NetCommandsFactory>.instance.RelationChainCommands.AddFriendRequest(Data.getRedpacket.senderUid);
    }
    //查看其他人手气
    void ClickSeeWater(GameObject go)
    {
        LTR_RedPacketWaterBillReq req = new LTR_RedPacketWaterBillReq();
        req.red_id = Data.getRedpacket.redid;
        req.red_uid = SingletonBase<UserInfoData>.instance.self.uid;
        RalmevelLog.ShowLog("req.red_id="+req.red_id+"red_uid="+req.red_uid);
        InitSort();
        ShowWaterList();
        NetRequest(MsgTypeID.MTID_CS_REQUEST_RED_PACKET_WATER_BILL, MsgTypeID.MTID_SC_RESPONSE_RED_PACKET_WATER_BILL, req, waterList);

    }
    //获取红包水位
    void waterList(object[] data)
    {
        // Paged reply. Page 0 clears the cached records, every page appends, and only the last
        // page (index `total_page_count - 1`) recomputes the finish time and redraws, and only if
        // it belongs to the packet on screen. With 3 pages, it clears at 0 and redraws at 2. The
        // packet must already be in `dicRedpacke`.
        RTL_RedPacketWaterBillInfo info;
        byte[] bytes = (byte[])data[0];
        TransitNetEvents.upPack<RTL_RedPacketWaterBillInfo>(out info, bytes);
        long redid=  info.red_id;
        RalmevelLog.ShowLog("waterList come watercount "+info.redpacket_packet.Count+"cur"+info.current_page_index+"total="+info.total_page_count+"redid="+redid);
        if (info.current_page_index == 0)
        {
            Data.dicRedpacke[redid].RedWaters.Clear();
        }
        Data.dicRedpacke[redid].RedWaters.AddRange(info.redpacket_packet);
        if (info.current_page_index == info.total_page_count - 1)
        {
            if (redid == Data.getRedpacket.redid)
            {
                if (Data.dicRedpacke[redid].RedWaters.Count > 0)
                    redOverTime = Data.GetTime((long)Data.dicRedpacke[redid].RedWaters[Data.dicRedpacke[redid].RedWaters.Count - 1].birth_time, Data.dicRedpacke[redid].time);
                InitSort();
                ShowWaterList();
            }
        }

        for(int i=0;i<info.redpacket_packet.Count;i++)
        {
            RalmevelLog.ShowLog("water md5="+info.redpacket_packet[i].user_info.custom_avatar_md5);
        }

    }
    //关闭界面
    void ClickClose(GameObject go)
    {
        UIManager.instance.Back();
    }


    /// <summary>
    /// Handler for the SendRed event: opens the form, resets fields through `ClickClear(null)` (the
    /// argument is not read) and resets the type to 1.
    /// </summary>
    void SendRedPacket(object[] data)
    {
        RalmevelLog.ShowLog("SendRedPacket open");
        send.SetActive(true);
        Received.SetActive(false);
        WaterList.SetActive(false);
        ClickClear(null);
        InitType();

    }

    /// <summary>
    /// 初始化红包类型
    /// </summary>
    void InitType()
    {
        // Forces type 1 and loads entry 0 of the three parallel arrays for sprite, description and
        // toggle text.
        Data.sendRedType = 1;
        int itype = Data.sendRedType - 1;
        typeSp.spriteName = Data.typeSpnames[itype];
        typeDes.text = Data.typeDess[itype];
        typeChange.text = Data.typeChanges[itype];
    }
    //抢二次红包
    void ClickReceive(GameObject go)
    {
        // Second-grab request carries the packet id, room id and the player's own info; the reply
        // goes to `SecondCallback`.
        LTR_SecondSnatchRedPacket req = new LTR_SecondSnatchRedPacket();
        Redpacket Redpacket = Data.getRedpacket;
        req.red_id = Redpacket.redid;
        req.room_id = Data.RoomId;
        req.serverid = 6;
        req.user_info = Data.selfInfo;
        RalmevelLog.ShowLog("selfInfo id="+Data.selfInfo.uid);
        NetRequest(MsgTypeID.MTID_CS_SNATCH_RED_PACKET_SECOND_REQUEST, MsgTypeID.MTID_SC_SNATCH_RED_PACKET_SECOND_RESPOND, req, SecondCallback);
    }
    //抢二次红包回调
    void SecondCallback(object[] data)
    {
        RTL_SecondSnatchRedPacketRsp Rsp;
        byte[] bytes = (byte[])data[0];
        TransitNetEvents.upPack<RTL_SecondSnatchRedPacketRsp>(out Rsp, bytes);
        // Reuses the cached packet or creates one and adds it to the dictionary. It then
        // overwrites the amount, room, claim records and state from the reply before redrawing.
        Redpacket room = !Data.dicRedpacke.ContainsKey(Rsp.red_id) ? new Redpacket() : Data.dicRedpacke[(Rsp.red_id)];
        room.redid = Rsp.red_id;
        RalmevelLog.ShowLog("Rsp.getmoney=" + Rsp.get_money);
        room.getMoney = Rsp.get_money;
        room.roomId = Rsp.room_id;
        room.RedWaters = Rsp.redpacket_packet;
        // State 0 is what makes `ShowWaterList` display the player's own amount.
        room.State = 0;
        if (!Data.dicRedpacke.ContainsKey(Rsp.red_id))
            Data.dicRedpacke.Add(Rsp.red_id, room);
        ResetScroll();
        //显示领取详情        
        InitSort();
        ShowWaterList();
        Data.UpdatePerson();

    }

    /// <summary>
    /// M replaces `getRedpacket` with ten sample records whose `snmoney` runs 1000, 2000 … 10000
    /// (1000*i+1000) and shows the list; N only resets the scroll.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.M))
        {
            Data.getRedpacket = new Redpacket();
            for (int i = 0; i < 10; i++)
            {
                RedPacketWaterBill water = new RedPacketWaterBill();
                water.birth_time = 11111;
                water.username = "tester";
                water.snmoney = 1000 * i + 1000;
                Data.getRedpacket.RedWaters.Add(water);
            }
            Data.getRedpacket.getMoney = 12566;
            Data.getRedpacket.senderName = "xiaohaizi";
            Data.getRedpacket.message = "dajiahao woshi xiaohai";
            ShowWaterList();
        }

        if (Input.GetKeyDown(KeyCode.N))
        {
            ResetScroll();
        }
    }
    //回到初始位置，很重要
    void ResetScroll()
    {
        //回到初始位置，很重要
        srollview.transform.localPosition = Vector2.zero;
        // Position and clip offset are zeroed together, so the content and its clipping window
        // line up at the start again.
        srollview.panel.clipOffset = Vector2.zero;
    }
    //显示领取详情
    void ShowWaterList()
    {
        send.SetActive(false);
        Received.SetActive(false);
        WaterList.SetActive(true);
        // Header: with `Count` 5 and 5 records it shows the finish text; with 3 records it reads
        // 已领取3/5个.
        int trueCount = Data.getRedpacket.RedWaters.Count;
        if (Data.getRedpacket.Count==Data.getRedpacket.RedWaters.Count)
            waterdes.text = Data.getRedpacket.Count + "个红包," + redOverTime + "抢完";
        else
            waterdes.text = "已领取" + Data.getRedpacket.RedWaters.Count + "/" + Data.getRedpacket.Count + "个";
        WrapContent.onInitializeItem = UpdateItem;
        // Rows are built from the record count with 7 as the second argument, and `-(trueCount-1)`
        // is passed alongside 0. For 10 records that is -9, and `UpdateItem` takes `Math.Abs` to
        // map such indices back to records 0 to 9.
        WrapContent.FriendCustommChildren(trueCount, 7, waterItem, -(trueCount - 1), 0);
        // Scrolling is enabled only once there are at least 7 child rows.
        srollview.enabled = WrapContent.mChildren.Count >=7;

        sendnamewater.text = Data.getRedpacket.senderName;
        sendmessagewater.text = Data.getRedpacket.message;
        myGetMoney.text = Data.getRedpacket.getMoney.ToString();
        // The player's own amount is shown only in state 0.
        myGetMoney.gameObject.SetActive(Data.getRedpacket.State == 0);
        //红包类型
        waterType.spriteName = Data.getRedpacket.cal_type == 1 ? "pin" : "jun";
        // For packets from others, the follow button is hidden-inverted: it and `noMyTip` are
        // shown; for the player's own packets both are hidden.
        bool isSelf = Data.getRedpacket.senderUid == (long)SingletonBase<UserInfoData>.instance.self.uid;
        noMyTip.SetActive(!isSelf);
        FindGameObject("guanzhu").SetActive(!isSelf);
    }

    /// <summary>
    /// Fills one recycled row; indices outside the record list leave the row untouched. The funny
    /// marker is shown only on `funnyIndex` and only when every packet has been claimed.
    /// </summary>
    void UpdateItem(GameObject go, int wrapIndex, int realIndex)
    {
        List<RedPacketWaterBill> datas = Data.getRedpacket.RedWaters;
        int trueIndex = Math.Abs(realIndex);
        if (trueIndex >= 0 && trueIndex < datas.Count)
        {
            WaterItem item = go.GetComponent<WaterItem>();
            item.ShowInfo(datas[trueIndex]);
            bool isFunny = trueIndex == Data.funnyIndex && Data.getRedpacket.Count == Data.getRedpacket.RedWaters.Count;
            go.transform.Find("bg/funny").gameObject.SetActive(isFunny);
        }

    }

    //点击更改红包类型
    void ClickChange(GameObject go)
    {
        // Toggles the type between 1 and 2.
        Data.sendRedType = Data.sendRedType == 1 ? 2 : 1;
        ChangeType();
    }

    void ClickSendRed(GameObject go)
    {
        // Recomputes count limits for the current amount, then checks balance, max amount, min
        // amount, max count and min count in that order. The first failure shows a message and
        // stops, so an amount above both balance and max reports only the balance. Passing every
        // check opens a confirmation box handled by `SureSend`.
        long self = SingletonBase<UserInfoData>.instance.self.foxMoney;
        RalmevelLog.ShowLog("sendMoney" + Data.sendMoney + "Data.sendNum=" + Data.sendNum);
        Data.setMinMaxNum(Data.sendMoney);
        if (Data.sendMoney > self)
        {
            MessageBox.ShowBox("狐币不足");
            return;
        }
        if (Data.sendMoney > Data.maxMoney)
        {
            MessageBox.ShowBox("红包狐币不能大于" + Data.maxMoney);
            return;
        }
        if (Data.sendMoney < Data.minMoney)
        {
            MessageBox.ShowBox("红包狐币不能小于" + Data.minMoney);
            return;
        }

        if (Data.sendNum > Data.maxNum)
        {
            MessageBox.ShowBox("红包个数不能大于" + Data.maxNum);
            return;
        }
        if (Data.sendNum < Data.minNum)
        {
            MessageBox.ShowBox("红包个数不能xiao于" + Data.minNum);
            return;
        }

        MessageBox.ShowBox(gameObject, "提示", "确认发" + Data.sendMoney + "狐币的红包？", SureSend, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 11, false);
    }
    /// <summary>
    /// On OK it builds the request, replaces an empty message with a fixed blessing, sends it and
    /// goes back at once without waiting; `SendRedCallbcak` later logs the error code and refreshes
    /// the person data. Any other button destroys the box, and true is returned either way.
    /// </summary>
    bool SureSend(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            MobileSendRedPacketRequest req = new MobileSendRedPacketRequest();
            
            User self = SingletonBase<UserInfoData>.instance.self;
            req.uid = self.uid;
            req.type = Data.sendRedType;
            req.amount = Data.sendMoney;
            req.clienttype = self.clientType;
            req.count = Data.sendNum;
            string tips = !string.IsNullOrEmpty(sendMessage.value) ? sendMessage.value : "恭喜发财，大吉大利";
            req.tips = tips;
            req.room_no = Data.RoomId;
            req.username = self.userName;
            RalmevelLog.ShowLog("req.uid="+req.uid+"req.username"+req.username+" req.room_no"+req.room_no);
            req.member_type = self.vipFlag;
            req.occupation = self.occupation;
            req.grade = self.level;
            req.nickname = self.userName;
            req.country = self.country;
            req.avatarid = 0;
            req.avatarmd5 = self.platalbumUrl;
            RalmevelLog.ShowLog("req.avatarmd5" + req.avatarmd5);

            NetRRManager.instance.Request<MobileSendRedPacketRequest>(MsgTypeID.MTID_CS_MOBILE_SEND_RED_PACKET_REQUEST, MsgTypeID.MTID_SC_SEND_RED_PACKET_RESPOND, req, SendRedCallbcak, true);
            SingletonBase<UIManager>.instance.Back();
        }
        else
        {
            BaseBox.Destroy();
        }
        return true;
    }
    //第一次抢红包
    void GrabRedFirst(object[] data)
    {
        // Widgets may not be cached yet when this event arrives, so `OnInit` runs first when
        // `Received` is null.
        if (Received == null)
            OnInit();
        Received.SetActive(true);
        WaterList.SetActive(false);
        send.SetActive(false);
        // State 0 or 2 shows view 0; 3 or 4 shows view 1; 12 or 13 shows view 2; 5 goes straight
        // to the claim list. Any other state shows view 1 without `SetSender`, so the name and
        // avatars keep their previous contents.
        if (Data.getRedpacket.State == 0 || Data.getRedpacket.State == 2)
        {
            RedState0.SetActive(true);
            RedState1.SetActive(false);
            RedState2.SetActive(false);
            SetState0();
            SetSender();
        }
        else if (Data.getRedpacket.State == 3 || Data.getRedpacket.State == 4)
        {
            RedState0.SetActive(false);
            RedState1.SetActive(true);
            RedState2.SetActive(false);
            SetState1();
            SetSender();
        }
        else if (Data.getRedpacket.State == 13 || Data.getRedpacket.State == 12)
        {
            RedState0.SetActive(false);
            RedState1.SetActive(false);
            RedState2.SetActive(true);
            SetState2();
            SetSender();
        }
        else if (Data.getRedpacket.State == 5)
        {
            ShowWaterList();
        }
        else
        {
            RedState0.SetActive(false);
            RedState1.SetActive(true);
            RedState2.SetActive(false);
            SetState1();
        }
    }

    /// <summary>
    /// 设置领取头像和名字
    /// </summary>
    void SetSender()
    {
        // Builds one head URL from avatar id, uid and md5, then loads it asynchronously into both
        // avatar textures.
        sendName.text = Data.getRedpacket.senderName;
        string headUrl = SingletonBase<UserInfoData>.instance.GetHeadUrl(Data.getRedpacket.avatarid, Data.getRedpacket.senderUid, Data.getRedpacket.avatarmd5);
        AsyncImageDownload.CreateSingleton().SetAsyncImage(headUrl, touxiang);
        AsyncImageDownload.CreateSingleton().SetAsyncImage(headUrl, touxiangl);
    }

    //设置状态0
    void SetState0()
    {
        state0des.text = Data.getRedpacket.cal_type == 1 ? "发了一个红包,金额随机" : "发了一个红包,金额均分";
        state0message.text = Data.getRedpacket.message;
    }
    //设置状态一
    void SetState1()
    {
        // Text comes from `GetStateInfo` for the current state; `SetState2` does the same for the
        // other view.
        state1des.text = Data.GetStateInfo(Data.getRedpacket.State);
    }
    //设置状态二
    void SetState2()
    {
        state2des.text = Data.GetStateInfo(Data.getRedpacket.State);
    }
    //发红包回调
    void SendRedCallbcak(object[] data)
    {
        PostRedPacketResponse rep;
        byte[] bytes = (byte[])data[0];
        TransitNetEvents.upPack<PostRedPacketResponse>(out rep, bytes);

        RalmevelLog.ShowLog("SendRedCallbcak error =" + rep.errcode);
        Data.UpdatePerson();

     
    }
    //快捷键输入红包金额
    void ClickAddMoneyBtn(GameObject go)
    {
        // Adds cumulatively: pressing Btn2 twice from 0 gives 20000000. Writing the input value
        // feeds the same number back through `MoneyChane`, then count limits are recomputed.
        string clickStr = go.name;
        char numChar = clickStr[clickStr.Length - 1];
        int index = int.Parse(numChar.ToString()) - 1;
        Data.sendMoney += btnMoneys[index];

        sendMoney.value = Data.sendMoney.ToString();

        Data.setMinMaxNum(Data.sendMoney);
    }
    void NumChange()
    {
        // Empty text is ignored; otherwise the field is expected to hold a valid integer.
        if (string.IsNullOrEmpty(sendNum.value))
            return;
        int count = int.Parse(sendNum.value);
        Data.sendNum = count;
    }

    /// <summary>
    /// 金额数量发生变化
    /// </summary>
    void MoneyChane()
    {
        if (string.IsNullOrEmpty(sendMoney.value))
            return;
        long money = long.Parse(sendMoney.value);
        Data.sendMoney = money;
    }

    /// <summary>
    /// 注册网络消息监听
    /// </summary>
    public override void OnShow()
    {
        // Subscriptions are registered each time the panel is shown; `OnHide` only calls the base.
        base.OnShow();
        RegisterEvent(WEventType.FirstGrabRed, GrabRedFirst);
        RegisterEvent(WEventType.SendRed, SendRedPacket);
        RegisterEvent(MsgTypeID.MTID_SC_RESPONSE_RED_PACKET_WATER_BILL.ToString(), waterList);
    }
    public override void OnHide()
    {
        base.OnHide();
    }

    void ChangeType()
    {
        // Type 2 reads index 1 of each parallel array.
        int itype = (int)Data.sendRedType - 1;
        typeSp.spriteName = Data.typeSpnames[itype];
        typeDes.text = Data.typeDess[itype];
        typeChange.text = Data.typeChanges[itype];
    }
    //移除网络消息监听
    void OnDestroy()
    {
        // Removes `SendRedCallbcak` under the send-response message ID.
        EventManager.instance.UnRegister(MsgTypeID.MTID_SC_SEND_RED_PACKET_RESPOND.ToString(), SendRedCallbcak);
        
    }
    public override void OnEscapeKeyBack()
    {
        // Escape behaves like the close buttons.
        ClickClose(null);
    }
}
