/*
 * Root view that boots the app: Awake stores itself in Instance, enables Android input, creates
 * AppContext, keeps its object across scene loads, caps the frame rate at 30 and keeps the screen
 * awake.
 */
using UnityEngine;

public class AppRoot : strange.extensions.context.impl.ContextView
{
	public AppRoot():base()
	{
	}	
		
	public static AppRoot Instance;	
	
	void Awake()
	{
		Instance = this;
		//android enable input
		var plugin = new AndroidJavaClass("com.tencent.tmgp.ttwq.HLMJMainActivity");
		if(null != plugin)
		{
			Debug.Log("android EnableInp211ut start");
			plugin.CallStatic("EnableInput",true);
			plugin.Dispose();
		}
		Debug.Log("android EnableInput end");

		context = new AppContext(this);
		
		// dontDesotry
		DontDestroyOnLoad(gameObject);

		// fps
		Application.targetFrameRate = 30;

		//do not sleep
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
	}
}
