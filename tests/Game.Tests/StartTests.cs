using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// The start: AppRoot makes AppContext, whose START runs StartAppCommand once; it makes the
    /// service objects and loads RootScene with the scene manager, the login scene and the global
    /// context.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartBuildsTheServicesAndTheRootScene()
        {
            TestStart.Start();

            GameObject appRoot = EngineHost.Find("AppRoot");
            Assert.Equal(3, appRoot.transform.childCount);
            Assert.NotNull(EngineHost.Find("AppRoot/TSDK").GetComponent<TSDKService>());
            Assert.NotNull(EngineHost.Find("AppRoot/NetworkManager").GetComponent<NetworkManager>());
            Assert.NotNull(EngineHost.Find("AppRoot/GCloudVoice").GetComponent<GCloudVoiceView>());

            Assert.Equal("RootScene", Application.loadedLevelName);
            Assert.NotNull(EngineHost.Find("SceneManager/ChildScene/NowScene/LoginScene").GetComponent<LoginView>());
            Assert.Equal("ScenePrefab/LoginScene", SceneManager.Instance.CurrentSceneName);
            Assert.NotNull(GlobalView.Instance);

            // The config file that the login downloads is read: the chat server is at the address
            // it names.
            GameUrlConfigManager.GetInstance().PCChatServerIP = string.Empty;
            SingletonBase<LoginManager>.instance.requestDownloadCommonInfo();
            EngineHost.Frames(2);
            Assert.Equal("127.0.0.1", GameUrlConfigManager.GetInstance().PCChatServerIP);
        }
    }
}
