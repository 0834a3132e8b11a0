/*
 * Startup command run once when the app context launches. It creates the SDK, optional network and
 * voice service objects under the context view, hands the context dispatcher to their static
 * hooks, prepares the chat and red-packet managers, then loads RootScene.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;

public class StartAppCommand : EventCommand
{
	[Inject(ContextKeys.CONTEXT_VIEW)]
	public GameObject contextView { get; set; }
	
	public override void Execute ()
	{
		InitTSDK();

		if (SingletonBase<AppData>.instance.IsUsingPCServer) {
			InitNetworkManager();
		}

		InitGCloudVoice();
		
		// Chat(broadcast) message
		SingletonBase<BroadChatManager>.instance.InitEmotionDatabase();

		// red packet sfx
		SingletonBase<RedpacketSFXManager>.instance.RegisterNetMessageCallback();

		// Runs last so every service exists before the scene changes; the service objects sit
		// under the context view, which AppRoot keeps across loads.
		Application.LoadLevel("RootScene");
	}

	void InitTSDK()
	{
		var go = new GameObject();
		go.name = "TSDK";
		go.transform.parent = contextView.transform;
		go.AddComponent<TSDKService>();
		TSDKService.dispatcher = dispatcher;
	}
	
    void InitNetworkManager()
    {
		var go = new GameObject();
		go.name = "NetworkManager";
		go.transform.parent = contextView.transform;
		go.AddComponent<NetworkManager>();
		MiscNetEvents.dispatcher = dispatcher;
		BetNetEvents.dispatcher = dispatcher;
		RelationChainNetEvents.dispatcher = dispatcher;
	}
	
	void InitGCloudVoice()
	{
		var go = new GameObject();
		go.name = "GCloudVoice";
		go.transform.parent = contextView.transform;
		go.AddComponent<GCloudVoiceView>();
	}
}
