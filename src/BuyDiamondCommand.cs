/*
 * Sets up the Apollo pay service and starts an in-game currency purchase each time the command
 * runs. Execute calls InitPay and then Pay. InitPay needs a readable account record before it
 * registers the environment and offer id, and Pay builds the order from that same record. Pay
 * swaps the single static PayEvent handler; the new handler logs the result, raises
 * GetBeanAndDiamond and logs the user out when the response asks for a new WeChat or QQ login. The
 * other helpers send native TSDK messages or dispatch a fixed buy-item response.
 */
using Apollo;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using System.Runtime.InteropServices;
using System;
using UnityEngine;


/// <summary>
/// tds 获取钻石和钱数
/// </summary>
public class BuyDiamondCommand : EventCommand
{
    private const string LOGTAG = "[PAY]";


    private bool isLogin;
    private ApolloPlatform mPlatform;
    /// <summary>
    /// Static so each new command instance can detach the handler attached by the previous one
    /// before attaching its own; with a per-instance field, every purchase would leave one more
    /// handler on PayEvent.
    /// </summary>
    static OnApolloPaySvrEvenHandle nt;

    /// <summary>
    /// Holds the text of the latest pay response, written inside the PayEvent handler.
    /// </summary>
    private string mText = string.Empty;
    /// <summary>
    /// Registration settings that InitPay fills and passes to Initialize.
    /// </summary>
    private RegisterInfo registInfo = new RegisterInfo();

    public override void Execute()
    {
        InitPay();
        Pay();
    }

    private void GetLoginInfo(ref ApolloAccountInfo accountInfo)
    {
    }

    private void InitPay()
    {

        IApolloPayService pService = IApollo.Instance.GetService(ApolloServiceType.EAPOLLO_PAY) as IApolloPayService;

        IApolloAccountService account = IApollo.Instance.GetAccountService();
        ApolloAccountInfo accountInfo = new ApolloAccountInfo();
        // Without a valid account record the method returns before Initialize, so the pay service
        // is not registered on this run.
        ApolloResult ret = account.GetRecord(ref accountInfo);
        if (ret != ApolloResult.EAPOLLORESULT_OK)
        {
            return;
        }

		string environment = SingletonBase<AppData>.instance.environment;
        Log.Info("pay environment = "+ environment);
        registInfo.environment = environment;
        registInfo.offerId = GameDefine.ApolloPayId;
        registInfo.enableLog = 1;

        if (pService.Initialize(registInfo))
        {
            CommonForTest.PrintLog("DEMO", "Init Pay Ok", false);
        }
        else
        {
            CommonForTest.PrintLog("DEMO", "Init Pay failed", false);
        }
    }

    private void Uninit()
    {

        IApolloPayService pService = IApollo.Instance.GetService(ApolloServiceType.EAPOLLO_PAY) as IApolloPayService;
        pService.Dipose();
        CommonForTest.PrintLog("DEMO", "pay anti-Initial!", false);
    }

    /// <summary>
    /// Builds a Pay4MCInfo with a fixed zone, service code, name and product id, then starts that
    /// payment; each call adds another anonymous PayEvent handler.
    /// </summary>
    private void Pay4MC()
    {
        ApolloAccountInfo accountInfo = new ApolloAccountInfo();
        IApollo.Instance.GetAccountService().GetRecord(ref accountInfo);

        IApolloPayService pService = IApollo.Instance.GetService(ApolloServiceType.EAPOLLO_PAY) as IApolloPayService;
        Pay4MCInfo payInfo = new Pay4MCInfo();
        payInfo.coinIcon = 0x7F020001;
        payInfo.zoneId = "1";
        payInfo.offerId = GameDefine.ApolloPayId;
        payInfo.serviceCode = "1100";
        payInfo.serviceName = "Apollo Service Name";
        payInfo.productId = "1100-1001";

        payInfo.valueChangeable = 1;
        payInfo.remark = string.Empty;

        pService.PayEvent += delegate(ApolloBufferBase info)
        {
            ApolloPayResponseInfo infoRes = info as ApolloPayResponseInfo;
        };

        if (!pService.Pay(payInfo))
        {

        }
    }


