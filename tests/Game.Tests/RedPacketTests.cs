using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Red packets as a user sends and grabs them: the chat panel's red-packet button opens the send
    /// screen, the packet sent (paid with beans) comes back as a chat line, and a click on it grabs
    /// a share and shows the water bill.
    /// </summary>
    public class RedPacketTests
    {
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string Normal = "SceneManager/UI/Windows/Normal/";
        const string Panel = Normal + "RedpacketPanel/";

        [Fact]
        public void ASentPacketShowsInChatAndIsGrabbedIntoTheWaterBill()
        {
            string screen = HostRun.Run("click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120",
                "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/worldChat/TelWord(Clone)/boxcollider", "frames 30",
                "click " + Normal + "ChatPanel/ChatInput/redpacket", "frames 30", "click " + Panel + "Send/change", "type " + Panel + "Send/AllMoney 300",
                "type " + Panel + "Send/AllNum 2", "click " + Panel + "Send/SendMoney", "frames 30",
                "click SceneManager/UI/Windows/High/UIMessageBox/Bg/Double_Btn/Confirm_Btn", "frames 90",
                "click " + Normal + "ChatPanel/ChatContent/lobby/Scroll View/Table/00000000000000000000/redPacket", "frames 60",
                "click " + Panel + "Received/state0/ReceiveBtn", "frames 60", "show " + Normal);

            // An even packet of 300 beans in 2 shares: the user's share and the bill of 1 of 2 taken.
            Assert.Contains("Messagel [恭喜发财，大吉大利]", screen);
            Assert.Contains("getMoney [150]", screen);
            Assert.Contains("typel [jun]", screen);
            Assert.Contains("waterdes [已领取1/2个]", screen);
            Assert.Contains("money [150狐币]", screen);
        }

        [Fact]
        public void APacketPastTheBeansOrUnderTheLeastIsRefused()
        {
            string[] screens = HostRun.Run("click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120",
                "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/worldChat/TelWord(Clone)/boxcollider", "frames 30",
                "click " + Normal + "ChatPanel/ChatInput/redpacket", "frames 30", "type " + Panel + "Send/AllMoney 5000", "type " + Panel + "Send/AllNum 2",
                "click " + Panel + "Send/SendMoney", "frames 30", "show SceneManager/UI/Windows/High",
                "type " + Panel + "Send/AllMoney 100", "click " + Panel + "Send/SendMoney", "frames 30", "show SceneManager/UI/Windows/High").Split("      High\n");

            // The guest has 1000 beans; the least packet is 200.
            Assert.Contains("Info_Text [狐币不足]", screens[1]);
            Assert.Contains("Info_Text [红包狐币不能小于200]", screens[2]);
        }
    }
}
