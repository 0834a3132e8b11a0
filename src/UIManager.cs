/*
 * Manages windows as a stack. uiList holds open windows with the top at index 0, and cacheList
 * holds closed windows kept for reuse. Open moves a window to the top, taking it from the open
 * stack, from the cache, or from a fresh load of the prefab under UIPrefabs/, then resets and
 * shows it. Back pops the top window into the cache and shows the new top. Escape and network
 * notifications go only to the top window, and Clear deletes every window and destroys its cached
 * instance through ResourceManager.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 视窗管理类,使用视窗栈管理功能
/// </summary>
public class UIManager : SingletonBase<UIManager>
{
    /// <summary>
    /// 实例化 ui 预设时依附的ui根文件夹
    /// </summary>
    private Transform uiRoot;

    private string UIPathRoot = "UIPrefabs/";

    /// <summary>
    /// 显示中的视窗栈
    /// </summary>
    private List<IUIBase> uiList = new List<IUIBase>();
    
    /// <summary>
    /// 不显示的视窗缓存栈
    /// </summary>
    private List<IUIBase> cacheList = new List<IUIBase>();

    private int currentIndex;

    /// <summary>
    /// 监听esc键是否弹起
    /// 目标ui需要实现 OnEscapeKeyBack方法
    /// </summary>
    public void OnEscapeKeyUp()
    {
        // Does nothing when no window is open.
        if (curOpenUI != null)
            curOpenUI.OnEscapeKeyBack();
    }

    public void OnNetMessage()
    {
        if (curOpenUI != null)
            curOpenUI.OnNetMessage();
    }

    public void Clear()
    {
        for (int i = 0, max = uiList.Count; i < max; i++)
        {
            uiList[i].OnDelete();
            // ResourceGo stored the instance under this path, so Remove destroys the window's
            // GameObject.
            ResourceManager.Remove(UIPathRoot + uiList[i].UIName);
        }
        uiList.Clear();
        for (int i = 0, max = cacheList.Count; i < max; i++)
        {
            cacheList[i].OnDelete();
            ResourceManager.Remove(UIPathRoot + cacheList[i].UIName);
        }
        cacheList.Clear();
    }
    /// <summary>
    /// 检查UI是否为空
    /// </summary>
    public bool IsEmpty
    {
        get { return uiList.Count == 0; }
    }

    /// <summary>
    /// 当前显示的UI名字
    /// </summary>
    public string CurrentUIName
    {
        get
        {
            return null == curOpenUI ? string.Empty : curOpenUI.UIName;
        }
    }
    /// <summary>
    /// 视窗栈中最近打开的视窗
    /// </summary>
    public IUIBase curOpenUI
    {
        get { return peek(); }
    }
    
    /// <summary>
    /// 获得 ui 的根结点
    /// </summary>
    public Transform UIRoot
    {
        get
        {
            if (uiRoot == null)
            {
                // Looked up once by this scene path and reused afterwards.
                uiRoot = GameObject.Find("SceneManager/UI/Windows/Normal").transform;
            }
            return uiRoot;
        }
    }

    #region Function of UI Show/Hide/Get
   
    /// <summary>
    /// 打开关闭当前打开视窗,并隐藏之前的视窗
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public IUIBase Open(string type)
    {
        return Open(type, UIDepth.Normal, false, true);
    }

    /// <summary>
    /// 打开新视窗,根据 isHidePrevious 参数判定是否隐藏之前视窗
    /// </summary>
    /// <param name="type"></param>
    /// <param name="isHidePrevious"></param>
    /// <returns></returns>
    public IUIBase Open(string type, bool isHidePrevious)
    {
        return Open(type, UIDepth.Normal, false, isHidePrevious);
    }

    private IUIBase Open(string type, UIDepth Depth, bool IsDestroyOnClose, bool isHidePrevious)
    {
        // With isHidePrevious false, as ExplainTipData uses it, the previous window stays visible
        // beneath the new one.
        if (isHidePrevious && curOpenUI != null)
            curOpenUI.OnHide();
            

        int index = -1;
        IUIBase ui = null;
        // An already open window is hidden and taken out of the stack so that push can put it back
        // on top instead of reporting a duplicate.
        if (findInShowing(type, out index))//找到已经打开过的游戏视窗,
 
        {
            ui = uiList[index];
            ui.OnHide();
            uiList.RemoveAt(index);//移除该视窗
        }
        else if (findInCache(type, out index))//找到缓存的游戏视窗
        {
            ui = cacheList[index];
            cacheList.RemoveAt(index);//将该视窗从缓存栈中移除
        }
        else
            ui = load(type);//否则动态加载新的游戏视窗
        if (ui != null)
        {
            push(ui);//记录打开的视窗
           
            // OnReset runs before OnShow on every open, whether the window is new, cached or
            // already open.
            ui.OnReset();
            ui.OnShow();
        }
        return ui;
    }
    /// <summary>
    /// 缓存所有视窗
    /// </summary>
    private void cacheAll()
    {
        // Hides every open window and moves all of them, in stack order, into the cache.
        for (int i = 0, max = uiList.Count; i < max; i++)
        {
            if (uiList[i].IsShow)
            {
                uiList[i].OnHide();
            }
            cacheList.Add(uiList[i]);
        }
        uiList.Clear();
    }
    /// <summary>
    /// 在缓存的视窗中寻找
    /// </summary>
    /// <param name="key"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    private bool findInCache(string key, out int index)
    {
        index = -1;
        for (int i = 0, max = cacheList.Count; i < max; i++)
        {
            if (cacheList[i].UIName == key)
            {
                index = i;
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 在显示的视窗中寻找
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    private bool findInShowing(string key)
    {
        int index;
        return findInShowing(key, out index);
    }
    /// <summary>
    /// 在当前显示的视窗栈中查找视窗
    /// </summary>
    /// <param name="key"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    private bool findInShowing(string key, out int index)
    {
        index = -1;
        for (int i = 0, max = uiList.Count; i < max; i++)
        {
            if (uiList[i].UIName == key)
            {
                index = i;
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 加载游戏对象上依附的视窗脚本
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    private IUIBase load(GameObject go)
    {
        // The window script's UIName must equal the object name, which load(string) sets to the
        // requested key. Only then does OnInit run; a mismatched script is still returned and
        // pushed, without OnInit.
        IUIBase ui = go.GetInterface<IUIBase>();
        if (ui == null)
        {
            Log.Error("UIManager Error: ui name is " + go.name + ", script must inherit interface IUIBase");
        }
        else if (ui.UIName != go.name)
        {
            Log.Error("UIManager Error: ui name is " + go.name + ", not same with " + ui.UIName);
        }
        else
            ui.OnInit();
        return ui;
    }
    /// <summary>
    /// 动态加载视窗,并添加到视窗栈中
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    private IUIBase load(string key)
    {
        // Example: the key ExplainTipPanel loads UIPrefabs/ExplainTipPanel and instantiates it
        // under UIRoot.
        GameObject uiObj = ResourceManager.ResourceGo(UIPathRoot + key, UIRoot);
        if (null == uiObj)
        {
            Log.Error("UIManager Error: " + UIPathRoot + key + " not exists");
            return null;
        }
        uiObj.name = key;
        return load(uiObj);
    }
    /// <summary>
    /// 添加视窗到视窗栈中
    /// </summary>
    /// <param name="ui"></param>
    private void push(IUIBase ui)
    {
        
        if (!findInShowing(ui.UIName))
        {
            // Index 0 is the top of the stack, so peek, pop and curOpenUI all read uiList[0].
            uiList.Insert(0,ui);
        }
        else
        {
            Log.Error("UIManager Error: " + ui.UIName + " has existed in uiList, can't duplicate add");
        }
    }
    /// <summary>
    /// 关闭一个视窗,从视窗堆栈中移除,并添加到视窗缓存堆栈中
    /// </summary>
    /// <returns></returns>
    private IUIBase pop()
    {
        IUIBase ui = null;
        if (uiList.Count > 0)
        {
            // Closed windows go to the cache rather than being destroyed, so reopening one skips
            // loading and OnInit.
            ui = uiList[0];
            ui.OnHide();
            uiList.RemoveAt(0);
            cacheList.Add(ui);
        }
        
        return ui;
    }
    /// <summary>
    /// 查看栈中处于栈顶的元素
    /// </summary>
    /// <returns></returns>
    private IUIBase peek()
    {
        return uiList.Count > 0 ? uiList[0] : null;
    }
    /// <summary>
    /// 返回前一个ui
    /// 通常配合手机自带按键(esc)使用
    /// </summary>
    public void Back()
    {
        pop();
        // Example: opening B over A hides A, and Back then hides B, caches it and shows A again.
        // With an empty stack, nothing is shown.
        if (peek() != null && !peek().IsShow)
            peek().OnShow();
    }
    #endregion
}
