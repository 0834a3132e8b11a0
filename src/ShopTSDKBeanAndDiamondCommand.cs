/*
 * Relays the native bean-and-diamond payload unchanged to ShopCommandEvent.BeanAndDiamond on the
 * context dispatcher.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using UnityEngine;

public class ShopTSDKBeanAndDiamondCommand : EventCommand { 
	public override void Execute()
	{
        dispatcher.Dispatch(ShopCommandEvent.BeanAndDiamond, evt.data);

	}
}
