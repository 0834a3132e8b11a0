using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The hall's web pages, the Jueyi task panel, and the notices that the game server sends on
    /// its own (kick-out, ban, update), as a user meets them.
    /// </summary>
    public class MiscTests
    {
        const string Guest = "click SceneManager/ChildScene/NowScene/LoginScene/sprBG/bottomBG/bn_ios/Bn_guest";
        const string Hall = "SceneManager/ChildScene/NowScene/MainScene/Bg/Main/FnPanel/";
        const string Jueyi = "SceneManager/UI/Windows/Normal/JueyiRenwuPanel/";

        // J22: a QQ player in a 19-line game opens the share chooser and shares to QQ: the chooser
        // closes and the QQ app (stand-in) is handed the share.
        [Fact]
        public void GameShareToQQReachesTheQQApp()
        {
            const string S = "SceneManager/ChildScene/NowScene/", G = "SceneManager/UI/Windows/Normal/SelectGrade/Bg/", Share = S + "RoomScene/plBg/top/share/";
            string dir = HostRun.NewDataDir();
            string screen = HostRun.RunIn(dir, "click " + S + "LoginScene/sprBG/bottomBG/bn_ios/Bn_QQ", "frames 120",
                "click " + S + "MainScene/Bg/Main/room_truth/room_Sprite/DuiJv", "frames 30", "click " + G + "Grades/10", "click " + G + "Confirm", "frames 60",
                "click " + S + "MainScene/Bg/Main/room_truth/room_Sprite/DuiJv", "frames 30", "click " + S + "DanRemouldScene/BG/Combat19_30", "frames 200",
                "click " + Share + "h5Share", "frames 30", "click " + Share + "SharePlatform/Bg/shareQQ", "frames 60", "show");

            Assert.Contains("h5Share", screen);
            Assert.DoesNotContain("SharePlatform", screen);
            Assert.Equal("QQ QSession\n", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "apollo-shares.txt")));
        }

        [Fact]
        public void ActivityCentreOpensThePlayersPageInTheWebView()
        {
            string screen = HostRun.Run(Guest, "frames 120", "click " + Hall + "HuoDong", "frames 300", "show");

            // The page loads from the web stand-in: no "load failed" box.
            Assert.Contains("[web page http://127.0.0.1:", screen);
            Assert.Contains("uin=100000001]", screen);
            Assert.DoesNotContain("加载失败", screen);
        }

        // The transit server answers on its own thread: the frames give it time (they don't sleep).
        [Fact]
        public void JueyiPanelExchangesPointsAndListsTheReviewBought()
        {
            string screen = HostRun.Run(Guest, "frames 120", "click " + Hall + "JueyiRenwu", "frames 300",
                "click " + Jueyi + "exchange/exchange", "frames 300", "click " + Jueyi + "details", "frames 300", "show");

            // The first visit's 5 points buy one review; the history lists it with its expiry.
            Assert.Contains("成为邀请人", screen);
            Assert.Contains("jueyinum [已有绝艺复盘次数：1次]", screen);
            Assert.Contains("fupanNum [已拥有复盘次数：1次]", screen);
            Assert.Contains("Label [复盘次数x1   " + DateTime.Now.AddDays(7).Year, screen);
        }

        [Fact]
        public void JueyiExchangeWithTooFewPointsIsRefused()
        {
            string screen = HostRun.Run(Guest, "frames 120", "click " + Hall + "JueyiRenwu", "frames 300",
                "click " + Jueyi + "exchange/exchange", "frames 300", "click " + Jueyi + "exchange/exchange", "frames 300", "show");

            Assert.Contains("Info_Text [积分不足]", screen);
            Assert.Contains("jueyinum [已有绝艺复盘次数：1次]", screen);
        }

        [Fact]
        public void ServerNoticesShowTheirMessageAndKickOutGoesBackToLogin()
        {
            TestStart.Start();
            Click("SceneManager/ChildScene/NowScene/LoginScene/sprBG/bottomBG/bn_ios/Bn_guest");
            EngineHost.Frames(120);
            Assert.NotNull(EngineHost.Find("SceneManager/ChildScene/NowScene/MainScene"));

            string screen;
            Tsdk.TsdkNotices.ExceptionAccount();
            EngineHost.Frames(10);
            Assert.Contains("异账号，是否切换账号？", EngineHost.Describe());

            Tsdk.TsdkNotices.Punish(new DateTime(2030, 1, 2, 3, 4, 0));
            EngineHost.Frames(10);
            Assert.Contains("由于违规操作，账号被封停。解封时间：2030年01月02日03点04分", EngineHost.Describe());

            // 3: an update that must be made (no cancel button).
            Tsdk.TsdkNotices.UpdateNeeded(3, "请更新到新版本", "http://127.0.0.1/update");
            EngineHost.Frames(10);
            screen = EngineHost.Describe();
            Assert.Contains("Info_Text [请更新到新版本]", screen);
            Assert.DoesNotContain("Cancel_Btn", screen.Substring(screen.IndexOf("VersionPromptView")));

            Tsdk.TsdkNotices.KickOut("您的账号在另一台设备登录");
            EngineHost.Frames(10);
            screen = EngineHost.Describe();
            Assert.Contains("您的账号在另一台设备登录", screen);
            Click("SceneManager/UI/Windows/High/UIMessageBox/Bg/Confirm_Btn");
            EngineHost.Frames(30);
            Assert.NotNull(EngineHost.Find("SceneManager/ChildScene/NowScene/LoginScene"));
            Assert.Null(EngineHost.Find("SceneManager/ChildScene/NowScene/MainScene"));
        }

        static void Click(string path)
        {
            GameObject target = EngineHost.Find(path);
            UICamera.selectedObject = target;
            target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            EngineHost.Frames(5);
        }
    }
}
