/*
 * StrangeIoC context for the shop scene. It pairs ShopView with ShopMediator and maps shop and
 * TSDK events to the commands that handle them.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

public class ShopContext : MVCSContext { 

	public ShopContext(MonoBehaviour view) : base (view)
    {
		
	}

	public ShopContext (MonoBehaviour view, ContextStartupFlags flags) : base (view, flags)
    {
		
	}

	protected override void mapBindings ()
    {
        mediationBinder.Bind<ShopView>().To<ShopMediator>();
		// Once removes the binding after its first run, so InitShopCommand runs only at startup.
		commandBinder.Bind (ContextEvent.START).To<InitShopCommand>().Once();

        commandBinder.Bind(ShopCommandEvent.BuyGoods).To<BuyGoodsCommand>();
        // Each iOS diamond request creates a fresh BuyDiamondCommand, which initialises the pay
        // service and pays again.
        commandBinder.Bind(ShopCommandEvent.OnIOSDiamondCmdReq).To<BuyDiamondCommand>();
        commandBinder.Bind(TSDKMessageEvnet.GetBeanAndDiamond).To<GetBeanAndDiamondCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKBeanAndDiamond).To<ShopTSDKBeanAndDiamondCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIBuyItemByDiamond).To<BuyGoodsCommandRsp>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKPunish).To<OnTSDKPunishRspCommand>();
	}

}
