using Tsdk;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The game records, as a user reaches them from the hall's Chess button: the own, recent and
    /// favourite lists, adding and cancelling a favourite, the replay and the search. The records
    /// are games that the server stand-in kept; no game is played in these runs, so each test keeps
    /// its games in the run's data folder first.
    /// </summary>
    public class RecordsTests
    {
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string List = Scene + "ChessBookListScene/";
        const string Row = List + "BG/ChessBookList/qipuScroll/Grid/0";
        const string Replay = Scene + "RecordScene/studyRecord/";
        // The guest's account (uin 100000001) played bob; carol played dave (komi 6.5).
        const uint Guest = 100000001;

        static string Run(params string[] commands)
        {
            return RunIn(HostRun.NewDataDir(), commands);
        }

        static string RunIn(string dir, params string[] commands)
        {
            TsdkRecords.KeepRecord(dir, new TsdkRecords.Record { blackUid = Guest, black = "guest", whiteUid = 42, white = "bob", winner = 1, date = "2026-12-01", moves = "pd dd pp dp" });
            TsdkRecords.KeepRecord(dir, new TsdkRecords.Record { blackUid = 7, black = "carol", whiteUid = 8, white = "dave", winner = 2, date = "2026-12-02", moves = "qq", komi = 6.5 });
            string[] all = new string[commands.Length + 4];
            all[0] = "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest";
            all[1] = "frames 120";
            all[2] = "click " + Scene + "MainScene/Bg/Main/FnPanel/Chess";
            all[3] = "frames 60";
            commands.CopyTo(all, 4);
            return HostRun.RunIn(dir, all);
        }

        [Fact]
        public void EachListHasTheGamesOfItsKind()
        {
            // Own games are the guest's; a live show's game is a live tournament's, which opens
            // for replay; the professional and commented games are the data folder's files, a
            // commented one opens with its comments and its moves where the live room plays them
            // (jd on its 13 lines: row 3, column 9), no stone left of the 19-line game before; no
            // Jueyi-reviewed game is kept. The lists show the dan kept for each player (24: 7段).
            string dir = HostRun.NewDataDir();
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "tsdk-players.txt"), "Gu 24 1\n");
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "tsdk-shows"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "tsdk-shows", "final.sgf"), "(;SZ[19]KM[6.5]GN[Cup final]PB[Ke]PW[Shin]RE[B+R];B[pd];W[dd])");
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "web-records", "professional"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "web-records", "professional", "a.sgf"), "(;SZ[19]KM[6.5]PB[Lee]PW[Gu]RE[W+R];B[pd];W[dd])");
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "web-records", "commented"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "web-records", "commented", "b.sgf"), "(;SZ[13]KM[6.5]PB[Iyama]PW[Park]RE[B+R];B[jd]C[A calm opening];W[dd])");
            string[] steps = RunIn(dir, "click " + List + "BG/Btn/btnbg/myzhannei", "frames 120", "show", "click " + List + "Top/back",
                "click " + List + "BG/Btn/btnbg/zhiye", "frames 120", "show", "click " + List + "Top/back",
                "click " + List + "BG/Btn/btnbg/jueyi", "frames 120", "show", "click " + List + "Top/back",
                "click " + List + "BG/Btn/btnbg/zhibo", "frames 120", "show", "click " + Row, "frames 120", "click " + Replay + "BottomBarNormal/forward", "show",
                "click " + Replay + "Top/back", "frames 120", "click " + List + "Top/back", "click " + List + "BG/Btn/btnbg/jieshuo", "frames 120", "show",
                "click " + Row, "frames 120", "click " + Replay + "BottomBarNormal/forward", "show",
                "click " + Replay + "BottomBarNormal/bnTrend", "frames 60", "show").Split("AppRoot\n");

            Assert.Contains("Label [我的站内]", steps[1]);
            Assert.Contains("Name [bob]", steps[1]);
            Assert.DoesNotContain("Name [carol]", steps[1]);
            Assert.Matches(@"Name \[Gu\]\n\s+Grade \[7段\]", steps[2].Replace("\r", ""));
            Assert.DoesNotContain("Name [Shin]", steps[2]);
            Assert.Contains("Info_Text [还没有棋谱哦！]", steps[3]);
            Assert.Contains("Name [Shin]", steps[4]);
            Assert.DoesNotContain("Name [bob]", steps[4]);
            Assert.Contains("Title [Cup final]", steps[5]);
            Assert.Contains("Name [Park]", steps[6]);
            Assert.Contains("lbName_white [Park]", steps[7]);
            Assert.Contains("01 [A calm opening]", steps[7]);
            Assert.Contains("Piece3-15 [black]", steps[5]);
            Assert.Contains("Piece3-9 [black]", steps[7]);
            Assert.DoesNotContain("Piece3-15", steps[7]);
            Assert.Contains("Info3 [ 黑贴6.5目]", steps[8]);
        }

        [Fact]
        public void FavouriteIsAddedListedAndCancelled()
        {
            // An own game and a professional one (a file) are collected; the own list shows its star.
            string screen = RunIn(Professional(), "click " + List + "BG/Btn/btnbg/myzhannei", "frames 120", "click " + Row + "/starBG", "frames 30",
                "show", "click " + List + "Top/back", "click " + List + "BG/Btn/btnbg/zhiye", "frames 120", "click " + Row + "/starBG", "frames 30",
                "click " + List + "Top/back", "click " + List + "BG/Btn/btnbg/myzhannei", "frames 120", "show",
                "click " + List + "Top/back", "click " + List + "BG/Btn/btnbg/shouchang", "frames 120", "show",
                "click " + Row + "/starBG", "frames 30", "show");

            string[] steps = screen.Split("AppRoot\n");
            Assert.Contains("Info_Text [收藏成功]", steps[1]);
            Assert.Contains("starBG [xing]", steps[2]);
            Assert.Contains("Label [我的收藏]", steps[3]);
            Assert.Contains("starBG [xing]", steps[3]);
            Assert.Contains("Name [bob]", steps[3]);
            Assert.Contains("Name [Tanaka]", steps[3]);
            Assert.Contains("Info_Text [取消收藏成功]", steps[4]);
        }

        // A data folder with a professional game's file: Tanaka against Gu.
        static string Professional()
        {
            string dir = HostRun.NewDataDir();
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "web-records", "professional"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "web-records", "professional", "a.sgf"), "(;SZ[19]KM[6.5]PB[Tanaka]PW[Gu]RE[W+R];B[pd])");
            return dir;
        }

        [Fact]
        public void RecordOpensForReplayStepsAndIsRecent()
        {
            string screen = Run("click " + List + "BG/Btn/btnbg/myzhannei", "frames 120", "click " + Row, "frames 120",
                "click " + Replay + "BottomBarNormal/forward", "click " + Replay + "BottomBarNormal/forward",
                "click " + Replay + "BottomBarNormal/forward", "click " + Replay + "BottomBarNormal/backward", "show",
                "click ShareBoard/Board/Colliders/10-10Colloder", "show",
                "click " + Replay + "Top/back", "frames 120", "click " + List + "Top/back", "click " + List + "BG/Btn/btnbg/zuijin", "frames 60", "show");

            string[] steps = screen.Split("AppRoot\n");
            Assert.Contains("Title [guest - bob]", steps[1]);
            Assert.Contains("roundNum [2]", steps[1]);
            // The board shows the two moves on show ("pd dd"); a tap on a free point tries a move.
            Assert.Matches(@"Pieces\n\s+Piece3-15 \[black\]\n\s+Piece3-3 \[white\]\n\s+Colliders", steps[1].Replace("\r", ""));
            Assert.Contains("Piece10-10 [black]", steps[2]);
            Assert.Contains("Label [最近棋谱]", steps[3]);
            Assert.Contains("Name [bob]", steps[3]);
            Assert.DoesNotContain("Piece3-15", steps[3]);
        }

        [Fact]
        public void RecordWithoutMovesOpensForReplay()
        {
            // A game resigned before its first move is kept without moves; it still opens for replay.
            string dir = HostRun.NewDataDir();
            TsdkRecords.KeepRecord(dir, new TsdkRecords.Record { blackUid = Guest, black = "guest", whiteUid = 43, white = "erin", winner = 2, date = "2026-12-03", moves = "" });
            string screen = HostRun.RunIn(dir, "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120",
                "click " + Scene + "MainScene/Bg/Main/FnPanel/Chess", "frames 60", "click " + List + "BG/Btn/btnbg/myzhannei", "frames 120",
                "click " + Row, "frames 120", "show");

            Assert.Contains("Title [guest - erin]", screen);
        }

        [Fact]
        public void RecordSharedToQQReachesTheQQApp()
        {
            string dir = HostRun.NewDataDir();
            RunIn(dir, "click " + List + "BG/Btn/btnbg/myzhannei", "frames 120", "click " + Row, "frames 120",
                "click " + Replay + "BottomBarNormal/share", "click " + Scene + "RecordScene/RecordShare/ShareH5/Bg/shareQQ", "frames 200");

            Assert.Equal("QQ QSession\n", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "apollo-shares.txt")));
        }

        [Fact]
        public void CollectionListsThePlayersAndAPlayersGames()
        {
            string[] steps = Run("click " + List + "BG/Btn/btnbg/all", "frames 60", "show",
                "click " + List + "BG/ChessBookList/daquanscroll/Grid/0", "frames 60", "show").Split("AppRoot\n");

            Assert.Contains("Label [棋谱大全]", steps[1]);
            Assert.Contains("Label [carol]", steps[1]);
            Assert.Contains("Name [dave]", steps[2]);
            Assert.DoesNotContain("Name [bob]", steps[2]);
        }

        [Fact]
        public void SearchFindsARecordByPlayerAndDownloadsIt()
        {
            // Part of a professional player's name finds the file's game too.
            string screen = RunIn(Professional(), "click " + List + "BG/SearchBtn", "type " + List + "SearchPanel/Input Tanak",
                "click " + List + "SearchPanel/SearchBtn", "frames 60", "show", "type " + List + "SearchPanel/Input car",
                "click " + List + "SearchPanel/SearchBtn", "frames 60", "show", "click " + List + "SearchPanel/chess/myCollect", "frames 120", "show",
                "click " + Replay + "BottomBarNormal/bnTrend", "frames 60", "show");

            string[] steps = screen.Split("AppRoot\n");
            Assert.Contains("Label [Tanaka]", steps[1]);
            Assert.Contains("Name [Gu]", steps[1]);
            Assert.Contains("Label [carol]", steps[2]);
            Assert.Contains("Name [dave]", steps[2]);
            Assert.DoesNotContain("Name [bob]", steps[2]);
            Assert.Contains("Title [carol - dave]", steps[3]);
            Assert.Contains("lbName_white [dave]", steps[3]);
            // The judge counts with the record's own komi.
            Assert.Contains("Info3 [ 黑贴6.5目]", steps[4]);
        }

        [Fact]
        public void EachSearchShowsOnlyItsOwnPlayers()
        {
            // "a" finds carol, dave and Tanaka; "Gu" finds Gu alone.
            string[] steps = RunIn(Professional(), "click " + List + "BG/SearchBtn", "type " + List + "SearchPanel/Input a", "click " + List + "SearchPanel/SearchBtn",
                "frames 60", "show", "type " + List + "SearchPanel/Input Gu", "click " + List + "SearchPanel/SearchBtn", "frames 60", "show").Split("AppRoot\n");

            Assert.Contains("Label [dave]", steps[1]);
            Assert.Contains("Label [Gu]", steps[2]);
            Assert.DoesNotContain("Label [dave]", steps[2]);
        }

        [Fact]
        public void NoSearchMatchAndAStepPastTheLastMoveAreTold()
        {
            string screen = Run("click " + List + "BG/SearchBtn", "type " + List + "SearchPanel/Input zed",
                "click " + List + "SearchPanel/SearchBtn", "frames 60", "show", "click " + List + "SearchPanel/Cancel",
                "click " + List + "BG/Btn/btnbg/myzhannei", "frames 120", "click " + Row, "frames 120",
                "click " + Replay + "BottomBarNormal/last", "click " + Replay + "BottomBarNormal/forward", "show");

            string[] steps = screen.Split("AppRoot\n");
            Assert.Contains("Info_Text [没有查询到任何内容！]", steps[1]);
            Assert.Contains("roundNum [4]", steps[2]);
            Assert.Contains("TextSprite [已经是最后一手了]", steps[2]);
        }
    }
}
