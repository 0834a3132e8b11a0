namespace Host
{
    public static partial class Scenes
    {
        // The screens of mail, the shop and paid features (MailScene is in Scenes.cs).
        static readonly string[][] MailPrefabs =
        {
            new[] { "Prefabs/InvetoryItemUI", "InvetoryItemView" },
            // ShopView's item, the goods row that the editor set, copied for each of the goods; the
            // diamond balance opens the diamond goods (ShopView wires the bean balance itself).
            new[] { "UIPrefabs/ShopScene", "ShopRoot", "item=InvetoryItemView", "ShopView", "ShopAndDiamond/diamond_Sprite>OnClickDiamondView" },
            // The open button's caption is its first child.
            new[] { "UIPrefabs/MemberPrivilegeScene", "MemberPrivilegeRoot", "BG/OpenPrivilegeBtn/Text=UISprite", "MemberPrivilegeView" },
        };
    }
}
