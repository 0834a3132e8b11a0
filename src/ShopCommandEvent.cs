/// <summary>
/// Keys of the shop commands: ShopContext binds the requests, the answers go to ShopMediator.
/// </summary>
public enum ShopCommandEvent {
	BuyGoods,
	OnIOSDiamondCmdReq,
	BuyGoodsRsp,
	BeanAndDiamond,
}
