/*
 * Keeps a single dialog at a time. onCreate removes any existing dialog object, instantiates the
 * prefab under a cached UI parent, attaches a component found by class name, and stores the
 * callback. The handlers positive, negative, close and timeOut each destroy the dialog first, then
 * report their EventType to the callback.
 */
using UnityEngine;

public class Dialog : MonoBehaviour
{
    public struct DialogContent
    {
        public string title;
        public string message;
        public onEventDele eventDele;
        public DialogStyle style;
        public int depth;
    }
    public enum DialogStyle
    {
        OK = 0,
        OKCANCEL = 1,
        TIP = 2,
        RINH = 3,
        BOXRING = 4,

    }
    public enum EventType
    {
        OK = 0,
        CANCEL = 1,
        CLOSE = 2,
        TIMEOUT = 3,
    }
    public delegate void onEventDele(EventType result);
    public onEventDele mCallback;
    public static Dialog instance;
    public GameObject dialogHandle;
    /// <summary>
    /// Looked up once by scene path and cached across calls; it stays null if that path does not
    /// exist.
    /// </summary>
    static GameObject High;
    public int mDepth = 10;
 
    public static Dialog onCreate(string prefabPath, onEventDele callBack, string className)
	{

        if ((instance != null && instance.dialogHandle != null))
        {
            GameObject.DestroyImmediate(instance.dialogHandle);
        }

        GameObject o = (GameObject)AssetManger.instance.LoadSelectPrefab<GameObject>(prefabPath);
        if(null == High)
            High = GameObject.Find("SceneManager/UI/Windows/High");

        GameObject go = NGUITools.AddChild(High, o);
        go.name = o.name;
        go.layer = LayerMask.NameToLayer("UI");
        // className must resolve to a Dialog subclass, or the cast fails.
        instance = (Dialog)go.AddComponent(System.Type.GetType(className));
        instance.mCallback = callBack;
        instance.dialogHandle = go;
        return instance;
	}
    public void positive(GameObject button)
	{
        // destroy clears the static instance before the callback runs, so a callback that opens a
        // new dialog does not have it torn down.
        destroy();

        if(mCallback != null)
            mCallback(EventType.OK);
	}
    public void negative(GameObject button)
	{
        destroy();

        if(mCallback != null)
            mCallback(EventType.CANCEL);
	}
    public void close()
    {
        destroy();
        if (mCallback != null)
            mCallback(EventType.CLOSE);
    }
    public void timeOut()
    {
        destroy();
        if (mCallback != null)
            mCallback(EventType.TIMEOUT);
    }
    public static void destroy()
    {
        if (instance != null)
        {
            // Destroy is deferred to the end of the frame, unlike the DestroyImmediate in
            // onCreate.
            GameObject.Destroy(instance.dialogHandle);
            instance = null;
           
        }

    }

 
     
    
}
