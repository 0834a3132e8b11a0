/// <summary>
/// Keys that ShopView dispatches to ShopMediator; MemberPrivilegeView dispatches GetBeanAndDiamond too.
/// </summary>
public enum ShopViewEvent {
	GetBeanAndDiamond,
	ClickCorn,
	ClickBuyGoods,
	ClickIOSDiamondData,
}
