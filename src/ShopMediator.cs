/*
 * Connects ShopView to the rest of the app. View events are forwarded as command or SDK events,
 * and command results are passed back into view methods. Listeners are added in OnRegister and
 * removed in OnRemove, both through UpdateListeners with the same handlers.
 */
using UnityEngine;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

public class ShopMediator : EventMediator
{
    [Inject]
    public ShopView view { get; set; }

    public override void OnRegister()
    {
        UpdateListeners(true);

    }

    public override void OnRemove()
    {
        UpdateListeners(false);
    }

    /// <summary>
    /// The flag adds every listener when true and removes it when false, so registration and
    /// removal always cover the same list.
    /// </summary>
    private void UpdateListeners(bool value)
    {
        view.dispatcher.UpdateListener(value, ShopViewEvent.ClickCorn, OnClickCorn);//此处添加界面与Mediator直接SendHandler约定好的需要进行协议传送的
        view.dispatcher.UpdateListener(value, ShopViewEvent.ClickBuyGoods, OnBuyGoods);
        view.dispatcher.UpdateListener(value, ShopViewEvent.ClickIOSDiamondData, OnClickIOSDiamondData);
        view.dispatcher.UpdateListener(value, ShopViewEvent.GetBeanAndDiamond, OnGetBeanAndDiamonda); 
        dispatcher.UpdateListener(value, ShopCommandEvent.BeanAndDiamond, OnBeanAndDiamond);//此处添加需SingalCmd返回的消息协议映射的Mediator向界面派发的消息
        dispatcher.UpdateListener(value, ShopCommandEvent.BuyGoodsRsp, OnBuyGoodsRsp);
        dispatcher.UpdateListener(value, HallCommandEvent.OnClientExe, OnClientExe);//此处添加系统主动性发送界面消息需Mediator转发
    }

    void OnClickCorn()
    {
        // Goes to TSDKService's own dispatcher rather than to this mediator's dispatcher.
        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKBuyDiamond);
    }

    void OnClickMessageInfo()
    {
        dispatcher.Dispatch(MailCommandEvent.MessageInfo);
    }

    void OnClickMailReaded()
    {
        dispatcher.Dispatch(MailCommandEvent.MailReaded);
    }

    void OnBuyGoods(IEvent evt)
    {
        // The whole view event, not only its data, is passed on as the payload.
        dispatcher.Dispatch(ShopCommandEvent.BuyGoods, evt);

    }

    void OnClickIOSDiamondData(IEvent evt)
    {
        dispatcher.Dispatch(ShopCommandEvent.OnIOSDiamondCmdReq, evt);
    }

    void OnGetBeanAndDiamonda(IEvent evt)
    {
        dispatcher.Dispatch(TSDKMessageEvnet.GetBeanAndDiamond, evt);
    }
    
    void OnBuyGoodsRsp(IEvent evt)
    {
        view.BuyGoodsRsp(evt);
    }

    void OnRefreshMail()
    {

    }

    void OnBeanAndDiamond(IEvent evt)
    {
        // The event data must be a BeanDiamandInfo; any other payload makes the cast throw.
        view.SetBeanAndDiamond((BeanDiamandInfo)evt.data);
    }

    void OnClientExe(IEvent evt)
    {
     
    }
}
