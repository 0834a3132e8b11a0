using System.Linq;

namespace Host
{
    public static partial class Scenes
    {
        // The shop screen: ShopView's item, the goods row that the editor set, copied for each of the
        // goods; the diamond balance opens the diamond goods (ShopView wires the bean balance itself).
        static readonly string[] ShopScreen = { "item=InvetoryItemView", "ShopView", "ShopAndDiamond/diamond_Sprite>OnClickDiamondView" };

        // The screens of mail, the shop and paid features (MailScene is in Scenes.cs).
        static readonly string[][] MailPrefabs =
        {
            new[] { "Prefabs/InvetoryItemUI", "InvetoryItemView" },
            new[] { "UIPrefabs/ShopScene", "ShopRoot" }.Concat(ShopScreen).ToArray(),
            // The shop as the level ShopScence holds it: the same screen on ShopSceneRoot's Bg.
            new[] { "ScenePrefab/ShopSceneRoot", "ShopRoot" }.Concat(ShopScreen.Select(entry => entry == "ShopView" ? "Bg=ShopView" : "Bg/" + entry)).ToArray(),
            // The open button's caption is its first child.
            new[] { "UIPrefabs/MemberPrivilegeScene", "MemberPrivilegeRoot", "BG/OpenPrivilegeBtn/Text=UISprite", "MemberPrivilegeView" },
        };
    }
}
