using System.IO;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The hall as a user meets it after the guest login: own info and counts, the live list, the
    /// dan picker, the rank lists and the buttons to the other screens.
    /// </summary>
    public class HallTests
    {
        const string Guest = "click SceneManager/ChildScene/NowScene/LoginScene/sprBG/bottomBG/bn_ios/Bn_guest";
        const string Hall = "SceneManager/ChildScene/NowScene/MainScene/Bg/Main/";
        const string More = Hall + "FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/";

        [Fact]
        public void GuestLoginShowsTheHallOwnInfoMailOnlineAndLiveGames()
        {
            string screen = HostRun.RunIn(LiveTests.Shows(), Guest, "frames 200", "show");

            Assert.Contains("      MainScene", screen);
            Assert.Contains("lbl_username [100000001]", screen);
            Assert.Matches(@"lbl_usermoney \[[1-9]", screen);
            Assert.Matches(@"lbl_userdiamond \[[1-9]", screen);
            // The profile that came after the hall's start: a player without a dan has the grade button.
            Assert.Contains("MoreChangeGrade\n", screen);
            // The new account's welcome mail: the dot on the mail button of the More panel.
            Assert.Matches(@"MoreMail\n\s+RedPoint", screen);
            // This client is the one player online.
            Assert.Contains("TotalPlayerNumberLabel [1]", screen);
            // The live games.
            Assert.Matches(@"LiveList\n\s+List\n\s+Grid\n\s+0\n\s+Title\n\s+gameName \[.+\]", screen);
            Assert.Matches(@"Name_black \[.+\]", screen);
        }

        [Fact]
        public void NewPlayerChoosesADanBeforeTheFirstMatch()
        {
            string dir = HostRun.NewDataDir();
            string grade = "SceneManager/UI/Windows/Normal/SelectGrade/Bg/";
            string match = "click " + Hall + "room_truth/room_Sprite/DuiJv";
            string screen = HostRun.RunIn(dir, Guest, "frames 200", match, "click " + grade + "Grades/20", "click " + grade + "Confirm", "frames 30", "show");

            Assert.Matches(@"Content \[.*您当前段位为.*3段", screen);
            // The server keeps the dan: the profile read again shows it in the hall.
            Assert.Contains("m_userGrade [3段]", screen);

            // Next time the player has a dan and the match button goes to the match screen.
            screen = HostRun.RunIn(dir, Guest, "frames 200", match, "frames 30", "show");
            Assert.Contains("      DanRemouldScene\n", screen);
        }

        [Fact]
        public void RankListsShowTheFriendsAndTheWholeServerByDan()
        {
            string rank = "click " + Hall + "room_truth/room_Sprite/RankList/";
            string[] screens = HostRun.RunIn(FriendOf100000001(), Guest, "frames 200", "click " + More + "MoreFriendRank", "frames 60",
                rank + "GoldRankTabBtn", rank + "DanRankTabBtn", "show", rank + "ServerBtn", "frames 60", "show").Split("AppRoot\n");

            // Back on the Dan tab after the Gold tab, each row shows its own player.
            Assert.Matches(@"Mark \[No1\]\n\s+Name \[carol\]\n\s+Value \[3段\]", screens[1]);
            Assert.Matches(@"Mark \[No2\]\n\s+Name \[100000001\]\n\s+Value \[13级\]", screens[1]);
            // Each row has its player's picture (the default face, fetched from the web site).
            Assert.Matches(@"pic \[http://127\.0\.0\.1:\d+/avatar/headimg/avatar_00\.gif\]\n\s+pic_box\n\s+Mark \[No1\]\n\s+Name \[carol\]", screens[1]);
            // The whole server's list (the web rank service) has dave too, who is no friend.
            Assert.Matches(@"ServerDanRankList\n(\s+.*\n)*?\s+Name \[carol\]\n(\s+.*\n)*?\s+Name \[dave\]\n\s+Value \[8级\]\n(\s+.*\n)*?\s+Name \[100000001\]", screens[2]);
        }

        [Fact]
        public void PlayerGivesAFriendChampagneOnceADay()
        {
            string friends = "SceneManager/ChildScene/NowScene/FriendScene/BG/";
            string[] screens = HostRun.RunIn(FriendOf100000001(), Guest, "frames 200", "click " + Hall + "FnPanel/Friend", "frames 90", "show",
                "click " + friends + "MyFriendList/Grid/0/MyFriend/GiveBtn", "click " + friends + "back", "frames 30",
                "click " + Hall + "FnPanel/Friend", "frames 90", "show").Split("AppRoot\n");

            Assert.Matches(@"MyFriend\n\s+GiveBtn\n(\s+.*\n)*?\s+Name \[carol\]", screens[1]);
            // Back on the friend screen: the server takes no second gift to carol today.
            Assert.Contains("Name [carol]", screens[2]);
            Assert.DoesNotContain("GiveBtn", screens[2]);
        }

        // A data folder where the guest account (100000001, 13级) has the friend carol (3段), and
        // the server has dave (8级).
        static string FriendOf100000001()
        {
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "tsdk-players.txt"), "100000001 5 1\ncarol 20 1\ndave 10 1\n");
            File.WriteAllText(Path.Combine(dir, "tsdk-friends.txt"), "friend\t100000001\tcarol\n");
            return dir;
        }

        [Fact]
        public void HallButtonOpensItsScreen()
        {
            string now = "SceneManager/ChildScene/NowScene/";
            string[] screens = HostRun.Run(Guest, "frames 120", "click " + now + "MainScene/Bg/jcdj", "show", "click " + now + "MainScene/Bg/Back_Btn", "show",
                "click SceneManager/ChildScene/NowScene/MainScene/Bg/wqxy", "show",
                "click " + Hall + "FnPanel/changeGrade/changeGrade_Btn", "show", "click SceneManager/SelectGrade(Clone)/Bg/Close",
                "click " + Hall + "FnPanel/friend/Friend_Btn", "show", "click " + now + "FriendScene/BG/back",
                "click " + Hall + "FnPanel/email/Email_Btn", "show", "click " + now + "MailScene/BackBtn",
                "click " + Hall + "FnPanel/Guide", "frames 30", "show").Split("AppRoot\n");

            // The records page (经策典集) with its back button, in place of the hall's rank list; back
            // brings the hall's buttons again.
            Assert.Matches(@"wonderfulChess\n\s+jcdj\n\s+myChessManual\n", screens[1]);
            Assert.Contains("Back_Btn\n", screens[1]);
            Assert.DoesNotContain("rankPanel", screens[1]);
            Assert.DoesNotContain("Back_Btn", screens[2]);
            Assert.Contains("rankPanel", screens[2]);
            // The academy is not open yet.
            Assert.Contains("TextSprite [即将开启，敬请期待]", screens[3]);
            // The grade button's picker, with its dans from 18级 (0) to 9段 (26).
            Assert.Matches(@"SelectGrade\(Clone\)\n\s+Bg\n\s+Grades\n\s+0\n(\s+.*\n)*?\s+26\n", screens[4]);
            Assert.Contains("    NowScene\n      FriendScene\n", screens[5]);
            Assert.Contains("    NowScene\n      MailScene\n", screens[6]);
            Assert.Contains("    NowScene\n      GuideScene\n", screens[7]);
        }
    }
}
