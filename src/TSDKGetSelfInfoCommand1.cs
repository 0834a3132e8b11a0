/*
 * Logs, then forwards the event data unchanged as HallViewEvent.TSDKGetSelfInfo.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using WhiteEvent = strange.extensions.context.api.ContextEvent;

public class TSDKGetSelfInfoCommand1 : EventCommand
{

    [Inject]
    public IGlobalModel globalModel { get; set; }

    public override void Execute()
    {
        Log.Info(" u3d_log TSDKGetSelfInfoCommand  ");
        dispatcher.Dispatch(HallViewEvent.TSDKGetSelfInfo, evt.data);
    }
}
