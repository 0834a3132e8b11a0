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
    }
}
