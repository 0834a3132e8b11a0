using Tsdk;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The live games as a user watches them: the hall's live button opens the live list (the
    /// players' games tab searches by id), a row opens the game with its moves so far, new moves
    /// follow, and back leaves for the list. The games are the demo games that the server
    /// stand-in plays itself.
    /// </summary>
    public class LiveTests
    {
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string Login = "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest";
        const string OpenList = "click " + Scene + "MainScene/Bg/Main/room_truth/Expansion";
        const string FirstRow = "click " + Scene + "LiveListScene/BG/BroadcastList/Grid/0";
        const string ChatInput = Scene + "LiveScene/plBg/Bottom/ChatBG/ChatWindow/bg/Input";

        [Fact]
        public void LiveListShowsTheGamesBeingPlayed()
        {
            string screen = HostRun.Run(Login, "frames 120", OpenList, "frames 60", "show");

            Assert.Contains("      LiveListScene", screen);
            Assert.Contains("gameName [Demo【直播中】]", screen);
            Assert.Contains("Name_black [DemoBlack]", screen);
            Assert.Contains("Name_white [DemoWhite]", screen);
        }

        [Fact]
        public void SearchByIdKeepsOnlyThatGameOrSaysNoneIsFound()
        {
            const string List = Scene + "LiveListScene/";
            string[] screens = HostRun.Run(Login, "frames 120", OpenList, "frames 60", "click " + List + "BG/WatchChessTabBtn", "frames 30", "show",
                "type " + List + "seach 2002", "click " + List + "seach/SeachBtn", "frames 30", "show",
                "type " + List + "seach 7777", "click " + List + "seach/SeachBtn", "frames 30", "show").Split("AppRoot\n");

            Assert.Contains("gameName [Game2001【直播中】]", screens[1]);
            Assert.Contains("gameName [Game2002【直播中】]", screens[1]);
            Assert.Contains("gameName [Game2002【直播中】]", screens[2]);
            Assert.DoesNotContain("Game2001", screens[2]);
            Assert.DoesNotContain("gameName", screens[3]);
            Assert.Contains("searchResult", screens[3]);
            Assert.Contains("[  输入对局ID查询]", screens[3]);
        }

        [Fact]
        public void WatchingAGameShowsItsMovesUntilTheUserLeaves()
        {
            string[] screens = HostRun.Run(Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60", "show",
                "frames 1000", "show", "click " + Scene + "LiveScene/plBg/Top/back", "frames 60", "show").Split("AppRoot\n");

            Assert.Contains("      LiveScene", screens[1]);
            Assert.Contains("lbName_black [DemoBlack]", screens[1]);
            Assert.Contains("Title [Demo]", screens[1]);
            Assert.Contains("numLable [4]", screens[1]);
            // The server plays on: the next move comes while the user watches.
            Assert.Contains("numLable [5]", screens[2]);
            Assert.Contains("      LiveListScene", screens[3]);
            Assert.DoesNotContain("      LiveScene", screens[3]);
        }

        [Fact]
        public void WhatTheWatcherSaysComesBackThroughTheChatServer()
        {
            // The return key sends the line to the game's chat room; the server sends it to the
            // room's members, the speaker too.
            string screen = HostRun.Run(Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "type " + ChatInput + " nice move", "submit " + ChatInput, "frames 60", "show");

            Assert.Contains(":[FFFFFF]nice move]", screen);
        }

        [Fact]
        public void ABetOnBlackIsPaidWithBeansAndCounted()
        {
            const string Panel = "SceneManager/UI/Windows/Normal/GuessPanel/";
            string screen = HostRun.Run(Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Top/white_player/bg/GuessBtn", "frames 60", "click " + Panel + "Range/Info/SBBtn", "frames 30",
                "click " + Panel + "Guess/chip/1000", "frames 30", "click " + Panel + "Guess/surBtn", "frames 90", "show");

            // The black side's stake and backers, and the user's own bet with what it would win.
            Assert.Contains("sblist\n                money\n                  Label [1000]", screen.Replace("\r", ""));
            Assert.Contains("yizhichi\n                  num [1000]", screen.Replace("\r", ""));
            Assert.Contains("brate [100 %]", screen);
        }

        [Fact]
        public void AHallLiveEntryOpensThatGame()
        {
            string screen = HostRun.Run(Login, "frames 120", "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/LiveList/List/Grid/0", "frames 90", "show");

            Assert.Contains("      LiveScene", screen);
            Assert.DoesNotContain("      MainScene", screen);
            Assert.Contains("lbName_black [DemoBlack]", screen);
        }

        [Fact]
        public void TrendCountsTheLiveBoardsArea()
        {
            string screen = HostRun.Run(Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Bottom/BottomBarNormal/bnTrend/open/btn", "frames 30", "show");

            // Four stones apart on an open board: two points each, white ahead by the komi.
            Assert.Matches(@"PlayerUp\n\s+PlayerName \[DemoWhite\]\n\s+Mushu \[2目\]", screen.Replace("\r", ""));
            Assert.Matches(@"PlayerDown\n\s+PlayerName \[DemoBlack\]\n\s+Mushu \[2目\]", screen.Replace("\r", ""));
            Assert.Contains("Info2 [白领先7.5目[-]]", screen);
        }

        [Fact]
        public void BetPanelShowsThePlayersRecordsAndTheFirstTimeGift()
        {
            // DemoBlack (900001) beat DemoWhite (900002) and lost to carol.
            string dir = HostRun.NewDataDir();
            TsdkRecords.KeepRecord(dir, new TsdkRecords.Record { blackUid = 900001, black = "DemoBlack", whiteUid = 900002, white = "DemoWhite", winner = 1, date = "2026-12-01", moves = "pd" });
            TsdkRecords.KeepRecord(dir, new TsdkRecords.Record { blackUid = 900001, black = "DemoBlack", whiteUid = 7, white = "carol", winner = 2, date = "2026-12-02", moves = "qq" });
            string screen = HostRun.RunIn(dir, Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Top/white_player/bg/GuessBtn", "frames 60", "show").Replace("\r", "");

            Assert.Matches(@"recent\n\s+left \[0胜1负\]\n\s+right \[1胜1负\]", screen);
            Assert.Matches(@"xianghu\n\s+left \[0胜\]\n\s+right \[1胜\]", screen);
            Assert.Contains("Info_Text [欢迎参与支持，赠您20万狐币！]", screen);
        }

        [Fact]
        public void TheStagesBackersAndMyBetsListTheBetTaken()
        {
            const string Panel = "SceneManager/UI/Windows/Normal/GuessPanel/";
            string[] screens = HostRun.Run(Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Top/white_player/bg/GuessBtn", "frames 60", "click " + Panel + "Range/Info/SBBtn", "frames 30",
                "click " + Panel + "Guess/chip/1000", "frames 30", "click " + Panel + "Guess/surBtn", "frames 90",
                "click " + Panel + "Range/Info/Allbtn", "frames 600", "show",
                "click " + Panel + "myguess", "frames 600", "show").Replace("\r", "").Split("AppRoot\n");

            // The black side's backer is the guest, with the stake.
            Assert.Matches(@"Grid\n\s+0\n\s+rname \[[^\]]+\]\n\s+type \[mobileFlag\]\n\s+money \[1000\]", screens[1]);
            Assert.Contains("blackplayername [DemoBlack]", screens[2]);
            Assert.Contains("bet [投入1,000]", screens[2]);
            Assert.Contains("stage [第1区间]", screens[2]);
        }
    }
}
