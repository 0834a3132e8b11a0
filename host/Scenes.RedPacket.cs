/*
 * Adds the red packet screens to the scene table. AllPrefabs finds this table by reflection,
 * because it is a static non-public string[][] whose name ends in "Prefabs". Register then
 * registers each entry under its first string, and Make builds that entry's object when it is
 * loaded.
 */
using System.Linq;

namespace Host
{
    /// <summary>
    /// The red packets' prefabs: the chat panel (its contents and input, whose red-packet button
    /// opens the send screen).
    /// </summary>
    public static partial class Scenes
    {
        /// <summary>
        /// The chat panel's entry gets its 105 face sprites (children 0 to 104) from the Range call
        /// ahead of its views. A child listed twice, such as Send/AllMoney, gets a component from
        /// each "=" entry. A panel whose UIName matches one of these paths after UIPrefabs/ is
        /// skipped by RegisterPanels, so the entries here are the ones used.
        /// </summary>
        static readonly string[][] RedPacketPrefabs =
        {
            new[] { "UIPrefabs/ChatPanel" }.Concat(Enumerable.Range(0, 105).Select(i => "ChatInput/wordInput/emotionScrollRoot/emotionScroll/FaceGrid/" + i + "=UISprite")).Concat(new[] { "ChatContent/lobby/Scroll View/Table=UITableExtension", "ChatContent/room/Scroll View/Table=UITableExtension",
                "ChatContent/private/Scroll View/Table=UITableExtension", "ChatContent/lobby=ChatContentView", "ChatContent/room=ChatContentView",
                "ChatContent/private=ChatContentView", "ChatInput=ChatInputPanel", "ChatPanelView" }).ToArray(),
            new[] { "UIPrefabs/RedpacketPanel", "wen=UIButton", "cha=UIButton",
                "Send/redtype=UISprite", "Send/typeSp=UISprite", "Send/typedes=UILabel", "Send/change=UILabel", "Send/AllMoney=UILabel", "Send/AllMoney=UIInput",
                "Send/AllNum=UILabel", "Send/AllNum=UIInput", "Send/blessing=UIInput", "Send/Btn1=UIButton", "Send/Btn2=UIButton", "Send/Btn3=UIButton", "Send/Btn4=UIButton", "Send/SendMoney=UIButton", "Send/clear=UIButton",
                "Received/touxiang=UITexture", "Received/sendname=UILabel", "Received/back1=UIButton", "Received/state0/state0des=UILabel", "Received/state0/state0Message=UILabel",
                "Received/state0/ReceiveBtn=UIButton", "Received/state1/Des=UILabel", "Received/state2/des=UILabel", "Received/seeOther=UIButton",
                "WaterList/touxiangl=UITexture", "WaterList/sendnamel=UILabel", "WaterList/Messagel=UILabel", "WaterList/getMoney=UILabel", "WaterList/typel=UISprite",
                "WaterList/waterdes=UILabel", "WaterList/noMytip=UIButton", "WaterList/guanzhu=UIButton", "WaterList/back2=UIButton", "WaterList/paixu1/label=UILabel", "WaterList/paixu1/arrow=UISprite",
                "WaterList/paixu2/label=UILabel", "WaterList/paixu2/arrow=UISprite", "WaterList/Scroll View=UIPanel", "WaterList/Scroll View=UIScrollView", "WaterList/Scroll View/Wrap=FriendWrapContent",
                "WaterList/Item=WaterItem", "RedpacketPanel" },
        };
    }
}
