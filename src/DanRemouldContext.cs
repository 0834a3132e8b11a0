/*
 * Sets up a StrangeIoC MVCS context that pairs the view with its mediator and maps four events to
 * commands.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.context.api;
public class DanRemouldContext:MVCSContext
{
        public DanRemouldContext(MonoBehaviour view)
            : base(view)
        {
        }

        public DanRemouldContext(MonoBehaviour view, ContextStartupFlags flags)
            : base(view, flags)
        {

        }

    protected override void mapBindings()
    {
        #region mediationBinding
        // When a view of this type registers, the mediator is created and injected with that view.
        this.mediationBinder.Bind<DanRemouldView>().To<DanRemouldMeditor>();
        #endregion
        #region commandBinding
        
        
        // The first two keys are the ones the mediator in this program dispatches.
        this.commandBinder.Bind(DanRemouldCommandEvent.PlayGame).To<EnterGameCommand>();
        this.commandBinder.Bind(DanRemouldCommandEvent.GameOnlineNumberReq).To<GameOnlineNumReqCommand>();
        this.commandBinder.Bind(TSDKMessageEvnet.OnTSDKGetPersonInfo).To<DanRemouldPersonInfoRspCommand>();
        this.commandBinder.Bind(TSDKMessageEvnet.OnGameOnlineNumberRsp).To<GameOnlineNumRspCommand>();
        #endregion

    }
}
