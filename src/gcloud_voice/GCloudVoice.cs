/*
 * Lazily creates a single shared voice engine and, only on the first request, initializes the
 * Android voice plugin's singleton through Unity's Java bridge, passing it the app context and
 * current activity. Later calls return the cached engine.
 */
using UnityEngine;

namespace gcloud_voice
{
    class GCloudVoice
    {
        /// <summary>
        /// Holds the cached engine; it stays null until GetEngine first runs.
        /// </summary>
        private static IGCloudVoice instance;

        public GCloudVoice()
        {
        }

        public static IGCloudVoice GetEngine()
        {
            // Because the Java init sits inside this check, it runs only when the cache is empty.
            if (GCloudVoice.instance == null)
            {
                GCloudVoice.instance = new GCloudVoiceEngine();

                // Call java from c#
                Debug.Log("GCloudVoice_C# API: " + "Call java from c sharp before");
                // Gets Unity's current activity and its application context, which are both passed
                // to the plugin's init.
                AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject currentActivityObject = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
                AndroidJavaObject context = currentActivityObject.Call<AndroidJavaObject>("getApplicationContext");

                AndroidJavaClass pluginClass = new AndroidJavaClass("com.tencent.gcloud.voice.GCloudVoiceEngine");
                AndroidJavaObject pluginInstance = pluginClass.CallStatic<AndroidJavaObject>("getInstance");
                pluginInstance.Call<int>("init", new object[] { context, currentActivityObject });
                Debug.Log("GCloudVoice_C# API: " + "Call java from c sharp after");
            }

            return GCloudVoice.instance;
        }
    }
}
