using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The hall's web pages, the Jueyi task panel, and the notices that the game server sends on
    /// its own (kick-out, ban, exception account, update), as a user meets them.
    /// </summary>
    public class MiscTests
    {
        const string Guest = "click SceneManager/ChildScene/NowScene/LoginScene/sprBG/bottomBG/bn_ios/Bn_guest";
        const string Hall = "SceneManager/ChildScene/NowScene/MainScene/Bg/Main/FnPanel/";
        const string Jueyi = "SceneManager/UI/Windows/Normal/JueyiRenwuPanel/";

        // A QQ player in a 19-line game opens the share chooser and shares to QQ: the chooser
        // closes and the QQ app (stand-in) is handed the share. After resigning, the result's share
        // button sends a picture of the result to QQ zone, once.
        [Fact]
        public void GameShareToQQReachesTheQQApp()
        {
            const string S = "SceneManager/ChildScene/NowScene/", G = "SceneManager/UI/Windows/Normal/SelectGrade/Bg/", Share = S + "RoomScene/plBg/top/share/";
            const string Result = "click " + S + "RoomScene/CombatResult/ShareBtn/ShareButtn", Point = "click ShareBoard/Board/Colliders/3-3Colloder";
            string dir = HostRun.NewDataDir();
            string screen = HostRun.RunIn(dir, "click " + S + "LoginScene/sprBG/bottomBG/bn_ios/Bn_QQ", "frames 120",
                "click " + S + "MainScene/Bg/Main/room_truth/room_Sprite/DuiJv", "frames 30", "click " + G + "Grades/10", "click " + G + "Confirm", "frames 60",
                "click " + S + "MainScene/Bg/Main/room_truth/room_Sprite/DuiJv", "frames 30", "click " + S + "DanRemouldScene/BG/Combat19_30", "frames 200",
                "click " + Share + "h5Share", "frames 30", "click " + Share + "SharePlatform/Bg/shareQQ", "frames 60", "show",
                Point, "frames 10", Point, "frames 100", "click " + S + "RoomScene/Panel/btn_giveUp_bg/btn_giveup", "frames 10",
                "click SceneManager/UI/Windows/High/UIMessageBox/Bg/Double_Btn/Confirm_Btn", "frames 200", Result, "frames 30", Result, "frames 30");

            Assert.Contains("h5Share", screen);
            Assert.DoesNotContain("SharePlatform", screen);
            Assert.Equal("QQ QSession\nQQ TimeLine\n", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "apollo-shares.txt")));
            Assert.Single(Directory.GetFiles(Path.Combine(dir, "SNSShare"), "*.png"));
        }

        [Fact]
        public void ActivityCentreOpensThePlayersPageInTheWebView()
        {
            string screen = HostRun.Run(Guest, "frames 120", "click " + Hall + "HuoDong", "frames 300", "show");

            // The page loads from the web stand-in: no "load failed" box.
            Assert.Contains("[web page http://127.0.0.1:", screen);
            Assert.Contains("uin=100000001]", screen);
            Assert.DoesNotContain("加载失败", screen);
        }

        // The transit server answers on its own thread: the frames give it time (they don't sleep).
        [Fact]
        public void JueyiPanelExchangesPointsAndListsTheReviewBought()
        {
            string dir = HostRun.NewDataDir();
            // A friend room's game kept: not a ranked one, its task is still to do.
            Tsdk.TsdkRecords.KeepRecord(dir, new Tsdk.TsdkRecords.Record { blackUid = 100000001, black = "guest", whiteUid = 42, white = "bob", winner = 1, date = "2026-12-01", moves = "pd" });
            string screen = HostRun.RunIn(dir, Guest, "frames 120", "click " + Hall + "JueyiRenwu", "frames 300", "show",
                "click " + Jueyi + "exchange/exchange", "frames 300", "click " + Jueyi + "details", "frames 300", "show", "click " + Jueyi + "Back", "frames 60", "show");
            // A ranked game kept: its task is done, and its points are claimed.
            Tsdk.TsdkRecords.KeepRecord(dir, new Tsdk.TsdkRecords.Record { blackUid = 100000001, black = "guest", whiteUid = 42, white = "bob", winner = 1, date = "2026-12-02", moves = "pd", type = PCChessBookType.SJJ });
            string again = HostRun.RunIn(dir, Guest, "frames 120", "click " + Hall + "JueyiRenwu", "frames 300", "show",
                "click " + Jueyi + "tasks/Grid/1/Btn", "frames 300", "show");

            // The hall's dot is lit (a task to do, points for a review); back from the panel,
            // opened today, with the points spent, it is off.
            string[] screens = screen.Split("AppRoot\n");
            Assert.Matches(@"title \[升降级对局\]\n.*\n.*\n\s+remain \[剩余任务次数：0/1\]", screens[1]);
            Assert.Contains("JueyiRenwu\n                red\n", screens[2]);
            Assert.DoesNotContain("JueyiRenwu\n                red\n", screens[3]);
            // The first visit's 5 points buy one review; the history lists it with its expiry.
            Assert.Contains("成为邀请人", screen);
            Assert.Contains("jueyinum [已有绝艺复盘次数：1次]", screen);
            Assert.Contains("fupanNum [已拥有复盘次数：1次]", screen);
            Assert.Contains("Label [复盘次数x1   " + DateTime.Now.AddDays(7).Year, screen);
            // The server keeps them: a restart gives no first points again.
            Assert.Contains("jueyinum [已有绝艺复盘次数：1次]", again);
            Assert.Contains("integral\n            num [0]\n", again);
            Assert.Contains("Info_Text [恭喜获得绝艺积分x2]", again);
            Assert.Contains("integral\n            num [2]\n", again);
        }

        // The rate and the rules' help come from the transit server's task config.
        [Fact]
        public void JueyiExchangeWithTooFewPointsIsRefused()
        {
            string screen = HostRun.Run(Guest, "frames 120", "click " + Hall + "JueyiRenwu", "frames 300",
                "click " + Jueyi + "exchange/exchange", "frames 300", "click " + Jueyi + "exchange/exchange", "frames 300", "click " + Jueyi + "wen", "frames 30", "show");

            Assert.Contains("Info_Text [积分不足]", screen);
            Assert.Contains("jueyinum [已有绝艺复盘次数：1次]", screen);
            Assert.Contains("exchangeScore [5积分]", screen);
            Assert.Contains("titlelable [规则说明]", screen);
            Assert.Contains("[2、复盘资格7天内有效]", screen);
        }

        // The server's notices from what its data folder holds: a punished account, an
        // exception account, a newer client than this one.
        [Theory]
        [InlineData("tsdk-punished.txt", "100000001\t2030-01-02 03:04", "由于违规操作，账号被封停。解封时间：2030年01月02日03点04分")]
        [InlineData("tsdk-exception.txt", "100000001", "异账号，是否切换账号？")]
        [InlineData("tsdk-version.txt", "1.1.0\t3\t请更新到新版本\thttp://127.0.0.1/update", "Info_Text [请更新到新版本]")]
        public void ServerNoticeShowsItsMessage(string file, string line, string message)
        {
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, file), line + "\n");

            Assert.Contains(message, HostRun.RunIn(dir, Guest, "frames 200", "show"));
        }

        // The same account signs in from a second program on the same data folder (after
        // about 2 s of frames); the first is kicked out and goes back to the login screen.
        [Fact]
        public void SecondSignInOfAnAccountKicksTheFirstOut()
        {
            string dir = HostRun.NewDataDir();
            Task<string> first = Task.Run(() => HostRun.RunIn(dir, Guest, "frames 6000", "show",
                "click SceneManager/UI/Windows/High/UIMessageBox/Bg/Confirm_Btn", "frames 30", "show"));
            HostRun.RunIn(dir, "frames 1000", Guest, "frames 200");
            string[] screens = first.Result.Split("AppRoot\n");

            Assert.Contains("您的账号在另一台设备登录", screens[1]);
            Assert.Contains("    NowScene\n      LoginScene\n", screens[2]);
        }
    }
}
