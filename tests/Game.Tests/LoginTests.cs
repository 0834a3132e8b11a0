/*
 * Drives the host through its login screen with scripted commands and checks the text tree that
 * each "show" dumps. PcLogin builds the shared sequence: type the account and password into the
 * login fields, click Login, wait 120 frames, then dump the screen. HostRun.Run starts on a fresh
 * data folder, while RunIn reuses a given one, so runs on one folder share what earlier runs left,
 * such as a password or a changed name.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Logging in from the login screen, as a user does through the host: the hall scene opens and
    /// shows the signed-in account, or the login screen shows the code's failure message (the guest
    /// login: HallTests).
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Scene paths are slash-separated node names that the commands address.
        /// </summary>
        const string Login = "SceneManager/ChildScene/NowScene/LoginScene/";
        const string Editor = Login + "Editor_Login/";

        static string[] PcLogin(string account, string password)
        {
            return new[]
            {
                "type " + Editor + "Username/Input " + account,
                "type " + Editor + "Password/Input " + password,
                "click " + Editor + "Login",
                "frames 120",
                "show",
            };
        }

        [Fact]
        public void PcAccountLoginReachesTheHall()
        {
            string screen = HostRun.Run(PcLogin("alice", "secret"));

            // Six spaces of indent put MainScene at the scene level under NowScene, so a deeper
            // node with a similar name does not match.
            Assert.Contains("      MainScene", screen);
            Assert.Contains("lbl_username [alice]", screen);
        }

        [Fact]
        public void DirtyNameIsChangedAtLogin()
        {
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(dir);
            // Listing dirty1 here makes that account's name count as one to change at login, which
            // opens the rename panel.
            File.WriteAllText(Path.Combine(dir, "web-dirty-names.txt"), "dirty1\n");
            const string Panel = "SceneManager/UI/Windows/High/ChangeUserName/Ground/";
            string[] rename = { "type " + Panel + "NickName/nickNameBG/LabelNickNameInput Fresh9", "click " + Panel + "ButtonConfirm", "frames 60",
                "click SceneManager/ChildScene/NowScene/MainScene/Bg/Main/FnPanel/Panel/info/Info_Sprite/playermask/player", "show" };

            string screen = HostRun.RunIn(dir, PcLogin("dirty1", "pw").Concat(rename).ToArray());

            Assert.Contains("ChangeUserName", screen);
            Assert.Contains("lbl_username [Fresh9]", screen);
            Assert.Contains("Name [Fresh9]", screen);
            string again = HostRun.RunIn(dir, PcLogin("dirty1", "pw"));
            Assert.Contains("lbl_username [Fresh9]", again);
            Assert.DoesNotContain("ChangeUserName", again);
        }

        [Fact]
        public void WrongPasswordStaysOnTheLoginScreen()
        {
            string dir = HostRun.NewDataDir();
            // The first login on the fresh folder succeeds and binds bob to this password for the
            // later run on the same folder.
            Assert.Contains("lbl_username [bob]", HostRun.RunIn(dir, PcLogin("bob", "first")));

            string screen = HostRun.RunIn(dir, PcLogin("bob", "second"));

            Assert.Contains("      LoginScene", screen);
            Assert.DoesNotContain("MainScene", screen);
            Assert.Contains("Info_Text [授权失败，请重新登录。]", screen);
        }
    }
}
