/*
 * Wires the mail screen's StrangeIoC context. MailView gets MailMediator as its mediator.
 * MailCommandEvent requests map to commands that send structs through TSDKService.
 * TSDKMessageEvnet replies map to Rsp commands that turn them back into MailCommandEvent events
 * for the mediator. A read, for example, runs MailReaded into MailReadedCommand, then
 * OnTSDKMessageReaded into MailReadedCommandRsp, which dispatches MailMsgReadRsp, which
 * MailMediator hands to MailView.OnMailReaded.
 */
using strange.extensions.context.impl;
using strange.extensions.context.api;
using UnityEngine;

public class MailContext : MVCSContext
{
    public MailContext(MonoBehaviour view)
        : base(view)
    {
    }

    public MailContext(MonoBehaviour view, ContextStartupFlags flags)
        : base(view, flags)
    {
    }


    protected override void mapBindings()
    {
		mediationBinder.Bind<MailView>().To<MailMediator>();	
			
		// Once() drops this binding after its first firing, so InitMailCommand runs only on the
		// first start event.
		commandBinder.Bind (ContextEvent.START).To<InitMailCommand>().Once();

        commandBinder.Bind(MailCommandEvent.MailNum).To<MailNumCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKMessageChangeReq).To<MailChangeCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKMailNum).To<MailNumCommandRsp>();

        commandBinder.Bind(MailCommandEvent.MessageInfo).To<MessageInfoCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKMessageInfo).To<MessageInfoCommandRsp>();


        commandBinder.Bind(MailCommandEvent.MailReaded).To<MailReadedCommand>();
        commandBinder.Bind(MailCommandEvent.FriendMailReaded).To<FriendMailReadedCommand>();

        // Replies from TSDKService arrive as TSDKMessageEvnet values; each of these is bound to a
        // Rsp command that re-dispatches under a MailCommandEvent name.
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKMessageChange).To<MailChangeCommandRsp>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKMessageReaded).To<MailReadedCommandRsp>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKFriendMailReaded).To<FriendMailReadedCommandRsp>();


        commandBinder.Bind(TSDKMessageEvnet.OnTSDKGetPersonInfo).To<MailGetPersonInfoRspCommad>();

        //  播发获取播豆和钻石（获取到用户信息之后执行）
        commandBinder.Bind(TSDKMessageEvnet.GetBeanAndDiamond).To<GetBeanAndDiamondCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKBeanAndDiamond).To<MailTSDKBeanAndDiamondCommand>();
         commandBinder.Bind(TSDKMessageEvnet.OnTSDKPunish).To<OnTSDKPunishRspCommand>();
        commandBinder.Bind(MailCommandEvent.CgiFriendMsgReq).To<CgiMsgBoxCommand>();  
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIMsgBox).To<CgiMsgBoxCommandRsp>(); 
    }
}
