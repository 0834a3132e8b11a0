using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Tsdk;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The live games as a user watches them: the hall's live button opens the live list (the
    /// players' games tab searches by id), a row opens the game with its moves so far, new moves
    /// follow, and back leaves for the list. The games are shows that the server stand-in makes
    /// from its data folder and plays out on its clock: an SGF file of the shows folder (a
    /// broadcast) and the kept records (players' games, show 2000 + the record's id).
    /// </summary>
    public class LiveTests
    {
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string Login = "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest";
        const string OpenList = "click " + Scene + "MainScene/Bg/Main/room_truth/Expansion";
        const string FirstRow = "click " + Scene + "LiveListScene/BG/BroadcastList/Grid/0";
        const string ChatInput = Scene + "LiveScene/plBg/Bottom/ChatBG/ChatWindow/bg/Input";
        const string Point = "ShareBoard/Board/Colliders/0-0Colloder";
        const string Card = Scene + "LiveScene/LiveShare/ShareH5/Bg/";
        // A data folder with a broadcast of that many moves (DemoBlack against DemoWhite, komi 6.5,
        // black wins by resignation), the points spread over the board; after setup stones (a
        // handicap, AB[..]) white moves first.
        public static string Shows(int moves = 60, string setup = "")
        {
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(Path.Combine(dir, "tsdk-shows"));
            File.WriteAllText(Path.Combine(dir, "tsdk-shows", "demo.sgf"), "(;GM[1]SZ[19]KM[6.5]PB[DemoBlack]PW[DemoWhite]RE[B+R]GN[Demo]" + setup
                + string.Concat(Enumerable.Range(0, moves).Select(i => ((i % 2 == 0) == (setup == "") ? ";B[" : ";W[") + (char)('a' + (i * 37 + 60) % 361 % 19) + (char)('a' + (i * 37 + 60) % 361 / 19) + "]")) + ")");
            return dir;
        }

        [Fact]
        public void LiveListShowsTheGamesBeingPlayed()
        {
            string screen = HostRun.RunIn(Shows(), Login, "frames 120", OpenList, "frames 60", "show");

            Assert.Contains("      LiveListScene", screen);
            Assert.Contains("gameName [Demo【直播中】]", screen);
            Assert.Contains("Name_black [DemoBlack]", screen);
            Assert.Contains("Name_white [DemoWhite]", screen);
            // No search yet: no search result.
            Assert.DoesNotContain("searchResult", screen);
        }

        [Fact]
        public void SearchByIdKeepsOnlyThatGameOrSaysNoneIsFound()
        {
            const string List = Scene + "LiveListScene/";
            string dir = Shows();
            TsdkRecords.KeepRecord(dir, new TsdkRecords.Record { blackUid = 7, black = "carol", whiteUid = 8, white = "dave", winner = 2, date = "2026-12-02", moves = "qq" });
            // A 9-line game with two handicap stones and no komi: white moves first.
            TsdkRecords.KeepRecord(dir, new TsdkRecords.Record { blackUid = 9, black = "erin", whiteUid = 8, white = "dave", winner = 1, date = "2026-12-03", moves = "ge", komi = 0, size = 9, setup = "cg gc" });
            string[] screens = HostRun.RunIn(dir, Login, "frames 120", OpenList, "frames 60", "click " + List + "BG/WatchChessTabBtn", "frames 30", "show",
                "type " + List + "seach 2002", "click " + List + "seach/SeachBtn", "frames 30", "show",
                "type " + List + "seach 7777", "click " + List + "seach/SeachBtn", "frames 30", "show",
                "type " + List + "seach 2002", "click " + List + "seach/SeachBtn", "frames 30", "click " + List + "BG/WatchChesstList/Grid/0", "frames 1500", "show").Split("AppRoot\n");

            Assert.Contains("gameName [carol - dave【直播中】]", screens[1]);
            Assert.Contains("gameName [erin - dave【直播中】]", screens[1]);
            Assert.Contains("gameName [erin - dave【直播中】]", screens[2]);
            Assert.DoesNotContain("carol", screens[2]);
            Assert.DoesNotContain("gameName", screens[3]);
            Assert.Contains("searchResult", screens[3]);
            Assert.Contains("[  输入对局ID查询]", screens[3]);
            // Watched, the game is on its board with its handicap stones and komi.
            Assert.Contains("Board [wood9]", screens[4]);
            Assert.Contains("Piece2-6 [black]", screens[4]);
            Assert.Contains("Piece6-2 [black]", screens[4]);
            Assert.Contains("Piece4-6 [white]", screens[4]);
            Assert.Matches(@"Rule\n\s+Label \[让2子\]\n\s+komi \[贴目:\]\n\s+Label \[0目\]", screens[4].Replace("\r", ""));
        }

        [Fact]
        public void WatchingAGameShowsItsMovesUntilTheUserLeaves()
        {
            // Another user watches the game already, on the same chat server.
            string[] screens;
            string dir = Shows();
            using (Process other = HostRun.Start(Shows()))
            {
                other.StandardInput.WriteLine(string.Join("\n", Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60", "show"));
                while (other.StandardOutput.ReadLine() is string line && line != "AppRoot") { }
                _ = other.StandardOutput.ReadToEndAsync();
                using (Process host = HostRun.Start(dir, new[] { other.StartInfo.Environment["GAME_PCSERVER_PORT"], TestStart.FreePort(), TestStart.FreePort() }))
                {
                    host.StandardInput.WriteLine(string.Join("\n", Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60", "show",
                        "click " + Scene + "LiveScene/plBg/Top/share", "frames 1500", "show", "click " + Card + "shareQQ", "frames 300", "click " + Card + "shareCancell", "show",
                        "click " + Point, "click " + Point, "click " + Scene + "LiveScene/plBg/Top/share", "frames 100", "show",
                        "click " + Scene + "LiveScene/plBg/Top/back", "click " + Scene + "LiveScene/plBg/Top/back", "frames 200", "show", "quit"));
                    screens = host.StandardOutput.ReadToEnd().Split("AppRoot\n");
                }
                other.StandardInput.WriteLine("quit");
                other.WaitForExit(60000);
            }

            Assert.Contains("      LiveScene", screens[1]);
            // The room counts both watchers (asked every 5 s); once the user has left, the list counts the other one.
            Assert.Matches(@"Pnum\n\s+Label \[2\]", screens[2].Replace("\r", ""));
            Assert.Contains("lbName_black [DemoBlack]", screens[1]);
            Assert.Contains("Title [Demo]", screens[1]);
            // Hidden until used: the result, the trend panel and its close, the try hint, the new-moves dot.
            Assert.DoesNotMatch(@"\n\s+(Result|theTrendPanel|close|trying_hint|red)\n", screens[1].Replace("\r", ""));
            // The show plays on, a move every two seconds: moves come while the user watches.
            int Moves(string screen) => int.Parse("0" + Regex.Match(screen, @"numLable \[(\d*)\]").Groups[1].Value);
            Assert.True(Moves(screens[2]) > Moves(screens[1]), screens[2]);
            // The share button (the guest button signs in a PC account, which may share) opens the share card.
            Assert.Matches(@"theShare\n\s+Title\n\s+Label \[变化图\d+-0\]", screens[2].Replace("\r", ""));
            // Its QQ button shares its picture (not the room's web link) to the QQ app; its cancel hides it.
            Assert.Equal("QQ QSession\n", File.ReadAllText(Path.Combine(dir, "apollo-shares.txt")));
            Assert.Single(Directory.GetFiles(Path.Combine(dir, "SNSShare"), "*.png"));
            Assert.DoesNotContain("theShare", screens[3]);
            // The board shows a stone a move; a double tap on a free point starts a try with its stone.
            int Stones(string screen) => Regex.Matches(screen, @"Piece\d+-\d+ \[(black|white)\]").Count;
            Assert.Equal(Moves(screens[1]), Stones(screens[1]));
            Assert.Equal(Moves(screens[2]), Stones(screens[2]));
            Assert.Contains("BottomBarTry", screens[4]);
            Assert.Matches(@"\n\s+trying_hint\n", screens[4].Replace("\r", ""));
            Assert.Matches(@"Piece0-0 \[(black|white)\]", screens[4]);
            // A share during the try shows the try's branch on the card.
            Assert.Matches(@"Label \[变化图\d+-1\]", screens[4]);
            // Back ends the try, then leaves: the list, without the board.
            Assert.Contains("      LiveListScene", screens[5]);
            Assert.Matches(@"PersonNum\n\s+count \[1\]", screens[5].Replace("\r", ""));
            Assert.DoesNotContain("      LiveScene", screens[5]);
            Assert.Equal(0, Stones(screens[5]));
        }

        [Fact]
        public void WhatTheWatcherSaysComesBackThroughTheChatServer()
        {
            // The chat button opens the input; the return key sends the line to the game's chat
            // room; the server sends it to the room's members, the speaker too.
            string screen = HostRun.RunIn(Shows(), Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Bottom/BottomBarNormal/chat", "type " + ChatInput + " nice move", "submit " + ChatInput, "frames 60", "show");

            // The line shows its speaker's name (the guest's account) and grade.
            Assert.Contains("100000001[18级]:[FFFFFF]nice move]", screen);
        }

        [Fact]
        public void ABranchSharedFromATryComesBackInTheRoomsChat()
        {
            // A signed-in account (a guest may not share) that confirms a try stone at the stone
            // (settings): a double tap on the board starts a try with its stone, the sign beside it
            // plays it, and the share sends the branch to the room's chat server, which sends it to
            // the room as the move's first branch; its badge opens the branch on the board.
            const string Form = Scene + "LoginScene/Editor_Login/";
            const string Set = "click SceneManager/UI/Windows/Normal/SystemSeting/BackGround/";
            string[] screens = HostRun.RunIn(Shows(), "type " + Form + "Username/Input 123456", "type " + Form + "Password/Input pw", "click " + Form + "Login", "frames 150",
                "click " + Scene + "MainScene/Bg/Main/FnPanel/Set", Set + "Global/PutStonePotion/bg/followStone", Set + "BG/changeBtnBg/WatchSprite",
                Set + "Watch/PutStoneConfirmTry/SoundOffetButton", Set + "CloseButton", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Point, "click " + Point, "click ShareBoard/Board/LittleHandConfirm", "click " + Scene + "LiveScene/plBg/Bottom/BottomBarTry/share", "frames 120", "show",
                "click " + Scene + "LiveScene/plBg/Bottom/ChatBG/ChatWindow/bg/Scroll View/Table/000000/Sprite", "show").Split("AppRoot\n");

            Assert.Matches(@"Label \[\[变化图\d+-1\]>>\]", screens[1]);
            Assert.DoesNotContain("Piece0-0", screens[1]);
            Assert.Matches(@"Piece0-0 \[(black|white)\]", screens[2]);
        }

        [Fact]
        public void AShowWithCommentaryShowsTheVoiceSwitch()
        {
            // The show's voice room asks for its data (cmd 2100), whose open state shows the switch;
            // the commentary ends with the show (three moves, over in eight seconds): the switch goes.
            string dir = Shows(3);
            File.WriteAllText(Path.Combine(dir, "tsdk-shows", "demo.commentary"), "");
            string[] screens = HostRun.RunIn(dir, Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 90", "show", "frames 3500", "show").Split("AppRoot\n");

            Assert.Contains("lbName_black [DemoBlack]", screens[1]);
            Assert.Contains("RealTimeVoiceSwitchRoot", screens[1]);
            Assert.Contains("lbName_black [DemoBlack]", screens[2]);
            Assert.DoesNotContain("RealTimeVoiceSwitchRoot", screens[2]);
        }

        [Fact]
        public void ABetOnBlackIsPaidWithBeansCountedAndSettledWhenTheGameEnds()
        {
            const string Panel = "SceneManager/UI/Windows/Normal/GuessPanel/";
            // Three moves: the show is over eight seconds after it is first listed; black wins.
            string[] screens = HostRun.RunIn(Shows(3), Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Top/white_player/bg/GuessBtn", "frames 60", "click " + Panel + "Range/Info/SBBtn", "frames 30",
                "click " + Panel + "Guess/chip/1000", "frames 30", "click " + Panel + "Guess/surBtn", "frames 90", "show",
                "frames 3500", "show", "click SceneManager/UI/Windows/High/BetResult/myguess", "frames 60",
                "click SceneManager/UI/Windows/Normal/MyGuessView/BetHistoryTabButton", "frames 60", "show").Replace("\r", "").Split("AppRoot\n");

            // The black side's stake and backers, and the user's own bet with what it would win.
            Assert.Contains("sblist\n                money\n                  Label [1000]", screens[1]);
            Assert.Contains("yizhichi\n                  num [1000]", screens[1]);
            Assert.Contains("brate [100 %]", screens[1]);
            // Settled: the only stake comes back, and the history lists the bet won.
            Assert.Contains("gold [+1,000]", screens[2]);
            Assert.Contains("result [黑胜]", screens[3]);
            Assert.Contains("award [+1,000]", screens[3]);
        }

        [Fact]
        public void APlayersAvatarOpensTheirProfile()
        {
            // The room shows the dan the server keeps for the player (20: 3段), as the profile does.
            string dir = Shows();
            File.WriteAllText(Path.Combine(dir, "tsdk-players.txt"), "DemoBlack 20 1\n");
            string[] screens = HostRun.RunIn(dir, Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60", "show",
                "click " + Scene + "LiveScene/plBg/Top/black_player/bg/pic_mask/pic_box", "frames 60", "show SceneManager/UI/Windows/Normal/UserInfo").Split("AppRoot\n");

            Assert.Matches(@"lbName_black \[DemoBlack\]\n\s+lbGrade \[3段\]", screens[1].Replace("\r", ""));
            Assert.Contains("Name [DemoBlack]", screens[2]);
            Assert.Contains("Grade [3段]", screens[2]);
        }

        [Fact]
        public void ACollectedGameIsListedInTheFavourites()
        {
            // Signed in with a PC account.
            const string Editor = Scene + "LoginScene/Editor_Login/";
            string screen = HostRun.RunIn(Shows(), "type " + Editor + "Username/Input pa1", "type " + Editor + "Password/Input pw", "click " + Editor + "Login",
                "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Top/collect", "click " + Scene + "LiveScene/plBg/Top/back", "frames 60",
                "click " + Scene + "LiveListScene/Panel/back", "frames 60", "click " + Scene + "MainScene/Bg/Main/FnPanel/Chess", "frames 60",
                "click " + Scene + "ChessBookListScene/BG/Btn/btnbg/shouchang", "frames 120", "show");

            Assert.Contains("Label [我的收藏]", screen);
            Assert.Contains("Name [DemoWhite]", screen);
        }

        [Fact]
        public void AHallLiveEntryOpensThatGame()
        {
            // A handicap game: two black stones set, then white plays the first move (on 3-3).
            string screen = HostRun.RunIn(Shows(setup: "AB[pd][dp]"), Login, "frames 120", "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/LiveList/List/Grid/0", "frames 1500", "show");

            Assert.Contains("      LiveScene", screen);
            Assert.DoesNotContain("      MainScene", screen);
            Assert.Contains("lbName_black [DemoBlack]", screen);
            Assert.Contains("Piece3-15 [black]", screen);
            Assert.Contains("Piece15-3 [black]", screen);
            Assert.Contains("Piece3-3 [white]", screen);
            // The client sets the handicap up from the rule: its stones are no moves.
            Assert.Contains("Label [让2子]", screen);
            Assert.Equal(Regex.Matches(screen, @"Piece\d+-\d+ \[").Count - 2, int.Parse(Regex.Match(screen, @"numLable \[(\d+)\]").Groups[1].Value));
        }

        [Fact]
        public void TrendCountsTheLiveBoardsArea()
        {
            string screen = HostRun.RunIn(Shows(), Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Bottom/BottomBarNormal/bnTrend/open/btn", "frames 30", "show");

            // The players' points, counted with the record's komi.
            Assert.Matches(@"PlayerUp\n\s+PlayerName \[DemoWhite\]\n\s+Mushu \[\d+目\]", screen.Replace("\r", ""));
            Assert.Matches(@"PlayerDown\n\s+PlayerName \[DemoBlack\]\n\s+Mushu \[\d+目\]", screen.Replace("\r", ""));
            Assert.Contains("Info3 [ 黑贴6.5目]", screen);
        }

        [Fact]
        public void BetPanelShowsThePlayersRecordsAndTheFirstTimeGift()
        {
            // DemoBlack (900001) beat DemoWhite (900002) and lost to carol.
            string dir = Shows();
            TsdkRecords.KeepRecord(dir, new TsdkRecords.Record { blackUid = 900001, black = "DemoBlack", whiteUid = 900002, white = "DemoWhite", winner = 1, date = "2026-12-01", moves = "pd" });
            TsdkRecords.KeepRecord(dir, new TsdkRecords.Record { blackUid = 900001, black = "DemoBlack", whiteUid = 7, white = "carol", winner = 2, date = "2026-12-02", moves = "qq" });
            string screen = HostRun.RunIn(dir, Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Top/white_player/bg/GuessBtn", "frames 60", "show").Replace("\r", "");

            Assert.Matches(@"recent\n\s+left \[0胜1负\]\n\s+right \[1胜1负\]", screen);
            Assert.Matches(@"xianghu\n\s+left \[0胜\]\n\s+right \[1胜\]", screen);
            Assert.Contains("Info_Text [欢迎参与支持，赠您20万狐币！]", screen);
            // Once an account: the next start on the same data folder gives no gift.
            Assert.DoesNotContain("赠您20万狐币", HostRun.RunIn(dir, Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Top/white_player/bg/GuessBtn", "frames 60", "show"));
        }

        [Fact]
        public void TheStagesBackersAndMyBetsListTheBetTaken()
        {
            const string Panel = "SceneManager/UI/Windows/Normal/GuessPanel/";
            // The transit server's fee bands (a stake over 0 up to 1000 pays 10), which the panel asks for.
            string dir = Shows();
            File.WriteAllText(Path.Combine(dir, "transit-bet-fees.txt"), "0 1000 10 5\n1000 100000 100 50\n");
            string[] screens = HostRun.RunIn(dir, Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Top/white_player/bg/GuessBtn", "frames 60", "click " + Panel + "Range/Info/SBBtn", "frames 30",
                "click " + Panel + "Guess/chip/1000", "frames 30", "show", "click " + Panel + "Guess/surBtn", "frames 90").Replace("\r", "").Split("AppRoot\n");
            // A restart while the game goes on: the bet is still there.
            string[] again = HostRun.RunIn(dir, Login, "frames 120", OpenList, "frames 60", FirstRow, "frames 60",
                "click " + Scene + "LiveScene/plBg/Top/white_player/bg/GuessBtn", "frames 60", "click " + Panel + "Range/Info/Allbtn", "frames 600", "show",
                "click " + Panel + "myguess", "frames 600", "show").Replace("\r", "").Split("AppRoot\n");

            // The panel shows the fee of the stake, paid with it: 1010 of the 201000 beans (the gift and the start's 1000).
            Assert.Contains("jibinum [201000]", screens[1]);
            Assert.Contains("serverMoney [服务费+10]", screens[1]);
            // The black side's backer is the guest, with the stake.
            Assert.Matches(@"Grid\n\s+0\n\s+rname \[[^\]]+\]\n\s+type \[mobileFlag\]\n\s+money \[1000\]", again[1]);
            Assert.Contains("blackplayername [DemoBlack]", again[2]);
            Assert.Contains("bet [投入1,000]", again[2]);
            Assert.Contains("stage [第1区间]", again[2]);
        }
    }
}
