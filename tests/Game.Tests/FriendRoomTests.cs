using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The friend rooms from the match screen (room list, a new room, entering a friend's room,
    /// the friends' combat record) and a friend's invitation to a room, accepted or refused. What
    /// other players did (friends, their rooms, wins, invitations) is in the server's data files.
    /// </summary>
    public class FriendRoomTests
    {
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string Grade = "SceneManager/UI/Windows/Normal/SelectGrade/Bg/";
        const string List = Scene + "FriendRoomListScene/BG/";
        const string Box = "SceneManager/UI/Windows/High/UIMessageBox/Bg/Double_Btn/";

        // Guest login, a dan for the new player, the match screen and its friend room button.
        static string Run(string rooms, params string[] then)
        {
            return Start(rooms, new[]
            {
                "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/DuiJv", "frames 30",
                "click " + Grade + "Grades/10", "click " + Grade + "Confirm", "frames 60",
                "click " + Scene + "MainScene/Bg/Main/room_truth/room_Sprite/DuiJv", "frames 30",
                "click " + Scene + "DanRemouldScene/BG/FriendRoom", "frames 100",
            }.Concat(then).ToArray());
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

        [Fact]
        public void RoomListShowsFriendsRoomsAndTheRoomThePlayerCreates()
        {
            string screen = Run("room\tr1\tcarol\tcarol\nroom\tr9\tdave\tdave\n", "show",
                "click " + List + "InRoomBtn", "frames 30", "click " + List + "RefreshSp", "frames 30", "show");
            string[] shows = screen.Split("AppRoot");

            Assert.Contains("Label [carol房间]", shows[1]);
            Assert.DoesNotContain("dave", shows[1]);
            Assert.DoesNotContain("100000001房间", shows[1]);
            Assert.Contains("Label [100000001房间]", shows[2]);
            Assert.Contains("SitDown [落座1/2]", shows[2]);
        }

        [Fact]
        public void EnteringAFriendsRoomTakesItsSecondSeatAFullRoomIsRefused()
        {
            // Rows are newest first: row 0 is the full room r2, row 1 carol's room r1.
            string screen = Run("room\tr1\tcarol\tcarol\nroom\tr2\tcarol\tcarol,dave\n", "click " + List + "PrivateRoomList/Content/0/FullNum", "frames 10", "show",
                "click " + List + "PrivateRoomList/Content/1/IntoRoom", "frames 30", "click " + List + "RefreshSp", "frames 30", "show");
            string[] shows = screen.Split("AppRoot");

            Assert.Contains("Info_Text [人数已满,请加入其它房间]", shows[1]);
            Assert.Contains("room\tr1\tcarol\tcarol,100000001\n", shows[3]);
            Assert.Contains("room\tr2\tcarol\tcarol,dave\n", shows[3]);
            Assert.DoesNotContain("落座1/2", shows[2]);
        }

        [Fact]
        public void CombatRecordRanksThePlayerAndFriendsByWins()
        {
            string screen = Run("wins\tcarol\t7\nwins\t100000001\t3\nwins\tdave\t9\n", "click " + List + "CombatGainsBtn", "frames 30", "show").Split("AppRoot")[1];

            Assert.Matches("Name \\[carol\\]\\s+WinNum \\[胜7局\\]\\s+VIPMark \\[No1\\]", screen);
            Assert.Matches("Name \\[100000001\\]\\s+WinNum \\[胜3局\\]\\s+VIPMark \\[No2\\]", screen);
            Assert.DoesNotContain("dave", screen);
        }

        [Fact]
        public void FriendsInvitationAcceptedEntersTheRoomRefusedTellsTheInviter()
        {
            const string Invite = "room\tr1\tcarol\tcarol\ninvite\tcarol\t100000001\tr1\n";
            string accepted = Start(Invite, "show", "click " + Box + "Confirm_Btn", "frames 30");
            string refused = Start(Invite, "click " + Box + "Cancel_Btn", "frames 30", "show");

            Assert.Contains("Info_Text [[3b5851]carol向你发出对局邀请]", accepted);
            Assert.Contains("room\tr1\tcarol\tcarol,100000001", accepted);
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
        }
    }
}
