using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Playing against the AI and the photo board screen, as a user does through the host.
    /// </summary>
    public class AiStudyTests
    {
        const string Scene = "SceneManager/ChildScene/NowScene/";
        const string Guest = "click " + Scene + "LoginScene/sprBG/bottomBG/bn_ios/Bn_guest";
        const string Point = "ShareBoard/Board/Colliders/";
        const string Confirm = "SceneManager/UI/Windows/High/UIMessageBox/Bg/Double_Btn/Confirm_Btn";

        [Fact]
        public void AiGameFromTheHallAnswersEachMoveAndTakesTheResignation()
        {
            // The hall's AI tab, easy level: 19 lines, the player black with 9 handicap stones, so
            // the AI (white) opens; the player's stone (second tap confirms) and pass are answered;
            // after the result the player leaves.
            string[] screens = HostRun.Run(Guest, "frames 120", "click " + Scene + "MainScene/Bg/select/QuickAndSlowrenji/Bg/1", "frames 200",
                "click " + Point + "10-10Colloder", "frames 10", "click " + Point + "10-10Colloder", "frames 150", "show",
                "click " + Scene + "RoomScene/Panel/bnMore", "click " + Scene + "RoomScene/Panel_more/Bg_Sprite/bnStopOne", "frames 10",
                "click " + Confirm, "frames 150", "show",
                "click " + Scene + "RoomScene/Panel/btn_giveUp_bg/btn_giveup", "frames 10", "click " + Confirm, "frames 200", "show",
                "click " + Scene + "RoomScene/CombatResult/LeaveButton", "frames 60", "show", "back", "frames 60", "show").Split("AppRoot\n");
            string screen = screens[1];

            Assert.Contains("Title [人机对弈]", screen);
            Assert.Contains("lbName_white [围棋精灵]", screen);
            Assert.Contains("Piece15-15 [black]", screen);
            Assert.Contains("Piece10-10 [black]", screen);
            Assert.Equal(2, Regex.Matches(screen, @"Piece\d+-\d+ \[white\]").Count);
            // The player's pass (more, pass, confirm) is answered by the AI's next stone.
            Assert.Equal(3, Regex.Matches(screens[2], @"Piece\d+-\d+ \[white\]").Count);
            Assert.Contains("BandWLabel [[b]白 中 盘 胜[-]]", screens[3]);
            // Leaving sits the player down again to wait on the matching panel, the board put away.
            Assert.Contains("nCombatMatching", screens[4]);
            Assert.DoesNotContain("Piece10-10", screens[4]);
            // The phone's back key leaves the matching panel for the match screen.
            Assert.Contains("      DanRemouldScene", screens[5]);
        }

        [Fact]
        public void AiGameCountShowsTheResultAndAgreeingEndsTheGame()
        {
            // Ten black stones against the AI's two: black leads by 8, as the 9-stone game has no komi;
            // the count's box shows it over the judged board, and agreeing ends the game by that margin.
            string[] screens = HostRun.Run(Guest, "frames 120", "click " + Scene + "MainScene/Bg/select/QuickAndSlowrenji/Bg/1", "frames 200",
                "click " + Point + "10-10Colloder", "frames 10", "click " + Point + "10-10Colloder", "frames 150",
                "click " + Scene + "RoomScene/Panel/btn_requestCounter_bg/RequestCounter", "frames 60", "show",
                "click " + Scene + "RoomScene/UICounterBox/Bg/AgainBtn", "frames 200", "show").Split("AppRoot\n");

            Assert.Contains("Info_Text [点目结果：黑胜 8目]", screens[1]);
            Assert.Contains("Trend10-10 [trendblack]", screens[1]);
            Assert.Contains("BandWLabel [[b]黑 胜  8 目[-]]", screens[2]);
        }

        [Fact]
        public void AiGameCountRefusedPlaysOnAndCanCountAgain()
        {
            // Refusing the count's result plays on; after the next move the count button works again.
            string[] screens = HostRun.Run(Guest, "frames 120", "click " + Scene + "MainScene/Bg/select/QuickAndSlowrenji/Bg/1", "frames 200",
                "click " + Point + "10-10Colloder", "frames 10", "click " + Point + "10-10Colloder", "frames 150",
                "click " + Scene + "RoomScene/Panel/btn_requestCounter_bg/RequestCounter", "frames 60",
                "click " + Scene + "RoomScene/UICounterBox/Bg/NoagainBtn", "frames 100",
                "click " + Point + "4-4Colloder", "frames 10", "click " + Point + "4-4Colloder", "frames 150", "show",
                "click " + Scene + "RoomScene/Panel/btn_requestCounter_bg/RequestCounter", "frames 60", "show").Split("AppRoot\n");

            Assert.Contains("Piece4-4 [black]", screens[1]);
            Assert.Contains("RequestCounter [menushendian]", screens[1]);
            Assert.Contains("Info_Text [点目结果：", screens[2]);
        }

        [Fact]
        public void PhotoFromTheGalleryOrTheCameraOpensAnEmptyBoardToSetUp()
        {
            // The photo of a part of a board (局部题目, chosen in the kind list) comes from the phone's
            // gallery, and the board beside it is an empty 19-line board on which the player sets the
            // position; a shot with the camera (which films a blank picture here) opens a new empty board.
            string dir = HostRun.NewDataDir();
            Directory.CreateDirectory(Path.Combine(dir, "Gallery"));
            File.WriteAllBytes(Path.Combine(dir, "Gallery", "board.jpg"), new byte[] { 0xff, 0xd8, 0xff, 0xd9 });
            string photo = Scene + "PhotoRecognitionScene/";

            string[] screens = HostRun.RunIn(dir, Guest, "frames 120", "click " + Scene + "MainScene/Bg/Main/FnPanel/PaizhaoShuzi", "frames 30",
                "click " + photo + "Bg/PopupList", "click " + photo + "Bg/PopupList/itemListRoot/局部题目",
                "click " + photo + "Bg/camera", "frames 10", "click " + photo + "TakePhoto/viewRoot/gallery", "frames 30", "show",
                "click " + Point + "3-3Colloder", "click " + Point + "15-15Colloder", "show",
                "click " + photo + "Bg/camera", "frames 10", "click " + photo + "TakePhoto/viewRoot/capture", "frames 30", "show").Split("AppRoot\n");

            Assert.Contains("SelectedLabel [局部题目]", screens[1]);
            Assert.Contains("  Board [wood19]\n    Pieces\n    Colliders\n      0-0Colloder", screens[1]);
            Assert.Contains("18-18Colloder", screens[1]);
            Assert.Contains("Pieces\n      Piece3-3 [black]\n      Piece15-15 [white]\n    Colliders", screens[2]);
            Assert.Contains("  Board [wood19]\n    Pieces\n    Colliders\n      0-0Colloder", screens[3]);
            Assert.DoesNotContain("TakePhoto", screens[3]);
            Assert.True(File.Exists(Path.Combine(dir, "photo_recognition.jpg")));
            // The kind list's prompt, closed by opening the list, does not show on reopening.
            string again = HostRun.RunIn(dir, Guest, "frames 120", "click " + Scene + "MainScene/Bg/Main/FnPanel/PaizhaoShuzi", "frames 30", "show");
            Assert.Contains("PopupList", again);
            Assert.DoesNotContain("popupPrompt", again);
        }
    }
}