    private void Pay(string iosData = null)
    {
        ApolloAccountInfo accountInfo = new ApolloAccountInfo();
        IApollo.Instance.GetAccountService().GetRecord(ref accountInfo);
        IApolloPayService pService = IApollo.Instance.GetService(ApolloServiceType.EAPOLLO_PAY) as IApolloPayService;
        PayInfo payInfo = new PayInfo();
        // The coin icon is looked up by name as the "diamond" drawable in the Android resources.
        payInfo.coinIcon = ApolloAndroidResTools.GetResID("diamond", "drawable");
        payInfo.openId = accountInfo.OpenId;
        payInfo.offerId = GameDefine.ApolloPayId;
      
        payInfo.unit = "ge";

        payInfo.pf = accountInfo.Pf;
        payInfo.pfKey = accountInfo.PfKey;

        payInfo.zoneId = "1";

        payInfo.valueChangeable = 1;
        payInfo.saveValue = string.Empty;
        payInfo.isShowListOtherNum = 1;
        Log.Info("SELLALIA Pay payinfo.coinIcon" + payInfo.coinIcon);

        // Removing first keeps at most one handler from this method on PayEvent; on the first run
        // nt is null, and removing it changes nothing.
        pService.PayEvent -= nt;
        nt = delegate(ApolloBufferBase info)
        {
            ApolloPayResponseInfo infoRes = info as ApolloPayResponseInfo;


            mText = string.Format("status:{0},result code:{1},real num {2}", infoRes.status, infoRes.rstCode, infoRes.realSaveNum);
            Log.Info(mText);
            // Raised for every response, whether it succeeded or not, so the bean and diamond
            // counts are requested again after each payment attempt.
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetBeanAndDiamond);

            if (infoRes.needRelogin == 1)//登录态失效：使用此特殊返回值，通知游戏支付态失效，需要重新拉起相应登录态（微信，QQ等）。
            {
                LoginInfo info1 = ApolloCommon.GetApolloLoginInfo();
                // Only WeChat and QQ accounts are logged out; for any other account type the
                // relogin flag is ignored.
                if (info1.AccountType == (int)ACCOUNT_TYPE.ACCOUNT_WEIXIN)
                {
                    OnChangeWXUser(GlobalBox.EnumButtonClick.OK);
                  
                }
                else if(info1.AccountType == (int)ACCOUNT_TYPE.ACCOUNT_QQ)
                {
                    OnChangeQQUser(GlobalBox.EnumButtonClick.OK);
                }
            }
        };
        pService.PayEvent += nt;

        if (!pService.Pay(payInfo))
        {

        }
    }

    /// <summary>
    /// Marshals a U2TMsgCommon with cmdId 3 into unmanaged memory and passes the pointer and size
    /// to TSDKService.OnTSDKMessage. The block is freed as soon as that call returns, so the
    /// receiver must not keep the pointer.
    /// </summary>
    private void OnUserExitEvent()
    {
        RenviNor.U2TMsgCommon mc;
        mc.cmdId = 3;  //退出帐号
        int msgLength = Marshal.SizeOf(mc);
        IntPtr pBlock = Marshal.AllocHGlobal(msgLength);
        Marshal.StructureToPtr(mc, pBlock, false);
        int iRet = TSDKService.OnTSDKMessage(msgLength, pBlock);
        Marshal.FreeHGlobal(pBlock);
    }

    /// <summary>
    /// Logs out only when the result is OK and returns true in either case; the QQ version below
    /// behaves the same.
    /// </summary>
    bool OnChangeWXUser(GlobalBox.EnumButtonClick result)
    {
        if (result == GlobalBox.EnumButtonClick.OK)
        {
            LoginView.Instance.LogOut();
        }

        return true;
    }

    bool OnChangeQQUser(GlobalBox.EnumButtonClick result)
    {
        if (result == GlobalBox.EnumButtonClick.OK)
        {
            LoginView.Instance.LogOut();
        }

        return true;
    }


    /// <summary>
    /// Dispatches a buy-item response built locally with the fixed ret code 501018, as if it had
    /// come back from the native side.
    /// </summary>
    void OnLoginExExpired()
    {
        RenviNor.MsgCGIBuyItemByDiamond temp = new RenviNor.MsgCGIBuyItemByDiamond();
        temp.ret = 501018;
        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKCGIBuyItemByDiamond, temp);
    }
}
