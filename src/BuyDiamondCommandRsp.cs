/*
 * Re-raises GetBeanAndDiamond on the TSDK service dispatcher whenever it runs, ignoring the
 * event's payload.
 */
using Apollo;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using UnityEngine;

public class BuyDiamondCommandRsp : EventCommand
{
   
	
    public override void Execute()
    {
        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetBeanAndDiamond);
       
    }
    

}
