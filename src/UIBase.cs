/*
 * Base class for MonoBehaviour windows that UIManager manages through IUIBase. It ties visibility
 * to the GameObject's active flag, provides path-based lookup of child components, and tracks the
 * event callbacks a window registers so they can be removed when it hides. RegisterEvent
 * subscribes on EventManager and records the pair in dicEvents. OnHide deactivates the object and
 * unsubscribes everything recorded, and OnDelete reaches OnHide for a visible window.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class UIBase : MonoBehaviour, IUIBase
{
    public abstract string UIName { get; }

    public abstract void OnEscapeKeyBack();

    /// <summary>
    /// Per-type cache of GetComponentsInChildren results, keyed by the type's full name.
    /// </summary>
    private Dictionary<string, Component[]> dicComponents = new Dictionary<string, Component[]>();


    /// <summary>
    /// Add事件的列表
    /// </summary>
    private Dictionary<string, List<CallBack>> dicEvents = new Dictionary<string, List<CallBack>>();

 
    public virtual void OnInit()
    {
       

    }

    public virtual void OnReset()
    {


    }

    public virtual bool IsShow
    {
        get
        {
            return gameObject.activeSelf;
        }
    }

   
    public virtual void OnShow()
    {
        gameObject.SetActive(true);
    }

    public virtual void OnHide()
    {
        gameObject.SetActive(false);
        // Callbacks stay listed in dicEvents after this, but EventManager no longer calls them
        // until they are registered again.
        UnRegister();
    }

    public virtual void OnDelete()
    {
        if (IsShow)
            OnHide();

    }

    public virtual void OnNetMessage()
    {
        
    }

    public GameObject FindGameObject(string name)
    {
        Transform tran = Find<Transform>(name);
        if (tran != null)
            return tran.gameObject;
        return null;
    }
    /// <summary>
    /// 从Transform中查找
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="name"></param>
    /// <returns></returns>
    public T Find<T>(string name) where T : Component
    {
        string type = typeof(T).ToString();
        T[] coms;
        if (dicComponents.ContainsKey(type))
        {
            coms = (T[])dicComponents[type];
        }
        else
        {
            // Includes inactive children. The array is captured on the first lookup for a type, so
            // children added later are not found through Find.
            coms = transform.GetComponentsInChildren<T>(true);
            dicComponents.Add(typeof(T).ToString(), coms);
        }
        for (int i = 0; i < coms.Length; i++)
        {
            if (IsExit(name, coms[i].transform))
            {
                // The first match in hierarchy order wins, so when several children share a path
                // suffix the earliest one is returned.
                return coms[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 查找componets
    /// </summary>
    /// <param name="Path"></param>
    /// <returns></returns>
    private bool IsExit(string Path, Transform t)
    {
        // Matches the path from its end upward: the last segment must be t's name, the segment
        // before it t's parent's name, and so on. Example: "Panel/Close" matches a transform named
        // Close whose parent is Panel, whatever lies above Panel.
        string[] paths = Path.Split('/');
        for (int i = 0; i < paths.Length; i++)
        {
            if (t.name == paths[paths.Length - 1 - i])
            {
                t = t.parent;
                if (i == paths.Length - 1)
                {
                    return true;
                }
                else
                {
                    continue;
                }
            }
            else
            {
                return false;
            }
        }
        return false;
    }
    /// <summary>
    /// 添加监听
    /// </summary>
    /// <param name="eventkey"></param>
    /// <param name="callback"></param>
    public void RegisterEvent(WEventType eventkey, CallBack callback)
    {
        RegisterEvent(eventkey.ToString(), callback);
    }
    /// <summary>
    /// 添加监听
    /// </summary>
    /// <param name="eventkey"></param>
    /// <param name="callback"></param>
	public void RegisterEvent(string eventkey,CallBack callback)
    {
        SingletonBase<EventManager>.instance.Register(eventkey, callback);
        if (dicEvents.ContainsKey(eventkey))
        {
            List<CallBack> callbacklist = dicEvents[eventkey];
            if (!callbacklist.Contains(callback))
            {
                callbacklist.Add(callback);
            }
        }
        else
        {
            List<CallBack> callbacklist = new List<CallBack>();
            callbacklist.Add(callback);
            dicEvents.Add(eventkey, callbacklist);
        }
    }

    public void NetRequest<T>(sellalia.MsgTypeID msgRequestID, sellalia.MsgTypeID msgResponseID, T logicalPackage, CallBack callback)
    {
        // The response callback is registered under the response message id's name, so OnHide also
        // drops it.
        RegisterEvent(msgResponseID.ToString(), callback);
        SingletonBase<NetRRManager>.instance.Request<T>(msgRequestID, msgResponseID, logicalPackage, callback, true);
    }



    void UnRegister()
    {
        foreach (var key in dicEvents.Keys)
        {
            for (int i = 0; i < dicEvents[key].Count; i++)
            {
                SingletonBase<EventManager>.instance.UnRegister(key, dicEvents[key][i]);
            }
        }
    }
}
