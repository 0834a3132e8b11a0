using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Mail, the shop and member privilege as a user reaches them from the hall: the game server
    /// stand-in keeps each account's mail box, beans and diamonds.
    /// </summary>
    public class MailTests
    {
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string Hall = Scene + "MainScene/Bg/Main/FnPanel/";
        const string Shop = "SceneManager/UI/Windows/Normal/ShopScene/";
        const string Confirm = "click SceneManager/UI/Windows/High/UIMessageBox/Bg/Double_Btn/Confirm_Btn";

        static string Run(string login, params string[] commands)
        {
            return RunIn(HostRun.NewDataDir(), login, commands);
        }

        static string RunIn(string dir, string login, params string[] commands)
        {
            return HostRun.RunIn(dir, new[] { "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/" + login, "frames 120" }.Concat(commands).ToArray());
        }

        [Fact]
        public void WelcomeMailIsListedOnceAndReadingItPaysItsDiamonds()
        {
            string dir = HostRun.NewDataDir();
            string screen = RunIn(dir, "Bn_guest", "click " + Hall + "Mail", "frames 60", "show",
                "click " + Scene + "MailScene/systemScrollView/SystemEmail/1", "show", "frames 60", "click " + Scene + "MailScene/BackBtn", "frames 120", "show",
                "click " + Hall + "Mail", "frames 60", "show");

            // Listed once: read, it is gone from the box when the mail screen opens again. The mail
            // screen shows the player's diamonds.
            Assert.Single(Regex.Matches(screen, "Title \\[欢迎来到围棋"));
            Assert.Matches(@"MailScene\n(\s+.*\n)*?\s+lbl_userdiamond \[20\]", screen);
            Assert.Contains("lbl_userdiamond [120]", screen);
            // Claimed, the mail screen shows the diamonds paid and says what they were.
            string claimed = screen.Split("AppRoot\n")[2];
            Assert.Contains("lbl_userdiamond [120]", claimed);
            Assert.Contains("Info_Text [领取成功\\n获得钻石x100]", claimed);

            // The next start: the mail stays read and paid; settings show the game id.
            screen = RunIn(dir, "Bn_guest", "click " + Hall + "Mail", "frames 60", "show",
                "click " + Scene + "MailScene/BackBtn", "frames 120", "click " + Hall + "Set", "frames 60", "show");
            Assert.DoesNotContain("欢迎来到围棋", screen);
            Assert.Matches(@"MailScene\n(\s+.*\n)*?\s+lbl_userdiamond \[120\]", screen);
            Assert.Contains("游戏ID:100000001", screen);
        }

        [Fact]
        public void FriendMessageIsListedAndClaimedOnce()
        {
            // What another player did before: carol sent alice a gift.
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "tsdk-mail.txt"), "message\talice\tcarol\t送给您1000欢乐豆\n");
            string login = Scene + "LoginScene/Editor_Login/";

            string[] screens = HostRun.RunIn(dir, "type " + login + "Username/Input alice", "type " + login + "Password/Input pw", "click " + login + "Login",
                "frames 120", "click " + Hall + "Mail", "frames 60", "show", "click " + Scene + "MailScene/FriendBtn", "frames 60", "show",
                "click " + Scene + "MailScene/friendScrollView/FriendEmail/0", "frames 5", "show", "frames 60", "show").Split("AppRoot\n");

            // Each tab shows its own list; claim-all is on the friend tab only.
            Assert.Contains("Title [欢迎来到围棋]", screens[1]);
            Assert.DoesNotContain("carol", screens[1]);
            Assert.DoesNotContain("AkeyToall", screens[1]);
            Assert.Single(Regex.Matches(screens[2], "Title \\[carol\\]"));
            Assert.Contains("list [送给您1000欢乐豆]", screens[2]);
            Assert.DoesNotContain("欢迎来到围棋", screens[2]);
            Assert.Contains("AkeyToall", screens[2]);
            // Claimed, the gift is gone and its beans are paid.
            Assert.Contains("Info_Text [领取成功！]", screens[3]);
            Assert.DoesNotContain("carol", screens[4]);
            Assert.Contains("lbl_usermoney [2000]", screens[4]);
        }

        [Fact]
        public void BuyingGoodsWithDiamondsChangesTheBalance()
        {
            string dir = HostRun.NewDataDir();
            // The welcome mail's diamonds pay for the second goods row.
            string screen = RunIn(dir, "Bn_guest", "click " + Hall + "Mail", "frames 60", "click " + Scene + "MailScene/systemScrollView/SystemEmail/1", "frames 60",
                "click " + Scene + "MailScene/BackBtn", "frames 120", "click " + Hall + "Shop", "frames 60",
                "click " + Shop + "money_grid/item(Clone)#2", "frames 10", "show", Confirm, "frames 2", "show", "frames 600", "show");

            Assert.Contains("Info_Text [确认花费50钻石购买6000金币吗？]", screen);
            Assert.Contains("Info_Text [购买成功]", screen);
            Assert.Contains("lbl_usermoney [7000]", screen);
            Assert.Contains("lbl_userdiamond [70]", screen);

            // The purchase holds at the next start; the hall's money button opens the shop level
            // with its goods.
            string[] screens = RunIn(dir, "Bn_guest", "show", "click " + Scene + "MainScene/Bg/money_Sprite", "frames 60", "show").Split("AppRoot\n");
            Assert.Contains("lbl_usermoney [7000]", screens[1]);
            Assert.Contains("lbl_userdiamond [70]", screens[1]);
            Assert.Matches(@"ShopSceneRoot\n(\s+.*\n)*?\s+Title \[金币x6000\](\s+.*\n)*?\s+lbl_usermoney \[7000\]", screens[2]);
        }

        [Fact]
        public void ShopRefusesGoodsBeyondTheDiamondsLeftAndDiamondsAreNotPaid()
        {
            string buy = "click " + Shop + "money_grid/item(Clone)";
            string[] screens = Run("Bn_guest", "click " + Hall + "Shop", "frames 60",
                buy, "frames 10", Confirm, "frames 60", buy, "frames 10", Confirm, "frames 60", buy, "frames 10", Confirm, "frames 2", "show",
                "click " + Shop + "ShopAndDiamond/diamond_Sprite", "click " + Shop + "ShopAndDiamond/Diamond/Scroll View/AndridDiamond", "frames 60", "show").Split("AppRoot\n");

            Assert.Contains("Info_Text [您的钻石不足，充点钻石再来吧？]", screens[1]);
            // The diamond balance opens the diamonds to buy; the pay stand-in answers unpaid.
            Assert.Contains("AndridDiamond", screens[2]);
            Assert.Contains("lbl_userdiamond [0]", screens[2]);
        }

        [Fact]
        public void TrendIsFreeThreeTimesThenCostsBeans()
        {
            string trend = "click " + Scene + "LiveScene/plBg/Bottom/BottomBarNormal/bnTrend/";
            string open = trend + "open/btn", close = trend + "close/btn";
            string[] screens = HostRun.RunIn(LiveTests.Shows(), "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120",
                "click " + Scene + "MainScene/Bg/Main/room_truth/Expansion", "frames 60",
                "click " + Scene + "LiveListScene/BG/BroadcastList/Grid/0", "frames 60", open, "frames 10", "show",
                close, "frames 10", open, "frames 10", close, "frames 10", open, "frames 10", close, "frames 10", open, "frames 10", "show",
                Confirm, "frames 10", "show").Split("AppRoot\n");

            Assert.Matches(@"bnTrend\n\s+close", screens[1]);
            // The fourth use waits for the player to agree to pay; paid, the trend opens.
            Assert.Contains("Info_Text [本局您使用形势判断已超3次，消耗100金币/次。\\n本局不再提示]", screens[2]);
            Assert.Matches(@"bnTrend\n\s+open", screens[2]);
            Assert.Matches(@"bnTrend\n\s+close", screens[3]);
        }

        [Fact]
        public void MemberPrivilegePayStaysUnpaid()
        {
            string panel = "SceneManager/UI/Windows/Normal/MemberPrivilegeScene/";
            string screen = Run("Bn_QQ", "click " + Hall + "Panel/info/Info_Sprite/QQVIP/PrivilegePanel/Bg_Sprite/QQPrivilege", "frames 60",
                "click " + panel + "BG/OpenPrivilegeBtn", "frames 60", "show");

            // The pay stand-in answers unpaid: still the offer to open, and the same balance.
            Assert.Contains("Text [ktqqhyzi]", screen);
            Assert.Contains("lbl_usermoney [1000]", screen);
            Assert.Contains("lbl_userdiamond [20]", screen);
        }
    }
}
