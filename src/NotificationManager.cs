/*
 * Keeps a stack of pop-up notifications built from prefabs under NotificationPrefabs/, with the
 * topmost at index 0 of notificationList. Add either reuses a hidden instance from cacheList or
 * loads a new prefab, then pushes it and calls OnReset and OnShow. Remove hides an entry and
 * either caches it or deletes it and releases its resource. Clear tears down both lists, and
 * CanJumpScene reports whether the Bomb layer holds any child. Instance is set in Awake, so
 * callers depend on that having run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class NotificationManager : MonoBehaviour
{
    public enum DialogLevel
    {
        Scene   = -1,
        Normal  = 0,
        High    = 1,
        Alert   = 2,
        Bomb    = 3,
        ShareUI =4,
    }
    
    public enum NotificationPriority
    {
        VersionPromptView = 0,
        Register = 1,
        ChangeUserName = 2,
        LogoutBox = 3,
        ClientExeBox = 4,
        RealNameAuth = 5,
        ConfirmSelect = 6,
        UserExitPanel = 7,
        FriendInviteListBox = 8,
		BetResult = 9,
		GuessTip = 10,
		OnlyOneBox = 11,
		UIMessageBox = 12,
		OnlineFriendsBox = 13,
        nCombatMatching = 14,
        SharePicBG = 15,
        RedPacketAnimation = 16,
    }

    /// <summary>
    /// Keys must match exactly: "register" is lower-case, and "RedPacketAnimationPanel" maps to
    /// RedPacketAnimation.
    /// </summary>
    private Dictionary<string, NotificationPriority> TypePriorityMap = new Dictionary<string, NotificationPriority>
    {
        {"register",NotificationPriority.Register},
        {"ChangeUserName",NotificationPriority.ChangeUserName},
        {"ClientExeBox",NotificationPriority.ClientExeBox},
        {"RealNameAuth",NotificationPriority.RealNameAuth},
        {"ConfirmSelect",NotificationPriority.ConfirmSelect},
        {"UserExitPanel",NotificationPriority.UserExitPanel},
        {"VersionPromptView",NotificationPriority.VersionPromptView},
        {"LogoutBox",NotificationPriority.LogoutBox},
        {"FriendInviteListBox", NotificationPriority.FriendInviteListBox},
        {"BetResult", NotificationPriority.BetResult},
        {"GuessTip", NotificationPriority.GuessTip},
        {"OnlyOneBox",NotificationPriority.OnlyOneBox},
        {"UIMessageBox",NotificationPriority.UIMessageBox},
        {"OnlineFriendsBox",NotificationPriority.OnlineFriendsBox},
        {"nCombatMatching",NotificationPriority.nCombatMatching},
        {"SharePicBG",NotificationPriority.SharePicBG},
        {"RedPacketAnimationPanel",NotificationPriority.RedPacketAnimation},
    };

    /// <summary>
    /// Prefix for every prefab path; load and both release calls join it with the notification
    /// name, so that name must also be the prefab's name.
    /// </summary>
    string NotificationPathRoot = "NotificationPrefabs/";

    public static NotificationManager Instance;
    private GameObject Bomb;
    private GameObject Alert;
    private GameObject High;
    private GameObject Normal;
    private GameObject Scene;
    private Transform ShareUI;
    private Transform ShareUIRoot;
    

    /// <summary>
    /// Shown notifications; index 0 is the newest and is what peek and CurrentNotification return.
    /// </summary>
    private List<INotificationBase> notificationList = new List<INotificationBase>();
    /// <summary>
    /// Hidden notifications kept alive for reuse; Add takes from here before loading a prefab, and
    /// Clear deletes them.
    /// </summary>
    private List<INotificationBase> cacheList = new List<INotificationBase>();

    private void Awake()
    {
        Instance = this;
        // Layer roots are found by path under this object, so Windows/Scene, Normal, High, Alert
        // and Bomb must exist or the .gameObject access throws.
        Scene = transform.FindChild("Windows/Scene").gameObject;
        Normal = transform.FindChild("Windows/Normal").gameObject;
        High = transform.FindChild("Windows/High").gameObject;
        Alert = transform.FindChild("Windows/Alert").gameObject;
        Bomb = transform.FindChild("Windows/Bomb").gameObject;
        ShareUIRoot = transform.FindChild("ShareUI");
        // Parent used only for SharePicBG, as chosen in getTransformParent.
        ShareUI = transform.FindChild("ShareUI/shareUICamera/shareUICapture");
    }

    private Transform  getTransformParent(string type)
    {
        // Only SharePicBG goes under the share capture node; every other notification, whatever
        // its name, is parented to the High layer.
        switch(type)
        {
            case "SharePicBG":
                return ShareUI;
            default:
                return High.transform;
        }
    }


    public bool CanJumpScene()
    {
        // Any child under the Bomb layer blocks scene changes; SceneManager.CreatScene returns -2
        // in that case.
        if (Bomb.transform.childCount > 0)
        {
            return false;
        }
        return true;
    }

    public bool IsEmpty
    {
        get
        {
            return notificationList.Count == 0;
        }
    }

    public string CurrentNotificationName
    {
        get
        {
            // Empty string, not null, when nothing is shown.
            return CurrentNotification == null ? string.Empty : CurrentNotification.NotificationName;
        }
    }

    public INotificationBase CurrentNotification
    {
        get
        {
            if (notificationList.Count > 0)
            {
                INotificationBase ui = peek();
                return ui;
            }
            return null;
        }
    }

    void push(INotificationBase ui)
    {
        // Inserting at 0 keeps the newest on top, so find scans from newest to oldest.
        notificationList.Insert(0, ui);
    }

    INotificationBase peek()
    {
        if (notificationList.Count > 0)
        {
            INotificationBase ui = notificationList[0];
            return ui;
        }
        return null;
    }


    
 
    public void OnEscapeKeyUp()
    {
        // Forwards the key to the topmost notification only; this requires IsEmpty to be false, as
        // CurrentNotification is null otherwise.
        CurrentNotification.OnEscapeKeyBack();

    }

    //根据路径下的资源名，加载prefabs模板
    INotificationBase load(string key)
    {
        // The prefab is instantiated straight under the parent chosen by getTransformParent; a
        // null result means no prefab at that path, and Add then pushes nothing.
        GameObject go = ResourceManager.ResourceGo(NotificationPathRoot + key, getTransformParent(key));
        if (null == go)
        {
            Log.Error("NotificationManager Error: " + NotificationPathRoot + key + " not exits");
            return null;
        }
        // Renaming to the key makes the check below compare the component's NotificationName
        // against the requested name.
        go.name = key;
        // OnInit runs only when the component exists and its NotificationName equals the key; a
        // component with a different name is still returned, without OnInit.
        INotificationBase ui = go.GetInterface<INotificationBase>();
        if (ui == null)
        {
            Log.Error("NotificationManager Error: notification name is " + go.name + ", script must inherit interface INotificationBase");
        }
        else if (ui.NotificationName != go.name)
        {
            Log.Error("NotificationManager Error: notification name is " + go.name + ", not same with " + ui.NotificationName);
        }
        else
        {
            ui.OnInit();
        }
        return ui;	
    }


 


    /// <summary>
    /// Hides the first shown notification with this name and takes it off the list; with isDestroy
    /// it is deleted and its resource released, otherwise it moves to cacheList for Add to reuse.
    /// Returns false and changes nothing if the name is not shown, including when it is only
    /// cached.
    /// </summary>
    public bool Remove(string name, bool isDestroy = false)
    {
        bool ret = false;
        int index = -1;
        if (find(name, out index))
        {
            INotificationBase ui = null;
            ui = notificationList[index];
            ui.OnHide();
            notificationList.RemoveAt(index);
            if (isDestroy)
            {
                ui.OnDelete();
                ResourceManager.Remove(NotificationPathRoot + ui.NotificationName);
            }
            else
            {
                cacheList.Add(ui);
            }
            ret = true;
        }
        return ret;
    }

    private bool find(string key)
    {
        int index;
        return find(key, out index);
    }

    private bool find(string key, out int index)
    {
        index = -1;
        // Linear scan from the top, so with duplicate names the newest match wins; index stays -1
        // on a miss.
        for (int i = 0, max = notificationList.Count; i < max; ++i)
        {
            if (notificationList[i].NotificationName == key)
            {
                index = i;
                return true;
            }
        }
        return false;
    }

    private bool findInCache(string key, out int index)
    {
        index = -1;
        // Same scan over cacheList; Add takes the first cached instance with this name.
        for (int i = 0, max = cacheList.Count; i < max; ++i)
        {
            if (cacheList[i].NotificationName == key)
            {
                index = i;
                return true;
            }
        }
        return false;
    }

    public INotificationBase Add(string type)
    {
        // Removing first means re-adding a shown notification moves it to the top instead of
        // stacking a second copy: with [A, B], Add("B") caches B, finds it in the cache and pushes
        // it, giving [B, A].
        Remove(type, false);
        int index = -1;
        INotificationBase ui = null;
        if (findInCache(type, out index))
        { 
            ui = cacheList[index];
            cacheList.RemoveAt(index);
        }
        else
        {
            
            // load can return null; then nothing is pushed and null goes back to the caller.
            ui = load(type); 

        }

        if (ui != null)
        {
            push(ui);
            // OnReset runs on both reused and fresh instances, after OnInit for fresh ones, and
            // before OnShow.
            ui.OnReset();
            ui.OnShow();
        }
        return ui;
    }

    public void Clear()
    {
        // Shown entries are deleted and released first, then cached ones; OnHide is not called
        // here, and both lists end empty.
        for (int i = 0, max = notificationList.Count; i < max; ++i)
        {
            notificationList[i].OnDelete();
            ResourceManager.Remove(NotificationPathRoot + notificationList[i].NotificationName);
        }
        notificationList.Clear();

        for (int i = 0, max = cacheList.Count; i < max; ++i)
        {
            cacheList[i].OnDelete();
            ResourceManager.Remove(NotificationPathRoot + cacheList[i].NotificationName);
        }
        cacheList.Clear();
    }

}
