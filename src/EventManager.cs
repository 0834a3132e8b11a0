/*
 * Keeps a global publish-subscribe table that maps event names to lists of CallBack delegates.
 * Register appends a callback under a key, Send calls every non-null callback under that key with
 * the same argument array, and UnRegister removes one callback. The WEventType overloads turn the
 * enum value into its name and forward to the string versions, so an enum event and a string with
 * the same text share one list.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventManager : SingletonBase<EventManager>
{
    /// <summary>
    /// The key is the event name. List order is registration order, which is the order in which
    /// Send calls the callbacks.
    /// </summary>
    private Dictionary<string, List<CallBack>> m_DicEvntData = new Dictionary<string, List<CallBack>>();
    private Dictionary<object, Dictionary<string, List<CallBack>>> m_DicRegisters = new Dictionary<object, Dictionary<string, List<CallBack>>>();
    public override void Init()
    {
       
    }

    void UserChangeName(object[] data)
    {
        
    }


    /// <summary>
    /// 判断是否存在key
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public bool EventContainKey(string key)
    {
        // Stays true after every callback for the key has been unregistered, because UnRegister
        // removes list entries but never the key itself.
        return m_DicEvntData.ContainsKey(key);
    }

    /// <summary>
    /// 出发类型
    /// </summary>
    /// <param name="eventkey">事件类型</param>
    /// <param name="data">参数</param>
    public void Send(WEventType eventkey, params object[] data)
    {
        Send(eventkey.ToString(), data);
    }
    /// <summary>
    /// 注册的监听返回函数类型
    /// </summary>
    /// <param name="eventkey">事件类型</param>
    /// <param name="data">参数</param>
    public void Send(string eventkey, params object[] data)
    {
        if (m_DicEvntData.ContainsKey(eventkey))
        {
            List<CallBack> m_DicList = m_DicEvntData[eventkey];
            // Callbacks run synchronously, in list order, before Send returns. A key that nobody
            // registered is ignored.
            for (int i = 0; i < m_DicList.Count; i++)
            {
                if (m_DicList[i] != null)
                {
                    m_DicList[i](data);
                }
            }
        }
    }
    /// <summary>
    /// 注册的监听返回函数类型
    /// </summary>
    /// <param name="eventkey">事件类型</param>
    /// <param name="callback">返回的回调事件</param>
    /// <param name="register">注册的主类</param>
    public void Register(WEventType eventkey, CallBack callback, object register = null)
    {
        Register(eventkey.ToString(), callback, register);
    }

    /// <summary>
    /// 注册的监听返回函数类型
    /// </summary>
    /// <param name="eventkey">事件类型</param>
    /// <param name="callback">返回的回调事件</param>
    /// <param name="register">注册的主类</param>
    public void Register(string eventkey, CallBack callback, object register = null)
    {
        RalmevelLog.ShowLog("Event Register" + eventkey);
        if (m_DicEvntData.ContainsKey(eventkey))
        {
            List<CallBack> callbacklist = m_DicEvntData[eventkey];
            // Delegate equality turns a second registration of the same method on the same target
            // into a no-op, so one Send calls it only once.
            if (!callbacklist.Contains(callback))
            {
                callbacklist.Add(callback);
            }
        }
        else
        {
            List<CallBack> callbacklist = new List<CallBack>();
            callbacklist.Add(callback);
            m_DicEvntData.Add(eventkey, callbacklist);
        }
    }

    public void UnRegister(WEventType eventkey, CallBack callback)
    {
        UnRegister(eventkey.ToString(), callback);
    }
    public void UnRegister(string eventkey, CallBack callback)
    {
        if (m_DicEvntData.ContainsKey(eventkey))
        {
            List<CallBack> callbacklist = m_DicEvntData[eventkey];
            if (callbacklist.Contains(callback))
            {
                callbacklist.Remove(callback);
            }
        }
    }
}
