using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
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
        }

        [Fact]
        public void OnlyBridgedKeysReachTheOtherContexts()
        {
            TestStart.Start();
            MVCSContext global = EngineHost.Find("GlobalRoot").GetComponent<GlobalRoot>().context;
            object heard = null;
            EventCallback listener = e => heard = e.data;
            global.dispatcher.UpdateListener(true, TSDKMessageEvnet.OnTSDKOpenChest, listener);
            global.dispatcher.UpdateListener(true, TSDKMessageEvnet.OnTSDKEndGame, listener);

            // TSDKService's dispatcher is AppContext's: the bridge relays OnTSDKOpenChest only.
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKEndGame, "not bridged");
            Assert.Null(heard);
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKOpenChest, "bridged");
            Assert.Equal("bridged", heard);

            global.dispatcher.UpdateListener(false, TSDKMessageEvnet.OnTSDKOpenChest, listener);
            global.dispatcher.UpdateListener(false, TSDKMessageEvnet.OnTSDKEndGame, listener);
        }
    }
}
