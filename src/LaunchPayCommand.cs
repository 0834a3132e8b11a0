/*
 * Launches a monthly membership purchase through the pay service. Execute reads a bool from the
 * event, registers the pay service with the app's environment and pay id, then builds and submits
 * the order in payQQVip. A reply handled inside the pay delegate dispatches GetBeanAndDiamond on
 * the TSDK dispatcher when both checks pass, and a cancel reply clears inPay.
 */
using UnityEngine;
using Apollo;
using strange.extensions.command.impl;

public class LaunchPayCommand : EventCommand
{
    /// <summary>
    /// Set true when a purchase starts; only a cancel reply sets it back to false.
    /// </summary>
    private bool inPay = false;
    private ApolloPlatform mPlatform;
    private RegisterInfo registInfo = new RegisterInfo();

    public override void Execute()
    {
        // evt.data must be a boxed bool; null or any other type throws here, before any pay call
        // is made.
        bool superVip = (bool)evt.data;
        InitPay();
        payQQVip(superVip);
    }

    void InitPay()
    {
        IApolloPayService pay = IApollo.Instance.GetService(2) as IApolloPayService;
        IApolloAccountService acc = IApollo.Instance.GetAccountService();
        ApolloAccountInfo accountInfo = new ApolloAccountInfo();
         ApolloResult rst = acc.GetRecord(ref accountInfo);
         // If the account record can't be read, registration is skipped, but Execute still goes on
         // to payQQVip.
         if (ApolloResult.Ok != rst)
         {
             return;
         }
         string environment = SingletonBase<AppData>.instance.environment;
         Log.Info("pay environment = " + environment);
        registInfo.environment = environment;
        registInfo.offerId = GameDefine.ApolloPayId;

        registInfo.enableLog = 1;

        if (pay.Initialize(registInfo))
        {
            CommonForTest.PrintLog("DEMO", "Init Pay Ok", false);
        }
        else
        {
            CommonForTest.PrintLog("DEMO", "Init Pay failed", false);
        }
    }

    public bool payQQVip(bool superVip)
    {
        inPay = true;
        ApolloAccountInfo accountInfo = new ApolloAccountInfo();
        IApollo.Instance.GetAccountService().GetRecord(ref accountInfo);
        IApolloPayService pay = IApollo.Instance.GetService(2) as IApolloPayService;
        int resID = 0;
        // The chosen drawable id becomes the coin icon of the order; the flag picks one of two
        // icons.
        if (superVip)
        {
            resID = ApolloAndroidResTools.GetResID("qq_svip", "drawable");
            Log.Info("__superVipIcon__" + resID);
        }
        else
        {
            resID = ApolloAndroidResTools.GetResID("qq_vip", "drawable");
            Log.Info("__VipIcon__" + resID);
        }

        Pay4MonthInfo payItem = new Pay4MonthInfo();

        payItem.coinIcon = resID;
        payItem.zoneId = "1";
        payItem.offerId = GameDefine.ApolloPayId;
        // The same flag picks the service code and name, so the icon and the service always match.
        if (!superVip)
        {
            payItem.serviceCode = "LTMCLUB";
            payItem.serviceName = "普通会员";
        }
        else
        {
            payItem.serviceCode = "CJCLUBT";
            payItem.serviceName = "超级会员";
        }
        payItem.valueChangeable = 1;
        payItem.remark = "aid=mvip.yx.inside.txwq_369";
        pay.ClearPayEvent();
        // Handlers are cleared first, then this delegate is attached. It casts the reply with
        // "as", so a reply of another type gives null and the field reads below throw.
        pay.PayEvent += delegate(ApolloBufferBase info)
        {
            ApolloPayResponseInfo rsp = info as ApolloPayResponseInfo;
            string code = string.Format("status:{0},result code:{1},real num {2}", rsp.status, rsp.rstCode, rsp.realSaveNum);
            Log.Info(code, ModuleType.Shop);
            if (rsp.rstCode == APO_PAY_RESULT.APO_PAYRESULT_CANCEL)
            {
                inPay = false;
            }
            // Both the call result and the offer check status must be Ok before the balance
            // refresh is requested.
            if (rsp.result == ApolloResult.Ok && rsp.status == ApolloOfferCheckCode.Ok)
            {
                TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetBeanAndDiamond);
            }
        };
        if (!pay.Pay(payItem))
        {
            Log.Info("___inPay___" + inPay);
        }
        // Returns true whether or not Pay accepted the order; a rejected order is only logged.
        return true;
    }

}
