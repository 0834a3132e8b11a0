/*
 * Scripts the host as a user: each test writes the data-folder files other players would have left
 * (friends, players' ranks, kept games), runs the host on that folder, and ends groups of commands
 * with "show". The output is split on "AppRoot", so piece 0 is what was printed before the first
 * show and piece n is the n-th show's scene tree. Assertions then read those trees and the files
 * the host wrote back to the folder. One test keeps a second host running on the same folder so
 * both see each other's sign-in.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Friends, settings, the guide, study and profiles, run from the hall as a user does.
    /// </summary>
    public class SocialTests
    {
        /// <summary>
        /// Logs in with the guest button; the seeded files refer to the guest's account as
        /// 100000001.
        /// </summary>
        const string Guest = "click SceneManager/ChildScene/NowScene/LoginScene/sprBG/bottomBG/bn_ios/Bn_guest";
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string Hall = Scene + "MainScene/Bg/Main/FnPanel/";
        const string Settings = "SceneManager/UI/Windows/Normal/SystemSeting/BackGround/Global/";

        [Fact]
        public void FriendSceneListsFriendsAcceptsARequestAndDeletesAFriend()
        {
            // What other players did: carol is a friend of the guest account, dave asked to be one.
            const string Tabs = Scene + "FriendScene/BG/";
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            // Each line is kind, player and account, split by tabs: carol is already a friend of
            // the guest, dave's request is still pending.
            File.WriteAllText(Path.Combine(dir, "tsdk-friends.txt"), "friend\tcarol\t100000001\nrequest\tdave\t100000001\n");
            // Each line is name, rank number and a flag. The shows below turn rank 20 into 3段 and
            // rank 5 into 13级.
            File.WriteAllText(Path.Combine(dir, "tsdk-players.txt"), "carol 20 1\ndave 5 1\n");

            // A run that only reaches the hall, to see the Friend button carrying its red node
            // before the friend scene is opened.
            string hall = HostRun.RunIn(dir, Guest, "frames 120", "show");
            // Show 1 is the friend list, 2 the request tab, 3 the friend tab after dave is
            // accepted, and 4 the list after carol's profile deletes her.
            string[] shows = HostRun.RunIn(dir, Guest, "frames 120", "click " + Hall + "Friend", "frames 60", "show",
                "click " + Tabs + "FriendInviteBtn", "show", "click " + Tabs + "FriendInvite/FriendInviteList/Grid/0/FriendInvite/accept",
                "click " + Tabs + "MyFriendBtn", "show", "click " + Tabs + "MyFriendList/Grid/0/pic_mask", "frames 60",
                "click SceneManager/UI/Windows/Normal/UserInfo/BackGround/DeleteButton", "frames 30", "show").Split("AppRoot");

            // Carriage returns are dropped so the indented child line matches on any platform.
            Assert.Contains("              Friend\n                red\n", hall.Replace("\r", ""));
            // Each row shows its player's dan; a friend's row has no request buttons.
            Assert.Matches("MyFriend\\s+GiveBtn\\s+Name \\[carol\\]\\s+Grade \\[3段\\]", shows[1]);
            Assert.DoesNotContain("Name [dave]", shows[1]);
            Assert.Matches("FriendInviteList\\s+Grid\\s+0\\s+FriendInvite\\s+accept", shows[2]);
            Assert.Matches("Name \\[dave\\]\\s+Grade \\[13级\\]", shows[2]);
            // Accepting a request is expected to open no profile box.
            Assert.DoesNotContain("UIPersonInfoBox", shows[2]);
            Assert.Contains("Name [carol]", shows[3]);
            Assert.Contains("Name [dave]", shows[3]);
            Assert.Contains("Name [dave]", shows[4]);
            Assert.DoesNotContain("carol", shows[4]);
            // The accept turned dave's request line into a friend line and the delete removed
            // carol, so the file holds exactly one line.
            Assert.Equal("friend\tdave\t100000001\n", File.ReadAllText(Path.Combine(dir, "tsdk-friends.txt")));
        }

        [Fact]
        public void OnlineFriendsBoxOfAFriendRoomListsAFriendWhileSignedIn()
        {
            // alice and bob are friends; alice is signed in on another program on the same folder.
            const string Login = Scene + "LoginScene/Editor_Login/";
            string dir = HostRun.NewDataDir();
            string online = Path.Combine(dir, "tsdk-online.txt");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "tsdk-friends.txt"), "friend\talice\tbob\n");
            // alice's host shares the folder, so the file of signed-in players that it writes is
            // seen by bob's run; the using block disposes the process even if an assertion fails.
            using (Process alice = HostRun.Start(dir))
            {
                // The three commands go in one write, separated by newlines, and the host runs
                // them in order.
                alice.StandardInput.WriteLine("type " + Login + "Username/Input alice\ntype " + Login + "Password/Input a\nclick " + Login + "Login");
                // Waits at most 600 × 100 ms, about a minute, until the online file begins with
                // alice, meaning her sign-in has landed before bob looks.
                for (int i = 0; i < 600 && !(File.Exists(online) && File.ReadAllText(online).StartsWith("alice")); i++)
                {
                    Thread.Sleep(100);
                }
                // bob's run opens a friend room and the invite list while alice is still signed
                // in.
                string screen = HostRun.RunIn(dir, "type " + Login + "Username/Input bob", "type " + Login + "Password/Input b", "click " + Login + "Login",
                    "frames 120", "click " + Hall + "friendRoom/FriendRoom_Btn", "frames 100", "click " + Scene + "FriendRoomListScene/BG/InRoomBtn", "frames 100",
                    "click SceneManager/UI/Windows/High/nCombatMatching/PlayTogether/Invite/InviteFriend", "show");
                // alice is quit before the asserts so the online file can be checked after she
                // leaves.
                alice.StandardInput.WriteLine("quit");
                alice.WaitForExit(60000);

                Assert.Matches("OnlineFriendsBox\\s+Item\\s+Bg\\s+Grid\\s+Item0\\s+Label \\[alice\\]", screen);
                // Once alice's host has quit, her name is no longer in the online file.
                Assert.DoesNotContain("alice", File.ReadAllText(online));
            }
        }

        [Fact]
        public void FriendsHeadOpensTheirProfileFromTheWebService()
        {
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "tsdk-friends.txt"), "friend\tcarol\t100000001\n");
            // The guest account's kept games: one won, one lost.
            Tsdk.TsdkRecords.KeepRecord(dir, new Tsdk.TsdkRecords.Record { blackUid = 100000001, black = "guest", whiteUid = 42, white = "bob", winner = 1, date = "2026-12-01", moves = "pd" });
            // Guest played white and black won: one loss, so the profile reads 1胜1负.
            Tsdk.TsdkRecords.KeepRecord(dir, new Tsdk.TsdkRecords.Record { blackUid = 42, black = "bob", whiteUid = 100000001, white = "guest", winner = 1, date = "2026-12-02", moves = "pd" });

            // Show 1 is carol's profile opened from her head in the friend list; show 2 is the
            // guest's own profile opened from the hall.
            string[] shows = HostRun.RunIn(dir, Guest, "frames 120", "click " + Hall + "Friend", "frames 60",
                "click " + Scene + "FriendScene/BG/MyFriendList/Grid/0/pic_mask", "frames 60", "show",
                "click SceneManager/UI/Windows/Normal/UserInfo/BackGround/CloseButton", "click " + Scene + "FriendScene/BG/back", "frames 60",
                "click " + Hall + "Panel/info/Info_Sprite/playermask/player", "frames 60", "show").Split("AppRoot");

            Assert.Contains("        UserInfo", shows[1]);
            Assert.Contains("Name [carol]", shows[1]);
            Assert.Contains("FriendType [游戏好友]", shows[1]);
            Assert.Contains("DeleteButton", shows[1]);
            // One's own profile: the record of one's kept games, and no friend to delete.
            Assert.Contains("Record [1胜1负]", shows[2]);
            Assert.DoesNotContain("DeleteButton", shows[2]);
        }

        [Fact]
        public void NewPlayerIsOfferedTheGuideUntilHeHasBeenThroughIt()
        {
            // The hall asks on its start, once the player's profile (a new player's) is there.
            string dir = HostRun.NewDataDir();
            string friend = "click " + Hall + "Friend", back = "click " + Scene + "FriendScene/BG/back";
            // Going into the friend scene and back lets the hall start again; the question box is
            // shown then, and the Confirm button opens the guide.
            string screen = HostRun.RunIn(dir, Guest, "frames 120", friend, back, "frames 60", "show",
                "click SceneManager/UI/Windows/High/UIMessageBox/Bg/Double_Btn/Confirm_Btn", "show",
                "click " + Scene + "GuideScene/Bg/Next", "show", "click " + Scene + "GuideScene/Bg/Next", "click " + Scene + "GuideScene/Bg/Next", "frames 60", "show");
            // Show 1 holds the box, 2 and 3 the first two guide pages, and 4 the hall after two
            // more Next clicks.
            string[] shows = screen.Split("AppRoot");

            Assert.Contains("Info_Text [您是否需要进行简单的围棋规则学习?]", shows[1]);
            // Next steps through the pages one at a time; after the last the hall comes back.
            Assert.Matches(@"GuideScene\n\s+Bg\n\s+Pages\n\s+1\n", shows[2].Replace("\r", ""));
            Assert.Matches(@"Pages\n\s+2\n", shows[3].Replace("\r", ""));
            Assert.Contains("      MainScene", shows[4]);
            Assert.DoesNotContain("UIMessageBox", shows[4]);
            // The server keeps that he has been through it: the next start asks no more.
            Assert.DoesNotContain("围棋规则学习", HostRun.RunIn(dir, Guest, "frames 120", friend, back, "frames 60", "show"));
        }

        [Fact]
        public void SettingsToggleMusicSendFeedbackAndChangeAccountGoesBackToLogin()
        {
            const string Feedback = "SceneManager/UI/Windows/Normal/FeedBackPanel/BackGround/";
            string dir = HostRun.NewDataDir();
            // Show 1 is the settings panel as opened, 2 after both switches are toggled, 3 and 4
            // after each feedback is sent, and 5 after the account is changed.
            string screen = HostRun.RunIn(dir, Guest, "frames 120", "click " + Hall + "Set", "show",
                "click " + Settings + "MuicSprite/MuicButton", "click " + Settings + "FriendSet/FriendButton", "show",
                "click " + Settings + "FeedBcakButton", "type " + Feedback + "Input 棋盘再大一点", "click " + Feedback + "SendButton", "show",
                "click SceneManager/UI/Windows/High/UIMessageBox/Bg/Confirm_Btn", "type " + Feedback + "Input 希望加入让子棋", "click " + Feedback + "SendButton", "show",
                "click SceneManager/UI/Windows/High/UIMessageBox/Bg/Confirm_Btn", "click " + Feedback + "CloseButton",
                "click " + Settings + "ChangeUserWXButton", "click SceneManager/UI/Windows/High/UserExitPanel/Bg/ConfirmButton", "frames 60", "show");
            string[] shows = screen.Split("AppRoot");

            Assert.Contains("MuicButton [guan]", shows[1]);
            Assert.Contains("MuicButton [kai]", shows[2]);
            // The server's friend switch (others may add the player) was on; the player turns it off.
            Assert.Contains("FriendButton [kai]", shows[1]);
            Assert.Contains("FriendButton [guan]", shows[2]);
            // The switch is kept as the account and 0, the off state, the value written when the
            // player turned it off.
            Assert.Equal("100000001\t0\n", File.ReadAllText(Path.Combine(dir, "tsdk-friend-switch.txt")));
            // The sound switch is reported to the statistics service (21 = EPORTED_SETTING_SOUND).
            Assert.Contains("100000001\t21\t", File.ReadAllText(Path.Combine(dir, "tsdk-reports.txt")));
            // Each feedback is answered in a box and kept by the server with the account's name.
            Assert.Contains("Info_Text [反馈成功，感谢您的宝贵意见！]", shows[3]);
            Assert.Contains("Info_Text [反馈成功，感谢您的宝贵意见！]", shows[4]);
            // Both feedback lines are kept in the order they were sent, each after the account
            // number and a tab.
            Assert.Equal("100000001\t棋盘再大一点\n100000001\t希望加入让子棋\n", File.ReadAllText(Path.Combine(dir, "tsdk-feedback.txt")));
            // Confirming the account change leaves the login scene on screen with no hall behind
            // it.
            Assert.Contains("      LoginScene", shows[5]);
            Assert.DoesNotContain("MainScene", shows[5]);
        }
    }
}
