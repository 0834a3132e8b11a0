using System.IO;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Friends, settings, the guide, study and profiles, run from the hall as a user does.
    /// </summary>
    public class SocialTests
    {
        const string Guest = "click SceneManager/ChildScene/NowScene/LoginScene/sprBG/bottomBG/bn_ios/Bn_guest";
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string Hall = Scene + "MainScene/Bg/Main/FnPanel/";
        const string Settings = "SceneManager/UI/Windows/Normal/SystemSeting/BackGround/Global/";

        [Fact]
        public void FriendSceneListsTheServersFriendsAndTheHallMarksRequests()
        {
            // What other players did: carol is a friend of the guest account, dave asked to be one.
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "tsdk-friends.txt"), "friend\tcarol\t100000001\nrequest\tdave\t100000001\n");

            string hall = HostRun.RunIn(dir, Guest, "frames 120", "show");
            string screen = HostRun.RunIn(dir, Guest, "frames 120", "click " + Hall + "Friend", "frames 60", "show");

            Assert.Contains("              Friend\n                red\n", hall.Replace("\r", ""));
            Assert.Contains("      FriendScene", screen);
            Assert.Contains("Name [carol]", screen);
            Assert.DoesNotContain("Name [dave]", screen);
        }

        [Fact]
        public void FriendsHeadOpensTheirProfileFromTheWebService()
        {
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "tsdk-friends.txt"), "friend\tcarol\t100000001\n");

            string screen = HostRun.RunIn(dir, Guest, "frames 120", "click " + Hall + "Friend", "frames 60",
                "click " + Scene + "FriendScene/BG/MyFriendList/Grid/0/pic_mask", "frames 60", "show");

            Assert.Contains("        UserInfo", screen);
            Assert.Contains("Name [carol]", screen);
            Assert.Contains("FriendType [游戏好友]", screen);
        }

        [Fact]
        public void NewPlayerIsOfferedTheGuideUntilHeHasBeenThroughIt()
        {
            // The hall asks on its start, once the player's profile (a new player's) is there.
            string screen = HostRun.Run(Guest, "frames 120", "click " + Hall + "Friend", "click " + Scene + "FriendScene/BG/back", "frames 60", "show",
                "click SceneManager/UI/Windows/High/UIMessageBox/Bg/Double_Btn/Confirm_Btn", "show",
                "click " + Scene + "GuideScene/Bg/Skip", "frames 60", "show");
            string[] shows = screen.Split("AppRoot");

            Assert.Contains("Info_Text [您是否需要进行简单的围棋规则学习?]", shows[1]);
            Assert.Contains("      GuideScene", shows[2]);
            Assert.Contains("      MainScene", shows[3]);
            Assert.DoesNotContain("UIMessageBox", shows[3]);
        }

        [Fact]
        public void SettingsToggleMusicAndChangeAccountGoesBackToLogin()
        {
            string screen = HostRun.Run(Guest, "frames 120", "click " + Hall + "Set", "show",
                "click " + Settings + "MuicSprite/MuicButton", "show",
                "click " + Settings + "ChangeUserWXButton", "click SceneManager/UI/Windows/High/UserExitPanel/Bg/ConfirmButton", "frames 60", "show");
            string[] shows = screen.Split("AppRoot");

            Assert.Contains("MuicButton [guan]", shows[1]);
            Assert.Contains("MuicButton [kai]", shows[2]);
            Assert.Contains("      LoginScene", shows[3]);
            Assert.DoesNotContain("MainScene", shows[3]);
        }
    }
}
