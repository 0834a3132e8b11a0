using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Red packets as a user sends and grabs them: the chat panel's red-packet button opens the send
    /// screen, the packet sent (paid with beans) comes back as a chat line, and a click on it grabs
    /// a share and shows the water bill. A second user, on a second host started with the ports of the
    /// first, is offered the packet, grabs a share and follows its sender.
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
                "click " + Panel + "Received/state0/ReceiveBtn", "frames 60", "show");

            // An even packet of 300 beans in 2 shares: the user's share and the bill of 1 of 2 taken.
            Assert.Contains("Messagel [恭喜发财，大吉大利]", screen);
            Assert.Contains("getMoney [150]", screen);
            Assert.Contains("typel [jun]", screen);
            Assert.Contains("waterdes [已领取1/2个]", screen);
            Assert.Contains("money [150狐币]", screen);
        }

        [Fact]
        public void APacketSentIsGrabbedOnASecondHostWhoseUserFollowsTheSender()
        {
            string dir = HostRun.NewDataDir();
            string[] ports = { TestStart.FreePort(), TestStart.FreePort(), TestStart.FreePort() };
            // The sender's host starts first: it serves both.
            using (var sender = new Running(dir, ports))
            {
                sender.Do(LogIn("100001"));
                var other = new Running(dir, ports);
                other.Do(LogIn("100002"));
                sender.Do("click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/worldChat/TelWord(Clone)/boxcollider", "frames 30",
                    "click " + Normal + "ChatPanel/ChatInput/redpacket", "frames 30", "click " + Panel + "Send/change", "type " + Panel + "Send/AllMoney 300",
                    "type " + Panel + "Send/AllNum 2", "click " + Panel + "Send/SendMoney", "frames 30",
                    "click SceneManager/UI/Windows/High/UIMessageBox/Bg/Double_Btn/Confirm_Btn", "frames 90");
                other.Do("frames 30", "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/worldChat/TelWord(Clone)/boxcollider", "frames 30",
                    "click " + Normal + "ChatPanel/ChatContent/lobby/Scroll View/Table/00000000000000000000/redPacket", "frames 60",
                    "click " + Panel + "Received/state0/ReceiveBtn", "frames 60", "click " + Panel + "WaterList/guanzhu", "frames 60");
                other.Do("click SceneManager/UI/Windows/High/UIMessageBox/Bg/Confirm_Btn", "click " + Panel + "WaterList/back2", "frames 30",
                    "click " + Scene + "MainScene/Bg/Main/FnPanel/Friend", "frames 60");
                string[] screens = other.Quit();
                string grabbed = screens[2], friends = screens[3];

                Assert.Contains("sendnamel [100001]", grabbed);
                Assert.Contains("getMoney [150]", grabbed);
                Assert.Contains("waterdes [已领取1/2个]", grabbed);
                Assert.Contains("Info_Text [添加好友成功]", grabbed);
                Assert.Contains("Name [100001]", friends);
            }
        }

        static string[] LogIn(string account)
        {
            const string Form = "SceneManager/ChildScene/NowScene/LoginScene/Editor_Login/";
            return new[] { "type " + Form + "Username/Input " + account, "type " + Form + "Password/Input pw", "click " + Form + "Login", "frames 150" };
        }

        /// <summary>
        /// A host that runs while the test acts on it: Do writes commands and a show, and returns
        /// once the host has begun that show (it runs its commands in order); Quit ends it and
        /// returns its shows.
        /// </summary>
        sealed class Running : IDisposable
        {
            readonly Process host;
            readonly StringBuilder printed = new StringBuilder();
            int shows, shown;

            public Running(string dir, string[] ports)
            {
                host = HostRun.Start(dir, ports);
                host.OutputDataReceived += (s, e) => { lock (printed) { printed.AppendLine(e.Data); shown += e.Data == "AppRoot" ? 1 : 0; } };
                host.BeginOutputReadLine();
            }

            public void Do(params string[] commands)
            {
                foreach (string command in commands)
                {
                    host.StandardInput.WriteLine(command);
                }
                host.StandardInput.WriteLine("show");
                shows++;
                for (int i = 0; i < 1200 && Volatile.Read(ref shown) < shows; i++)
                {
                    Thread.Sleep(100);
                }
            }

            public string[] Quit()
            {
                Dispose();
                lock (printed) return printed.ToString().Split("AppRoot\n");
            }

            public void Dispose()
            {
                if (host.HasExited) return;
                host.StandardInput.WriteLine("quit");
                // Once it has ended, the rest of what it printed is read too.
                if (host.WaitForExit(60000)) host.WaitForExit();
            }
        }

        [Fact]
        public void APacketPastTheBeansOrUnderTheLeastIsRefused()
        {
            string[] screens = HostRun.Run("click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 300",
                "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/worldChat/TelWord(Clone)/boxcollider", "frames 30",
                "click " + Normal + "ChatPanel/ChatInput/redpacket", "frames 30", "type " + Panel + "Send/AllMoney 5000", "type " + Panel + "Send/AllNum 2",
                "click " + Panel + "Send/SendMoney", "frames 30", "show",
                "type " + Panel + "Send/AllMoney 100", "click " + Panel + "Send/SendMoney", "frames 30", "show").Split("      High\n");

            // The guest has 1000 beans; the least packet is 200.
            Assert.Contains("Info_Text [狐币不足]", screens[1]);
            Assert.Contains("Info_Text [红包狐币不能小于200]", screens[2]);
        }
    }
}
