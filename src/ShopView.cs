/*
 * Runs the shop screen. It fills two item grids from ShopItemList, switches between the gold and
 * diamond pages, asks for confirmation before a purchase and reports the purchase result. Outward
 * actions leave as dispatcher events that ShopMediator forwards, and results come back through
 * SetBeanAndDiamond and BuyGoodsRsp. The page shown first is read from AppData.m_ShowMallView,
 * which LoadShop sets before opening the screen. Start builds the grid items, wires their clicks
 * and finds the balance labels, so the handlers depend on it having run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
 using RenviNor;


 public class ShopView : EventViewUIBase
 {
    #region variable
    /// <summary>
    /// 需要初始化UI相关的变量
    /// </summary>
     public enum TableStatus
     {
         None,
         Gold,  //道具
         Diamond,//购物商场
     }

     public UIButton backBtn;
     /// <summary>
     /// Page roots are looked up by path in ShowView, so they stay null until ShowView first runs.
     /// </summary>
     private GameObject Shop;
     private GameObject Diamond;
     public GameObject Ios_grid;//苹果平台商品栏
     public GameObject money_grid;//安卓商品商品栏
     public GameObject propGrid_Btn;//按键
     public GameObject moneyGrid_Btn;//按键
     private UILabel m_userbean;
     private UILabel m_userdiamond;
     /// <summary>
     /// Holds the product id of the last clicked gold item, parsed in MoneyItemClick and sent by
     /// OnBuyGoodsConfirm when the player confirms.
     /// </summary>
     private int m_Moneyid;
     private int m_Propid;
     /// <summary>
     /// Counts are copied from ShopItemList in Start, and UpdateShow creates exactly this many grid
     /// children.
     /// </summary>
     private int dataCount;
     private int itemCount;
     public GameObject item;
     private GameObject compare;
     private string diamondCount;
     public XmlSetting setXml;
     private UIAtlas m_uiAtlas;

     /// <summary>
     /// Holds the id chosen in IosCoinItemClick from StrQQProductID or StrWXProductID, depending on
     /// the login type.
     /// </summary>
     private string m_IosID;
    #endregion

   

     /// <summary>
     /// 调用方法,打开商城
     /// </summary>
     /// <param name="type"></param>
     public static void LoadShop(ShopType type)
     {
         // The page type goes into AppData before opening because Start and ShowView read it from
         // there, not from a parameter.
         SingletonBase<AppData>.instance.m_ShowMallView = (int)type;
         ShopView shopView = UIManager.instance.Open("ShopScene") as ShopView;
     }

     public override string UIName
     {
         get { return "ShopScene"; }
     }

     public override void OnEscapeKeyBack()
     {
         BackClick(null);
     }
    
    #region Codedesign
     void Start ()
     {
         setXml = XmlSetting.GetInstance();
         // Falls back to the prefab under Resources when no template was assigned in the
         // inspector.
         if (item == null)
         {
             item = Resources.Load("Prefabs/InvetoryItemUI") as GameObject;
         }
         if (setXml.m_bMusic == false)
         {
             ShareSounds.Instance.StopMusic();
         }
         else
         {
             ShareSounds.Instance.PlayMusic(GameResPath.MainMusicRes);
         }
         dataCount = ShopItemList.GetInstance().goodList.Count;
         itemCount = ShopItemList.GetInstance().IosCoinList.Count;
         ShowView(SingletonBase<AppData>.instance.m_ShowMallView);
         UpdateShow();

         m_userbean = transform.Find("ShopAndDiamond/money_Sprite/lbl_usermoney").GetComponent<UILabel>();
         m_userdiamond = transform.Find("ShopAndDiamond/diamond_Sprite/lbl_userdiamond").GetComponent<UILabel>();
         if (money_grid.transform.childCount>0)
         {
             int countNum = money_grid.transform.childCount;
            // i runs from 1 to countNum and index i-1 is used, so each child from 0 to countNum-1
            // gets MoneyItemClick.
            for (int i = 1; i <= countNum ; i++)
             {
                 UIEventListener.Get(money_grid.transform.GetChild(i-1).gameObject).onClick =MoneyItemClick;
             }
        }

        if (Ios_grid.transform.childCount > 0)
        {
            int countNum = Ios_grid.transform.childCount;
            for (int i = 1; i <= countNum; i++)
            {
                UIEventListener.Get(Ios_grid.transform.GetChild(i - 1).gameObject).onClick = IosCoinItemClick;
            }
        }
        // The Android diamond button skips the dispatcher and runs BuyDiamondCommand directly
        // through buyDiamondCkick.
        transform.Find("ShopAndDiamond/Diamond/Scroll View/AndridDiamond").GetComponent<UIButton>().onClick.Add(new EventDelegate(buyDiamondCkick));
        transform.Find("ShopAndDiamond/money_Sprite").GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickMoneyView));
        // Seeds the labels from the player at view seat 0, so balances show before the first
        // polled update.
        BeanDiamandInfo info = default(BeanDiamandInfo);
        info.beanNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).happyBeanNum;
        info.diamondNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).diamondNum;
        SetBeanAndDiamond(info);

         // Calls PullGoldAndDimaond at once and then every 8 seconds, looked up by name, so
         // renaming that method stops the polling without an error.
         InvokeRepeating("PullGoldAndDimaond",0,8);

         // When GuessData.isOpenShop is set, the gold page replaces the page ShowView chose from
         // AppData.
         if (SingletonBase<GuessData>.instance.isOpenShop)
         {
             moneyGridClick(null);
         }
    }


     /// <summary>
     /// Both tab buttons are shown first. The active tab then gets its Forground child on and its
     /// icon swapped, and the other tab gets Forground off. Both branches set the same
     /// normalSprite, so only Forground and the icon mark the active tab.
     /// </summary>
     private void GoldAndDiamondTableChange(TableStatus status)
     {
         moneyGrid_Btn.SetActive(true);
         propGrid_Btn.SetActive(true);

         if (status == TableStatus.Gold)
         {
             moneyGrid_Btn.GetComponent<UIButton>().normalSprite = "juanzhoubg2";
             moneyGrid_Btn.transform.Find("Forground").gameObject.SetActive(true);
             moneyGrid_Btn.transform.Find("SystemEmail").GetComponent<UISprite>().spriteName = "jinbiDJ";
             // MakePixelPerfect resizes the sprite to the new image's native size after the swap.
             moneyGrid_Btn.transform.Find("SystemEmail").GetComponent<UISprite>().MakePixelPerfect();
             propGrid_Btn.GetComponent<UIButton>().normalSprite = "juanzhoubg2";
             propGrid_Btn.transform.Find("Forground").gameObject.SetActive(false);
             propGrid_Btn.transform.Find("SystemEmail").GetComponent<UISprite>().spriteName = "Diamond2";
             propGrid_Btn.transform.Find("SystemEmail").GetComponent<UISprite>().MakePixelPerfect();
         }
         else if (status == TableStatus.Diamond)
         {
             moneyGrid_Btn.GetComponent<UIButton>().normalSprite = "juanzhoubg2";
             moneyGrid_Btn.transform.Find("Forground").gameObject.SetActive(false);
             moneyGrid_Btn.transform.Find("SystemEmail").GetComponent<UISprite>().spriteName = "jinbiDJ2";
             moneyGrid_Btn.transform.Find("SystemEmail").GetComponent<UISprite>().MakePixelPerfect();
             propGrid_Btn.GetComponent<UIButton>().normalSprite = "juanzhoubg2";
             propGrid_Btn.transform.Find("Forground").gameObject.SetActive(true);
             propGrid_Btn.transform.Find("SystemEmail").GetComponent<UISprite>().spriteName = "Damond";
             propGrid_Btn.transform.Find("SystemEmail").GetComponent<UISprite>().MakePixelPerfect();
         }
     }
     //定时拉取豆豆和钻石信息
     public void PullGoldAndDimaond()
     {
         dispatcher.Dispatch(ShopViewEvent.GetBeanAndDiamond);
     }

     private void settingBtnClick()
     {
         SettingView.ShowSetting();
     }

    #endregion

    #region Datadesign
    private void UpdateShow()
    {
        // Each call appends one child per ShopItemList entry to each grid without removing
        // existing ones, so calling it twice doubles the items.
        for (int i = 0; i < dataCount; i++)
        {
 
            GameObject newobj = NGUITools.AddChild(money_grid, item);//直接添加和return出添加对象
            newobj.GetComponent<InvetoryItemView>().Show(ShopItemList.GetInstance().goodList[i]);
            // repositionNow asks the UIGrid to lay its children out again on its next update.
            money_grid.GetComponent<UIGrid>().repositionNow = true;
        }
        
        for (int j = 0; j < itemCount; j++)
        {
            GameObject IosCoin = NGUITools.AddChild(Ios_grid, item);
            IosCoin.GetComponent<InvetoryItemView>().Show(ShopItemList.GetInstance().IosCoinList[j]);
            Ios_grid.GetComponent<UIGrid>().repositionNow = true;
        }
    
    }
    #endregion
    //购买的按键回调
     private bool OnBuyGoodsConfirm(BaseBox.EnumButtonClick result)
     {
         // Only OK sends the purchase. The Ring spinner is shown, and OnJuHua is scheduled to hide
         // it after 10 seconds if no response has hidden it first.
         if (result == BaseBox.EnumButtonClick.OK)
         {
             Invoke("OnJuHua", 10.0f);
             transform.Find("ShopAndDiamond/Panel/Ring").active = true;
             dispatcher.Dispatch(ShopViewEvent.ClickBuyGoods, m_Moneyid);
         }
         return true;
     }

     void OnJuHua()
     {
         transform.Find("ShopAndDiamond/Panel/Ring").active = false;
     }

     /// <summary>
     /// On OK this switches to the diamond page for the running platform; on any platform other
     /// than iPhone, Android or the Windows editor, nothing changes.
     /// </summary>
     private bool OnBuyDiamond(BaseBox.EnumButtonClick result)
     {
         if (result == BaseBox.EnumButtonClick.OK)
         {
             if (Application.platform == RuntimePlatform.IPhonePlayer)
             {
                 SingletonBase<AppData>.instance.m_ShowMallView = (int)ShopType.IOS_Diamond;
                 ShowView(SingletonBase<AppData>.instance.m_ShowMallView);
             }
             else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
             {
                 SingletonBase<AppData>.instance.m_ShowMallView = (int)ShopType.Android_Diamond;
                 ShowView(SingletonBase<AppData>.instance.m_ShowMallView);
             }
         }
         return true;
     }

     /// <summary>
     /// Builds the confirmation text from the item model's product id and from the price and title
     /// labels. int.Parse throws if StrQQProductID is not numeric, and Remove(0, 3) drops the first
     /// three title characters, so a title shorter than three characters throws. For example, a
     /// title "abc50" becomes "50".
     /// </summary>
     void MoneyItemClick(GameObject button)
     {
         m_Moneyid = int.Parse(button.GetComponent<InvetoryItemView>().model.StrQQProductID);
         money_grid.GetComponent<UIGrid>().repositionNow = true;
         diamondCount = button.transform.FindChild("diamond/count").GetComponent<UILabel>().text;
         string name = button.transform.FindChild("Title").GetComponent<UILabel>().text;
         name = name.Remove(0, 3);
         string text = "确认花费" + diamondCount+GameDefine.RechargeCredits+"购买" + name + GameDefine.GameCoin + "吗？";
         BaseBox.onBoxResultDele eve = OnBuyGoodsConfirm;
         MessageBox.ShowBox(gameObject, "提示", text, eve, MessageBox.EnumBoxType.OKCancel);
     }

     void IosCoinItemClick(GameObject button)
     {
         ItemInfo productid = button.GetComponent<InvetoryItemView>().model;

         // LoginByQQ uses StrQQProductID; every other login type, guest included, uses
         // StrWXProductID.
         if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByQQ)
         {
             m_IosID = productid.StrQQProductID;
         }
         else if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByWeiXin || PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByGuest)
         {
             m_IosID = productid.StrWXProductID;
         }
         else
         {
             m_IosID = productid.StrWXProductID;
         }
         // The ring box goes up before the id is sent to ShopMediator.
         MessageBox.ShowRing(gameObject, "TimerMum", 10, MessageBox.EnumBoxType.Ring, null);
         dispatcher.Dispatch(ShopViewEvent.ClickIOSDiamondData, m_IosID);
     }


     #region 购买钻石

     /// <summary>
     /// Constructs the command and calls Execute directly, outside the dispatcher.
     /// </summary>
     void buyDiamondCkick()
     {
         //调用SDK充值功能
         BuyDiamondCommand eventCommand = new BuyDiamondCommand();
         eventCommand.Execute();
     }
     #endregion
     //模式类型按键
     public void ShowView(int ShowType)
     {
         Shop = transform.Find("ShopAndDiamond/Shop").gameObject;
         Diamond = transform.Find("ShopAndDiamond/Diamond").gameObject;
         backBtn = transform.Find("Panel/back").GetComponent<UIButton>();
         // Handlers are assigned with = rather than added, so repeated ShowView calls do not stack
         // them.
         UIEventListener.Get(backBtn.gameObject).onClick = BackClick;
         UIEventListener.Get(propGrid_Btn).onClick = propGridClick;
         UIEventListener.Get(moneyGrid_Btn).onClick = moneyGridClick;
        
        //显示哪种类型的商品;
        if (ShowType == (int)ShopType.IOS_Diamond || ShowType == (int)ShopType.Android_Diamond)
        {
            Diamond.SetActive(true);
            Shop.SetActive(false);
            GoldAndDiamondTableChange(TableStatus.Diamond);
            if ((int)ShopType.Android_Diamond == ShowType)
            {
                Diamond.transform.Find("Scroll View/AndridDiamond").gameObject.SetActive(true);
                Ios_grid.SetActive(false);
            }
            else if ((int)ShopType.IOS_Diamond == ShowType)
            {
                Diamond.transform.Find("Scroll View/AndridDiamond").gameObject.SetActive(false);
                Ios_grid.SetActive(true);
            }
            
        }
        else if (ShowType == (int)ShopType.Gold)
        {
            Diamond.SetActive(false);
            Shop.SetActive(true);
            GoldAndDiamondTableChange(TableStatus.Gold);
        }
        else if (ShowType == (int)ShopType.Android_Gold)//当前安卓商城只有钻石界面
        {
            Diamond.SetActive(true);
            Shop.SetActive(false);
            GoldAndDiamondTableChange(TableStatus.Diamond);
        }
    }

     void propGridClick(GameObject button)
     {
         // The diamond tab always opens the Android_Diamond layout and leaves
         // AppData.m_ShowMallView unchanged.
         ShowView((int)ShopType.Android_Diamond);
     }

     /// <summary>
     /// The argument is ignored, which is why Start can pass null. Shop and Diamond must already be
     /// set by ShowView.
     /// </summary>
     void moneyGridClick(GameObject button)
     {
         GoldAndDiamondTableChange(TableStatus.Gold);
         Shop.SetActive(true);
         Diamond.SetActive(false);
         money_grid.GetComponent<UIGrid>().repositionNow = true;

     }


     void BackClick(GameObject button)
     {
         UIManager.instance.Back();
     }
     void OnDestroy()
     {
     }
    
     #region 钻石按钮

     public void OnClickDiamondView()
     {

         if (Application.platform == RuntimePlatform.IPhonePlayer)
         {
             SingletonBase<AppData>.instance.m_ShowMallView = (int)ShopType.IOS_Diamond;
             ShowView(SingletonBase<AppData>.instance.m_ShowMallView);
         }
         else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
         {
             SingletonBase<AppData>.instance.m_ShowMallView = (int)ShopType.Android_Diamond;
             ShowView(SingletonBase<AppData>.instance.m_ShowMallView);
         }
    }

     #endregion

     public void OnClickMoneyView()
     {
         // Wired to the money_Sprite button in Start, so tapping the bean balance opens the gold
         // page.
         moneyGridClick(moneyGrid_Btn);
         Shop.SetActive(true);
         Diamond.SetActive(false);
     }

     /// <summary>
     /// Formats and colours both balances through StringHelper, then finds the labels again by path
     /// and gives them the same text. m_userbean and m_userdiamond are set in Start, so a call
     /// before Start throws a null reference.
     /// </summary>
     public void SetBeanAndDiamond(BeanDiamandInfo msg)
     {
         m_userbean.text = StringHelper.FormatMoneyWithSuffix(msg.beanNumber, false);
         m_userbean.color = StringHelper.FormatMoneyColor(msg.beanNumber);
         m_userdiamond.text = StringHelper.FormatMoneyWithSuffix(msg.diamondNumber, false);
         m_userdiamond.color = StringHelper.FormatMoneyColor(msg.diamondNumber);
         transform.Find("ShopAndDiamond/money_Sprite/lbl_usermoney").GetComponent<UILabel>().text = m_userbean.text;
         transform.Find("ShopAndDiamond/diamond_Sprite/lbl_userdiamond").GetComponent<UILabel>().text = m_userdiamond.text;
     }

     /// <summary>
     /// Closes any box and the spinner, then picks a message by msg.ret. 0 reports success. 501004
     /// or 1004 offers the diamond page through OnBuyDiamond. 501018 or 1018 offers a logout
     /// through OnBuyDiamondExpire. -404 shows the network-timeout text. Any other code appears
     /// inside the failure tip; for example, ret 7 gives text ending in "(7)".
     /// </summary>
     public void BuyGoodsRsp(IEvent evt)//用于购买道具后
     {
         MsgCGIBuyItemByDiamond msg = (MsgCGIBuyItemByDiamond)evt.data;
         BaseBox.Destroy();
         transform.Find("ShopAndDiamond/Panel/Ring").gameObject.SetActive(false);
         if (msg.ret == 0)
         {
             MessageBox.ShowBox(gameObject, "提示", "购买成功", null, MessageBox.EnumBoxType.Tip);
         }
         else if (msg.ret == 501004 || msg.ret == 1004)
         {
             BaseBox.onBoxResultDele eve = OnBuyDiamond;
             MessageBox.ShowBox(gameObject, "提示", "您的" + GameDefine.RechargeCredits + "不足，充点" + GameDefine.RechargeCredits + "再来吧？", eve, MessageBox.EnumBoxType.OKCancel);
         }
         else if (msg.ret == 501018 || msg.ret == 1018)
         {
             BaseBox.onBoxResultDele eve = OnBuyDiamondExpire;
             MessageBox.ShowBox(gameObject, "提示", "您的登录过期，请重新登录。", eve, MessageBox.EnumBoxType.OKCancel);
         }
         else if (msg.ret == -404)
         {
             MessageBox.ShowBox(gameObject, "提示", "连接超时，请检查您的网络。", null, MessageBox.EnumBoxType.OKCancel);
         }
         else
         {
             MessageBox.ShowBox(gameObject, "提示", "系统繁忙,购买失败(" + msg.ret + ")", null, MessageBox.EnumBoxType.Tip);
         }
     }

     private bool OnBuyDiamondExpire(BaseBox.EnumButtonClick result)
     {
         // On OK, both account types handled here reach LoginView.Instance.LogOut, because
         // OnChangeWXUser and OnChangeQQUser do the same thing. Any other account type does
         // nothing.
         if (result == BaseBox.EnumButtonClick.OK)
         {
             LoginInfo info = ApolloCommon.GetApolloLoginInfo();

             if (info.AccountType == (int)TSDKInnerAccountType.TSDKInnerAccountQQ)
             {
                 OnChangeWXUser(GlobalBox.EnumButtonClick.OK);
             }
             else if (info.AccountType == (int)TSDKInnerAccountType.TSDKInnerAccountWX)
             {
                 OnChangeQQUser(GlobalBox.EnumButtonClick.OK);
             }
         }
         return true;
     }

     private void OnUserExitEvent()
     {
         // Sends a U2TMsgCommon with cmdId 3 using the same allocate, copy, send and free sequence
         // as the request commands.
         RenviNor.U2TMsgCommon cmd;
         cmd.cmdId = 3;

         int size = Marshal.SizeOf(cmd);
         System.IntPtr buffer = Marshal.AllocHGlobal(size);
         Marshal.StructureToPtr(cmd, buffer, false);

         int retPtr = TSDKService.OnTSDKMessage(size, buffer);

         Marshal.FreeHGlobal(buffer);
     }

     private bool OnChangeWXUser(GlobalBox.EnumButtonClick result)
     {
         if (result == GlobalBox.EnumButtonClick.OK)
         {
             LoginView.Instance.LogOut();
         }
         return true;
     }

     private bool OnChangeQQUser(GlobalBox.EnumButtonClick result)
     {
         if (result == GlobalBox.EnumButtonClick.OK)
         {
             LoginView.Instance.LogOut();
         }
         return true;
     }
 }
