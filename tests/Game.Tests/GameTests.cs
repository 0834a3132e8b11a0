using System.Linq;
using System.Text.RegularExpressions;
using sellalia;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Playing a game as a user does through the host: the quick match from the match screen seats
    /// the server's opponent and starts the game; a stone put on the board is answered by the
    /// opponent's stone. And the board rules the game rests on (the program's own BoardData).
    /// </summary>
    public class GameTests
    {
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string Room = Scene + "RoomScene/";
        const string Point = "ShareBoard/Board/Colliders/";
        const string Grade = "SceneManager/UI/Windows/Normal/SelectGrade/Bg/";
        const string Confirm = "SceneManager/UI/Windows/High/UIMessageBox/Bg/Double_Btn/Confirm_Btn";

        // The first move (with confirmation on, the second tap on the point plays it): black 3-3,
        // answered by the opponent at 0-0.
        static readonly string[] FirstMove = { "click " + Point + "3-3Colloder", "frames 10", "click " + Point + "3-3Colloder", "frames 100" };

        // Guest login, the hall's ranked match button (a new player picks a dan first), then the
        // match screen's ranked match.
        static string[] QuickMatch(params string[] then)
        {
            string[] start =
            {
                "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120",
                "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/DuiJv", "frames 30",
                "click " + Grade + "Grades/10", "click " + Grade + "Confirm", "frames 60",
                "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/DuiJv", "frames 30",
                "click " + Scene + "DanRemouldScene/BG/Combat19_30", "frames 200",
            };
            return start.Concat(then).ToArray();
        }

        [Fact]
        public void QuickMatchSeatsTheOpponentAndStarts()
        {
            // Each player's avatar opens that player's profile.
            string[] screens = HostRun.Run(QuickMatch("show", "click " + Room + "plBg/black_player/pic_mask/pic_black", "frames 60", "show",
                "click " + Room + "plBg/white_player/pic_mask/pic_white", "frames 60", "show")).Split("SceneManager\n");
            string screen = screens[1];

            Assert.Contains("      RoomScene", screen);
            Assert.Contains("lbName_black [100000001]", screen);
            Assert.Contains("lbName_white [对手]", screen);
            Assert.Contains("0-0Colloder", screen);
            Assert.Contains("Title [升降级]", screen);
            Assert.Contains("GameId [100000001]", screens[2]);
            Assert.Contains("Name [对手]", screens[3]);
            Assert.Contains("18-18Colloder", screen);

            // The hall's 9- and 13-line dan buttons (the guest has chosen 8级; the served rules let
            // 18级-1级 into 9 lines, 10级-5段 into 13, 1级-9段 into 19, and show the others' locks,
            // whose click opens the range's tip and closes it again: an error leaves it open):
            // the game is played and counted on that board, and kept with its lines.
            string lockSp = Scene + "MainScene/Bg/Main/room_truth/select_Sprite/LockSP/";
            string dir = HostRun.NewDataDir();
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "tsdk-players.txt"), "100000001 10 1\n");
            foreach (int lines in new[] { 9, 13 })
            {
                screen = HostRun.RunIn(dir, new[] { "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120",
                    "click " + lockSp + "LockSp19", "show", "click " + lockSp + "Sp" + lines, "frames 200" }.Concat(FirstMove).Concat(new[]
                {
                    "click " + Room + "Panel/btn_requestCounter_bg/RequestCounter", "frames 60", "click " + Room + "UICounterBox/Bg/AgainBtn", "frames 200", "show",
                }).ToArray());

                Assert.Matches(@"\n +LockSP\n +LockSp19\n +Sp9\n +Sp13\n +help\n", screen);
                Assert.Contains("Board [wood" + lines + "]", screen);
                Assert.Contains((lines - 1) + "-" + (lines - 1) + "Colloder", screen);
                Assert.DoesNotContain(lines + "-0Colloder", screen);
                Assert.Contains("Piece3-3 [black]", screen);
                Assert.Contains("BandWLabel [[b]白 胜  7.5 目[-]]", screen);
            }
            Assert.Matches("\tdd aa\t7.5\t9\t\tSJJ\n.*\tdd aa\t7.5\t13\t\tSJJ\n$", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "tsdk-records.txt")));

            // A 6段 player sees the 9- and 13-line locks and enters a 19-line game.
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "tsdk-players.txt"), "100000001 23 1\n");
            screen = HostRun.RunIn(dir, "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120",
                "click " + lockSp + "LockSp9", "click " + lockSp + "LockSp13", "show", "click " + lockSp + "Sp19", "frames 200", "show");
            Assert.Matches(@"\n +LockSP\n +LockSp9\n +LockSp13\n +Sp19\n +help\n", screen);
            Assert.Contains("Board [wood19]", screen);
        }

        [Fact]
        public void PutStoneIsAnsweredByTheOpponent()
        {
            // The settings opened from the room take back a stone not yet confirmed.
            string screen = HostRun.Run(QuickMatch(FirstMove.Concat(new[] { "click " + Point + "5-5Colloder", "frames 10", "click " + Room + "plBg/Set", "show" }).ToArray()));

            Assert.Contains("Piece3-3 [black]", screen);
            Assert.Contains("Piece0-0 [white]", screen);
            Assert.Contains("SystemSeting", screen);
            Assert.DoesNotContain("Piece5-5", screen);
        }

        [Fact]
        public void PassGivesTheOpponentTheMove()
        {
            string screen = HostRun.Run(QuickMatch(FirstMove.Concat(new[]
            {
                "click " + Room + "Panel/bnMore", "click " + Room + "Panel_more/Bg_Sprite/bnStopOne", "frames 10",
                "click " + Confirm, "frames 100", "show",
            }).ToArray()));

            Assert.Contains("Piece0-1 [white]", screen);
            Assert.Single(Regex.Matches(screen, @"Piece\d+-\d+ \[black\]"));
        }

        // Leaving after a move asks first, and its OK resigns; after the game, leave needs no box.
        [Fact]
        public void LeaveInPlayAsksFirstAndResignsThenTheResultsLeaveReturnsToTheMatchScreen()
        {
            string[] screens = HostRun.Run(QuickMatch(FirstMove.Concat(new[]
            {
                "click " + Room + "Panel/renjiLeave", "frames 10", "show", "click " + Confirm, "frames 200", "show",
                "click " + Room + "CombatResult/LeaveButton", "frames 60", "show",
            }).ToArray())).Split("SceneManager\n");

            Assert.Contains("Info_Text [您正在对弈中，离开将被判负，确定离开吗？]", screens[1]);
            Assert.Contains("BandWLabel [[b]白 中 盘 胜[-]]", screens[2]);
            Assert.Contains("      DanRemouldScene", screens[3]);
            // The dan chosen before the match (8级) is still the player's.
            Assert.Contains("Grade [8级]", screens[3]);
            Assert.DoesNotContain("Board [", screens[3]);
        }

        [Fact]
        public void ContinueAfterTheGameStartsTheNextWithTheSameOpponent()
        {
            string screen = HostRun.Run(QuickMatch(FirstMove.Concat(new[]
            {
                "click " + Room + "Panel/btn_giveUp_bg/btn_giveup", "frames 10", "click " + Confirm, "frames 200",
                "click " + Room + "CombatResult/ContineBtn/ContineButton", "frames 300",
            }).Concat(Moves("5-5")).Concat(new[] { "show" }).ToArray()));

            Assert.Contains("Piece5-5 [black]", screen);
            Assert.Contains("Piece0-0 [white]", screen);
            Assert.DoesNotContain("Piece3-3", screen);
        }

        [Fact]
        public void DrawOfferIsRefusedEarlyInTheGame()
        {
            // The answer is a tip that closes by itself: the screen is read right after the click.
            string screen = HostRun.Run(QuickMatch(FirstMove.Concat(new[]
            {
                "click " + Room + "Panel/bnMore", "click " + Room + "Panel_more/Bg_Sprite/btn_draw", "show",
            }).ToArray()));

            Assert.Contains("Info_Text [对方拒绝和棋请求。 ]", screen);
        }

        [Fact]
        public void CountShowsTheBoardsScore()
        {
            // One stone each, no territory: white wins by the komi of 3.75 stones.
            string screen = HostRun.Run(QuickMatch(FirstMove.Concat(new[]
            {
                "click " + Room + "Panel/btn_requestCounter_bg/RequestCounter", "frames 60", "show",
            }).ToArray()));

            Assert.Contains("Info_Text [点目结果：白胜 7.5目]", screen);
        }

        // Moves of the player after the first (each answered by the opponent).
        static string[] Moves(params string[] points)
        {
            return points.SelectMany(p => new[] { "click " + Point + p + "Colloder", "frames 10", "click " + Point + p + "Colloder", "frames 100" }).ToArray();
        }

        [Fact]
        public void AgreedCountEndsTheGameAndKeepsTheRecord()
        {
            string dir = HostRun.NewDataDir();
            string screen = HostRun.RunIn(dir, QuickMatch(FirstMove.Concat(new[]
            {
                "click " + Room + "Panel/btn_requestCounter_bg/RequestCounter", "frames 60",
                "click " + Room + "UICounterBox/Bg/AgainBtn", "frames 200", "show",
            }).ToArray()));

            Assert.Contains("BandWLabel [[b]白 胜  7.5 目[-]]", screen);
            Assert.EndsWith("\t对手\t2\t" + System.DateTime.UtcNow.ToString("yyyy-MM-dd") + "\tdd aa\t7.5\t19\t\tSJJ\n",
                System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "tsdk-records.txt")));
        }

        [Fact]
        public void UndoIsAgreedAndTakesBackTheLastMoves()
        {
            string screen = HostRun.Run(QuickMatch(FirstMove.Concat(Moves("5-5")).Concat(new[]
            {
                "click " + Room + "Panel/bnMore", "click " + Room + "Panel_more/Bg_Sprite/bnRegret", "frames 60", "show",
            }).ToArray()));

            Assert.Contains("Piece3-3 [black]", screen);
            Assert.Contains("Piece0-0 [white]", screen);
            Assert.DoesNotContain("Piece5-5", screen);
            Assert.DoesNotContain("Piece0-1", screen);
        }

        [Fact]
        public void TrendShowsTheServersJudgement()
        {
            string screen = HostRun.Run(QuickMatch(FirstMove.Concat(new[] { "click " + Room + "Panel/bnTrend", "frames 60", "show" }).ToArray()));

            Assert.Equal(2, Regex.Matches(screen, @"Mushu \[1目\]").Count);
            Assert.Contains("Info2 [白领先7.5目]", screen);
        }

        [Fact]
        public void ChatPhraseAndTypedLineAreShownInThePlayersBubble()
        {
            // The chat button opens the panel; a phrase closes it; the button opens it again, and
            // a line typed there is sent with the return key.
            string[] screens = HostRun.Run(QuickMatch(FirstMove.Concat(new[]
            {
                "click " + Room + "Panel/chat", "click " + Room + "Panel/ChatPannel/chatScroll/chatGrid/2", "frames 30", "click " + Room + "Panel/chat", "show",
                "type " + Room + "Panel/ChatPannel/InputChat 下得好", "submit " + Room + "Panel/ChatPannel/InputChat", "show",
            }).ToArray())).Split("SceneManager\n");

            Assert.Contains("Label [不好意思，刚才走神了。]", screens[1]);
            Assert.Contains("ChatPannel\n", screens[1]);
            Assert.Contains("Label [下得好]", screens[2]);
        }

        [Fact]
        public void ForcedCountEndsTheGameWithTheBoardsResult()
        {
            string screen = HostRun.Run(QuickMatch(FirstMove.Concat(new[]
            {
                "click " + Room + "Panel/bnMore", "click " + Room + "Panel_more/Bg_Sprite/forceCountPoint", "frames 200", "show",
            }).ToArray()));

            Assert.Contains("BandWLabel [[b]白 胜  7.5 目[-]]", screen);
        }

        // The program quits during a game; at the next sign-in the hall offers the game back, and
        // the match button enters its room with its stones.
        [Fact]
        public void UnfinishedGameIsOfferedAgainAtTheNextSignIn()
        {
            string dir = HostRun.NewDataDir();
            HostRun.RunIn(dir, QuickMatch(FirstMove));
            string[] screens = HostRun.RunIn(dir, "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120", "show",
                "click SceneManager/UI/Windows/High/OnlyOneBox/Bg/Confirm_Btn", "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/DuiJv",
                "click " + Scene + "DanRemouldScene/BG/Combat19_30", "frames 300", "show").Split("SceneManager\n");

            Assert.Contains("Info_Text [[3b5851]您有一局游戏还未结束，是否要回到游戏中？]", screens[1]);
            Assert.Contains("Piece3-3 [black]", screens[2]);
            Assert.Contains("Piece0-0 [white]", screens[2]);
        }

        [Fact]
        public void UncivilLanguageReportReachesTheGameMaster()
        {
            string dir = HostRun.NewDataDir();
            const string Panel = "SceneManager/CallWebMasterPanel(Clone)/Bg/";
            HostRun.RunIn(dir, QuickMatch(FirstMove.Concat(new[]
            {
                "click " + Room + "Panel/bnMore", "click " + Room + "Panel_more/Bg_Sprite/CallWebMaster", "frames 5",
                "click " + Panel + "di/uncivilizedWords", "click " + Panel + "confrimCall", "frames 30",
            }).ToArray()));

            string report = System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "tsdk-gm-reports.txt"));
            Assert.Contains("\"srcuin\":\"100000001\"", report);
            Assert.Contains("\"reason\":\"\\u4E3E\\u62A5\"", report);
        }

        [Fact]
        public void ReviewAfterTheGameOpensItsRecord()
        {
            // The review needs 11 moves on the board.
            string screen = HostRun.Run(QuickMatch(FirstMove.Concat(Moves("5-5", "7-7", "9-9", "11-11", "13-13")).Concat(new[]
            {
                "click " + Room + "Panel/btn_giveUp_bg/btn_giveup", "frames 10", "click " + Confirm, "frames 200",
                "click " + Room + "CombatResult/FuPanButton", "frames 200", "show",
            }).ToArray()));

            Assert.Contains("      RecordScene", screen);
            Assert.Contains("Title [100000001 - 对手]", screen);
        }

        static PutStoneResult Play(BoardData board, StoneColor color, int x, int y)
        {
            int taken = 0;
            board.SetCurrStone(color);
            return board.PutStone(x, y, ref taken);
        }

        [Fact]
        public void BoardRulesCaptureKoAndSuicide()
        {
            const StoneColor B = StoneColor.SC_BLACK, W = StoneColor.SC_WHITE;
            BoardData board = new BoardData();
            board.Init(BoardSize.BS_19);

            // Capture: the white corner stone loses its last liberty.
            Play(board, W, 0, 0);
            Play(board, B, 1, 0);
            Assert.Equal(PutStoneResult.PUTSTONE_SUCCESS, Play(board, B, 0, 1));
            Assert.Equal(1, board.blackTaken());
            // Suicide: white may not play back into the empty corner.
            Assert.Equal(PutStoneResult.PUTSTONE_INVALID, Play(board, W, 0, 0));

            // Ko: black takes the white stone at (4,1); white may not take back at once.
            Play(board, B, 4, 0); Play(board, B, 3, 1); Play(board, B, 4, 2);
            Play(board, W, 5, 0); Play(board, W, 6, 1); Play(board, W, 5, 2); Play(board, W, 4, 1);
            Assert.Equal(PutStoneResult.PUTSTONE_SUCCESS, Play(board, B, 5, 1));
            Assert.Equal(2, board.blackTaken());
            Assert.Equal(PutStoneResult.PUTSTONE_INVALID, Play(board, W, 4, 1));
            Assert.False(board.CanMoveAt(4, 1));
        }
    }
}
