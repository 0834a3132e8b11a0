/*
 * Collects log messages into a static list for the on-screen log panel and forwards them to Log.
 * Messages are appended to listStr, which is created on first use. When isShowInfoInScr is set,
 * the whole list is broadcast as ShowLogInfo after each append.
 */
using System.Collections.Generic;
using UnityEngine;


public class RalmevelLog : SingletonBase<RalmevelLog>
{
    private enum LogLevel
    {
        None        = 0,
        Normal      = 1,
        Warning     = 2,
        Error       = 3,
    }
    private static LogLevel Level = LogLevel.Normal;

    #region Log控制台

    /// <summary>
    /// 是否在屏幕上显示log，默认不显示
    /// </summary>
    public static bool isShowInfoInScr = false;


    /// <summary>
    /// log 字符串列表
    /// </summary>
    public static List<string> listStr;

    
    #endregion

    

    public static void ErrorShow(string message)
    {
    }

    public static void JavaLog(string message)
    {
        if (listStr == null)
        {
            listStr = new List<string>();
        }
        // JavaLog records the message regardless of Level and always writes it at Info severity.
        listStr.Add(message);

        
        if (isShowInfoInScr)
        {
            SingletonBase<EventManager>.instance.Send(WEventType.ShowLogInfo, listStr);
        }

        Log.Info(message);
    }

    public static void ShowLog(string message)
    {
        if (listStr == null)
        {
            listStr = new List<string>();
        }

        if (Level != LogLevel.None)
        {
             listStr.Add(message);
             if (isShowInfoInScr)
             {
                 SingletonBase<EventManager>.instance.Send(WEventType.ShowLogInfo, listStr);
             }
        }

        
        // Level picks the Log severity. With None, ShowLog neither records nor prints anything.
        switch (Level)
        {
            case LogLevel.None:
                break;
            case LogLevel.Normal:
                Log.Info(message);
                break;
            case LogLevel.Warning:
                Log.Warning(message);
                break;
            case LogLevel.Error:
                Log.Error(message);
                break;
        }
    }
}
