/*
 * Bridges MailView and the context. Clicks raised on the view's own dispatcher are re-dispatched
 * as MailCommandEvent requests on the context dispatcher. Reply events from the Rsp commands
 * become calls on the view. One listener list serves both registration and removal, which keeps
 * OnRegister and OnRemove symmetric.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;


public class MailMediator : EventMediator
{
    [Inject]
    public MailView view { get; set; }

    //注册监听事件          
    public override void OnRegister()
    {
        UpdateListeners(true);
    }

    // 卸载监听事件      
    public override void OnRemove()
    {
        UpdateListeners(false);
    }

    /// <summary>
    /// UpdateListener adds each handler when value is true and removes it when false, so a new
    /// event needs just one line here to be both added and removed.
    /// </summary>
    private void UpdateListeners(bool value)
    {

        // These lines listen on view.dispatcher for the view's own events; the this.dispatcher
        // lines below receive events dispatched by commands.
        view.dispatcher.UpdateListener(value, MailViewEvent.ClickMailNum, OnClickMailNum);
        view.dispatcher.UpdateListener(value, MailViewEvent.ClickMessageInfo, OnClickMessageInfo);
        view.dispatcher.UpdateListener(value, MailViewEvent.ClickMailReaded, OnClickMailReaded);

        //捧豆大使相关
        view.dispatcher.UpdateListener(value, MailViewEvent.CgiFriendMsgReq, OnFriendMsgReq);
        view.dispatcher.UpdateListener(value, MailViewEvent.CgiFriendMailReaded, OnCgiFriendMailReaded);
        //TSDK返回
        this.dispatcher.UpdateListener(value, MailCommandEvent.RefreshMail, OnRefreshMail);
        this.dispatcher.UpdateListener(value, MailCommandEvent.MailMsgRsp, OnMailMsgRsp);
        this.dispatcher.UpdateListener(value, MailCommandEvent.MailMsgChangeRsp, OnMailMsgChangeRsp);
        this.dispatcher.UpdateListener(value, MailCommandEvent.MailMsgReadRsp, OnMailMsgReadedRsp);
        this.dispatcher.UpdateListener(value, MailCommandEvent.FriendMailReadRsp, OnFriendMailReadRsp);
        this.dispatcher.UpdateListener(value, MailCommandEvent.BeanAndDiamond, OnBeanAndDiamond);
        this.dispatcher.UpdateListener(value, HallCommandEvent.OnClientExe, OnClientExe);
        //捧豆大使相关
        this.dispatcher.UpdateListener(value, MailCommandEvent.FriendMsgRsp, OnFriendMsgRsp);

        this.dispatcher.UpdateListener(value, MailCommandEvent.UpdatePersonalData, OnUpdatePersonalData);

    }

    private void OnClickMailNum()
    {
        this.dispatcher.Dispatch(MailCommandEvent.MailNum);
    }

    private void OnClickMessageInfo()
    {
        this.dispatcher.Dispatch(MailCommandEvent.MessageInfo);
    }

    private void OnClickMailReaded(IEvent evt)
    {
        // Forwards the whole view event as the payload, not its data, on to MailReadedCommand.
        this.dispatcher.Dispatch(MailCommandEvent.MailReaded, evt);
    }

    //捧豆大使二级界面打开时的网络请求
    private void OnFriendMsgReq(IEvent evt)
    {
        this.dispatcher.Dispatch(MailCommandEvent.CgiFriendMsgReq, evt);
    }

    private void OnCgiFriendMailReaded(IEvent evt)
    {
        this.dispatcher.Dispatch(MailCommandEvent.FriendMailReaded, evt);
    }
    private void OnRefreshMail()
    {

    }

    private void OnMailMsgRsp(IEvent evt)
    {
        view.LoadAllMailMsg();
        // Besides refreshing the list, marks mail as started in the shared AppData singleton.
        SingletonBase<AppData>.instance.SetMailStart(true);
    }

    private void OnMailMsgChangeRsp(IEvent evt)
    {
        view.OnMailNum();
    }

    private void OnMailMsgReadedRsp(IEvent evt)
    {
        // Assumes the payload is a CGIMailReaded; MailReadedCommandRsp passes the TSDK reply's
        // data straight through.
        view.OnMailReaded((CGIMailReaded)(evt.data));
    }

    private void OnFriendMailReadRsp(IEvent evt)
    {
        view.OnGetFriendMailSucceed(evt);
    }


    private void OnBeanAndDiamond(IEvent evt)
    {
        // The payload comes unchanged from MailTSDKBeanAndDiamondCommand and must be a
        // BeanDiamandInfo.
        view.SetBeanAndDiamond((BeanDiamandInfo)(evt.data));
    }

    private void OnClientExe(IEvent evt)
    {

    }

    private void OnFriendMsgRsp(IEvent evt)
    {
        view.FriendMsgBox(evt);
    }

    private void OnUpdatePersonalData(IEvent evt)
    {
        view.SetInfo();
    }

}
