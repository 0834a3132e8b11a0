/*
 * Fills one shop entry from an ItemInfo. Awake caches the child widgets by path, so it must run
 * before Show. Show writes the price, name, bonus text and icon, then resizes the icon to its
 * sprite.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.api;

public class InvetoryItemView : MonoBehaviour {
    UISprite payImage;
    UILabel itemCountLabel;
    UILabel itemName;
    UILabel itemDec;
    UISprite itemSprite;
	public ItemInfo model;
    void Awake()
    {
        payImage = transform.FindChild("diamond").GetComponent<UISprite>();
        itemCountLabel = transform.FindChild("diamond/count").GetComponent<UILabel>();

        itemName = transform.FindChild("Title").GetComponent<UILabel>();
        itemDec = transform.FindChild("list").GetComponent<UILabel>();
        itemSprite = transform.FindChild("Sprite").GetComponent<UISprite>();

    }
    public void Show(ItemInfo model)
    {
        this.model = model;
        itemCountLabel.text = model.NPrice.ToString();

		// Category 0 is labelled with GameCoin, and category 1 with RechargeCredits plus the "rmb"
		// pay icon; for any other category only the price and icon size are updated.
		if (model.NCategory==0) {
			itemSprite.spriteName = model.StrIconURL;
			itemName.text = GameDefine.GameCoin+"x"+model.NProductNum.ToString();
			// NGUI colour tags: each [rrggbb] starts a colour and [-] returns to the previous one.
			itemDec.text = "[0d4b2a]赠送[c56933]"+model.NDisCount+"[-]"+GameDefine.GameCoin;
		}else if (model.NCategory==1) {
			itemSprite.spriteName = model.StrIconURL;
			itemName.text = GameDefine.RechargeCredits+"x"+model.NProductNum.ToString();
			itemDec.text = "[0d4b2a]赠送[c56933]"+model.NDisCount+"[-]"+GameDefine.RechargeCredits;
			payImage.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "rmb";
		}

        itemSprite.MakePixelPerfect();
    }
}
