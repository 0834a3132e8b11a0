using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The friend rooms from the hall (room list, a new room, entering a friend's room, the rule
    /// and the game, the friends' combat record) and a friend's invitation to a room, accepted or
    /// refused. What other players did (friends, their rooms, wins, invitations) is in the server's
    /// data files, or done by a second host on the same data folder.
    /// </summary>
    public class FriendRoomTests
    {
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string List = Scene + "FriendRoomListScene/BG/";
        const string Box = "SceneManager/UI/Windows/High/UIMessageBox/Bg/Double_Btn/";
        const string Rule = "SceneManager/UI/Windows/High/nCombatMatching/PlayTogether/Rule/";
        const string Room = Scene + "RoomScene/";
        const string Point = "ShareBoard/Board/Colliders/";
        static readonly string[] Open = { "click " + Scene + "MainScene/Bg/Main/FnPanel/friendRoom/FriendRoom_Btn", "frames 100" };

        // Guest login, the hall's friend room button, the private rooms' tab.
        static string Run(string rooms, params string[] then)
        {
            return Start(rooms, Open.Concat(new[] { "click " + List + "PrivateRoomBtn", "frames 60" }).Concat(then).ToArray());
        }

        // Guest login, then the commands; returns the screens and, after them, the server's rooms file.
        static string Start(string rooms, params string[] then)
        {
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "tsdk-friends.txt"), "friend\tcarol\t100000001\n");
            File.WriteAllText(Path.Combine(dir, "tsdk-friendrooms.txt"), rooms);
            string[] login = { "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120" };
            return HostRun.RunIn(dir, login.Concat(then).ToArray()) + "AppRoot\n" + File.ReadAllText(Path.Combine(dir, "tsdk-friendrooms.txt"));
        }

        // Alice creates her room (r2) from her list and is in its game room; her friend Bob, signed
        // in, sees it in his list (not the room of dave, no friend); she invites him from the online
        // friends' box, the invitation shows on his screen and his accept seats him in her room;
        // alice steps the rule to 13 lines (up twice, down once), 15 minutes and two handicap stones
        // with its arrows and offers it with bob playing black, bob sees the offer and agrees, the
        // game starts on both on that rule; alice (white, first after the handicap) plays, bob sees
        // the stone and answers, alice sees it; each plays a second stone, which shows at once on
        // the player's own board (bob's take-back asked between them is refused, and his next
        // stone needs no resync); alice asks for the count, bob agrees, both agree to its result;
        // both continue and the next game starts; alice asks for the count, bob agrees and then
        // disagrees with its result, her countdown stops with it; she resigns and leaves, and bob's
        // continue starts no game without her. The two hosts take turns on one data folder.
        [Fact]
        public void FriendEntersTheRoomThePlayerCreatedAndAgreedRuleStartsTheGame()
        {
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "tsdk-friends.txt"), "friend\talice\tbob\n");
            File.WriteAllText(Path.Combine(dir, "tsdk-friendrooms.txt"), "room\tr1\tdave\tdave\n");
            File.WriteAllText(Path.Combine(dir, "tsdk-players.txt"), "alice 20 1\nbob 10 1\n");
            using (Process alice = HostRun.Start(dir), bob = HostRun.Start(dir))
            {
                StringBuilder aliceScreens = Screens(alice), bobScreens = Screens(bob), log = new StringBuilder();
                foreach (Process host in new[] { alice, bob })
                {
                    host.ErrorDataReceived += (s, e) => { lock (log) { log.AppendLine(e.Data); } };
                }
                string[] list = { "click " + List + "PrivateRoomBtn", "frames 60" };
                Send(alice, dir, "enter\talice", Login("alice").Concat(Open).Concat(list).Concat(new[] { "click " + List + "InRoomBtn", "frames 100", "show" }).ToArray());
                Send(bob, dir, "", Login("bob").Concat(Open).Concat(list).Concat(new[] { "show" }).ToArray());
                // Bob is signed in, on his list, when alice invites him.
                for (int i = 0; i < 600 && !Shown(bobScreens).Contains("AppRoot"); i++)
                {
                    Thread.Sleep(100);
                }
                Send(alice, dir, "sent\talice\tbob", "click SceneManager/UI/Windows/High/nCombatMatching/PlayTogether/Invite/InviteFriend", "frames 60",
                    "click SceneManager/UI/Windows/High/OnlineFriendsBox/Bg/Grid/Item0/Invite_Btn");
                Send(bob, dir, "rule\t-1\t0", "frames 150", "show", "click " + Box + "Confirm_Btn", "frames 100");
                Send(alice, dir, "rule\t0\t1", "frames 200", "show", "click " + Rule + "Line/right", "click " + Rule + "Line/right", "click " + Rule + "Line/left", "click " + Rule + "myColor/duihei", "click " + Rule + "handicap/right",
                    "click " + Rule + "handicap/right", "click " + Rule + "CountTime/right", "click " + Rule + "CommonBtn");
                Send(bob, dir, "start", "frames 200", "show", "click " + Rule + "SureBtn");
                string again = "click " + Room + "CombatResult/ContineBtn/ContineButton";
                Send(alice, dir, "game\t0\t2\t3\t3", "frames 300", "show", "click " + Point + "3-3Colloder", "frames 10", "click " + Point + "3-3Colloder");
                Send(bob, dir, "game\t1\t2\t0\t0", "frames 300", "show", "click " + Point + "0-0Colloder", "frames 10", "click " + Point + "0-0Colloder");
                Send(alice, dir, "game\t0\t2\t5\t5", "frames 100", "click " + Point + "5-5Colloder", "frames 10", "click " + Point + "5-5Colloder");
                Send(bob, dir, "game\t1\t3\t1\t0", "frames 100", "click " + Room + "Panel/bnMore", "click " + Room + "Panel_more/Bg_Sprite/bnRegret");
                Send(alice, dir, "game\t0\t3\t3\t0", "frames 100", "click " + Box + "Cancel_Btn");
                Send(bob, dir, "game\t1\t2\t1\t0", "frames 100", "click " + Point + "0-1Colloder", "frames 10", "click " + Point + "0-1Colloder");
                Send(alice, dir, "game\t0\t8\t1\t1", "frames 100", "click " + Room + "Panel/btn_requestCounter_bg/RequestCounter");
                Send(bob, dir, "game\t1\t8\t1\t2", "frames 100", "click " + Box + "Confirm_Btn");
                Send(bob, dir, "game\t1\t8\t2\t2", "frames 100", "show", "click " + Room + "UICounterBox/Bg/AgainBtn");
                Send(alice, dir, "game\t0\t8\t2\t2", "frames 100", "click " + Room + "UICounterBox/Bg/AgainBtn");
                Send(alice, dir, "ready\talice", "frames 200", "show", again);
                Send(bob, dir, "ready\tbob", "frames 100", "show", again);
                string count = "start\t13,900,30,3,2,0,1\nevent\tr2\tgame\t0\t8\t1\t1";
                Send(alice, dir, count, "frames 300", "click " + Room + "Panel/btn_requestCounter_bg/RequestCounter");
                Send(bob, dir, count + "\nevent\tr2\tgame\t1\t8\t1\t2", "frames 100", "click " + Box + "Confirm_Btn");
                Send(bob, dir, "game\t1\t8\t2\t3", "frames 100", "click " + Room + "UICounterBox/Bg/NoagainBtn");
                Send(alice, dir, "leave\talice", "frames 600", "show", "click " + Room + "Panel/renjiLeave", "click " + Box + "Confirm_Btn", "frames 100", "click " + Room + "CombatResult/LeaveButton", "frames 60", "show", "quit");
                Send(bob, dir, "", "frames 300", "show", "click SceneManager/UI/Windows/High/UIMessageBox/Bg/Confirm_Btn", "frames 100", "show", again, "frames 100", "show", "quit");
                alice.WaitForExit(60000);
                bob.WaitForExit(60000);
                string[] a = aliceScreens.ToString().Split("AppRoot"), b = bobScreens.ToString().Split("AppRoot");

                Assert.Contains("      RoomScene", a[1]);
                // The rule shows once the friend is in and the room offers its rule.
                Assert.Matches("PlayTogether\\s+xieshang[\\s\\S]*Invite\\s+InviteFriend", a[1]);
                Assert.Matches("Rule\\s+Line[\\s\\S]*Label \\[19路\\]\\s+CountTime[\\s\\S]*Label \\[10分钟\\]", a[2]);
                Assert.Contains("Label [alice房间]", b[1]);
                Assert.DoesNotContain("dave", b[1]);
                Assert.Contains("Info_Text [[3b5851]alice向你发出对局邀请]", b[2]);
                // bob sees alice's offer before he agrees, and her dan (3段; his is 8级).
                Assert.Matches("Rule\\s+Line[\\s\\S]*Label \\[13路\\]\\s+CountTime[\\s\\S]*Label \\[15分钟\\][\\s\\S]*Label \\[让2子\\]", b[3]);
                Assert.Contains("lbl_userGrade [3段]", b[3]);
                // Both boards have the offered 13 lines, with bob's two handicap stones (black).
                Assert.Contains("Title [好友对局]", a[3]);
                Assert.Contains("lbName_white [bob]", a[3]);
                Assert.Contains("Board [wood13]", a[3]);
                Assert.Contains("Piece3-9 [black]", a[3]);
                Assert.Contains("Piece9-3 [black]", a[3]);
                Assert.Contains("Title [好友对局]", b[4]);
                Assert.Contains("lbName_white [alice]", b[4]);
                Assert.Contains("Board [wood13]", b[4]);
                Assert.Contains("Piece3-3 [white]", b[4]);
                Assert.Contains("Piece0-0 [black]", a[4]);
                // Four black stones to two, no territory, no komi with the handicap: black wins by 2.
                Assert.Contains("Piece0-1 [black]", b[5]);
                Assert.Contains("Info_Text [点目结果：黑胜 2目]", b[5]);
                Assert.Contains("BandWLabel [[b]黑 胜  2 目[-]]", a[4]);
                Assert.Contains("BandWLabel [[b]黑 胜  2 目[-]]", b[6]);
                // Both continue with the same opponent: the next game starts on the same rule, with
                // only the handicap stones.
                Assert.Contains("Title [好友对局]", a[5]);
                Assert.Contains("Piece3-9 [black]", a[5]);
                Assert.DoesNotContain("Piece3-3", a[5]);
                // alice's resignation reaches bob; his host (black's) keeps both games with the komi,
                // the board's 13 lines and the handicap stones.
                Assert.Contains("      FriendRoomListScene", a[6]);
                Assert.Contains("Info_Text [[3b5851]对方投子认输]", b[7]);
                Assert.Matches("^1\t\\d+\tbob\t\\d+\talice\t1\t[-\\d]+\tdd aa ff ba\t0\t13\tjd dj\n2\t\\d+\tbob\t\\d+\talice\t1\t[-\\d]+\t\t0\t13\tjd dj\n$",
                    File.ReadAllText(Path.Combine(dir, "tsdk-records.txt")));
                // Without alice bob's continue starts no game: he waits, to invite a friend.
                Assert.Contains("prompt [waitInvite]", b[9]);
                Assert.DoesNotContain("resolveSynFlagIsWrong", log.ToString());
                // No agreement of alice's follows bob's disagreement: her resignation comes next.
                Assert.Contains("game\t1\t8\t2\t3\nevent\tr2\tgame\t0\t6\t", File.ReadAllText(Path.Combine(dir, "tsdk-friendrooms.txt")));
            }
        }

        static string[] Login(string account)
        {
            return new[] { "type " + Scene + "LoginScene/Editor_Login/Username/Input " + account, "type " + Scene + "LoginScene/Editor_Login/Password/Input pw",
                "click " + Scene + "LoginScene/Editor_Login/Login", "frames 120" };
        }

        static string Shown(StringBuilder screens)
        {
            lock (screens)
            {
                return screens.ToString();
            }
        }

        static StringBuilder Screens(Process host)
        {
            StringBuilder screens = new StringBuilder();
            host.OutputDataReceived += (s, e) => { lock (screens) { screens.AppendLine(e.Data); } };
            host.BeginOutputReadLine();
            return screens;
        }

        // Gives the host its commands, then waits until the server's rooms file tells of what
        // they did.
        static void Send(Process host, string dir, string done, params string[] commands)
        {
            foreach (string command in commands)
            {
                host.StandardInput.WriteLine(command);
            }
            string rooms = Path.Combine(dir, "tsdk-friendrooms.txt");
            for (int i = 0; i < 600 && !File.ReadAllText(rooms).Contains(done); i++)
            {
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void EnteringAFriendsRoomTakesItsSecondSeatAFullRoomIsRefused()
        {
            // Rows are newest first: row 0 is the full room r2, row 1 carol's room r1.
            string screen = Run("room\tr1\tcarol\tcarol\nroom\tr2\tcarol\tcarol,dave\n", "click " + List + "PrivateRoomList/Content/0/FullNum", "frames 10", "show",
                "click " + List + "PrivateRoomList/Content/1/IntoRoom", "frames 30", "show");
            string[] shows = screen.Split("AppRoot");

            Assert.Contains("Info_Text [人数已满,请加入其它房间]", shows[1]);
            Assert.Contains("      RoomScene", shows[2]);
            Assert.Contains("room\tr1\tcarol\tcarol,100000001\n", shows[3]);
            Assert.Contains("room\tr2\tcarol\tcarol,dave\n", shows[3]);
        }

        [Fact]
        public void CombatRecordRanksThePlayerAndFriendsByWins()
        {
            // The list opens on the combat record.
            string screen = Start("wins\tcarol\t7\nwins\t100000001\t3\nwins\tdave\t9\n", Open.Concat(new[] { "show" }).ToArray()).Split("AppRoot")[1];

            Assert.Matches("Name \\[carol\\]\\s+WinNum \\[胜7局\\]\\s+VIPMark \\[No1\\]", screen);
            Assert.Matches("Name \\[100000001\\]\\s+WinNum \\[胜3局\\]\\s+VIPMark \\[No2\\]", screen);
            Assert.DoesNotContain("dave", screen);
        }

        [Fact]
        public void FriendsInvitationAcceptedEntersTheRoomRefusedTellsTheInviter()
        {
            const string Invite = "room\tr1\tcarol\tcarol\ninvite\tcarol\t100000001\tr1\n";
            string accepted = Start(Invite, "show", "click " + Box + "Confirm_Btn", "frames 90", "show");
            string refused = Start(Invite, "click " + Box + "Cancel_Btn", "frames 30", "show");

            Assert.Contains("Info_Text [[3b5851]carol向你发出对局邀请]", accepted);
            Assert.Contains("room\tr1\tcarol\tcarol,100000001", accepted);
            Assert.Contains("      RoomScene", accepted.Split("AppRoot")[2]);
            Assert.DoesNotContain("UIMessageBox", refused);
            Assert.Contains("room\tr1\tcarol\tcarol\n", refused);
            Assert.Matches("sent\t100000001\tcarol\t.*showtype=11", refused);
        }

        [Fact]
        public void PlayerWithoutANameRegistersAFreeOneAndReachesTheHall()
        {
            // The guest account has no game name yet; carol's name is taken.
            const string Name = "SceneManager/UI/Windows/High/register/Ground/";
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "tsdk-unregistered.txt"), "100000001\n");
            File.WriteAllText(Path.Combine(dir, "tsdk-friends.txt"), "friend\tcarol\t100000001\n");
            string screen = HostRun.RunIn(dir, "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120",
                "type " + Name + "NickName/nickNameBG/LabelNickNameInput carol", "frames 10", "click " + Name + "ButtonConfirm", "frames 10", "show",
                "type " + Name + "NickName/nickNameBG/LabelNickNameInput alice", "frames 10", "click " + Name + "ButtonConfirm", "frames 120", "show");
            string[] shows = screen.Split("AppRoot");

            Assert.Contains("LabelNickNameTip [用户名已被使用]", shows[1]);
            Assert.Contains("      LoginScene", shows[1]);
            Assert.DoesNotContain("register", shows[2]);
            Assert.Contains("lbl_username [alice]", shows[2]);
            // The name is kept: the next login goes straight to the hall with it.
            string next = HostRun.RunIn(dir, "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest", "frames 120", "show");
            Assert.DoesNotContain("register", next);
            Assert.Contains("lbl_username [alice]", next);
        }
    }
}
