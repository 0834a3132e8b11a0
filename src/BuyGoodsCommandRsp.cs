/*
 * Forwards the native buy-item response payload unchanged to ShopCommandEvent.BuyGoodsRsp on the
 * context dispatcher.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using UnityEngine;

public class BuyGoodsCommandRsp : EventCommand { 
	public override void Execute()
	{
		dispatcher.Dispatch (ShopCommandEvent.BuyGoodsRsp, evt.data);
	}
}
