/*
 * Opens the shop on the tab given by ShowType. The value is stored in AppData, then either the
 * ShopView already in ShopScence shows it directly or ShopScence is loaded.
 */
using UnityEngine;

public class LoadShopCommand {
	
	public static void Load (int ShowType) {
        SingletonBase<AppData>.instance.m_ShowMallView = ShowType;
		if (Application.loadedLevelName=="ShopScence") {
			var shopView = GameObject.Find ("ShopSceneRoot/Bg").GetComponent<ShopView>();
			shopView.ShowView(ShowType);
		} else {
            Application.LoadLevel("ShopScence");
		}
		
	}
}
