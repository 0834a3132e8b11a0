/*
 * Sends HTTP requests through Unity's WWW class, running each one as a coroutine on a persistent
 * HttpRequest component that Awake stores in a static field. A component must therefore have
 * awoken before any static method is called. Form requests go through WWWGet, which posts the
 * given fields or does a plain GET when there are none, and returns either the raw WWW or a
 * MiniJSON dictionary. JSON posts go through wwwRequest, which returns the UTF-8 response text or
 * null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class HttpRequest : MonoBehaviour
{
    public enum RequestType { Get, PostUrlencoded, PostJson }

    static HttpRequest Instance;
  

    void Awake()
    {
       
        // A later HttpRequest's Awake replaces the stored instance. DontDestroyOnLoad keeps the
        // coroutine host alive across scene loads.
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public static void RequestJsonInfo(string url, CallBack callback, Dictionary<string, string> param = null)
    {
        Instance.StartCoroutine(WWWGet(url, callback, param, true));
    }
    public static void Request(string url, CallBack callback, Dictionary<string, string> param = null)
    {

        Instance.StartCoroutine(WWWGet(url, callback,param));
    }

    public static void Request(RequestType type, string url, Dictionary<string, object> param, Action<string> callback)
    {
        Dictionary<string, string> headers = new Dictionary<string, string>();
        byte[] bytes = null;
        switch (type)
        {
         
            // Serializes the parameter dictionary with MiniJSON and posts it as a UTF-8 JSON body.
            case RequestType.PostJson:
                headers["Content-Type"] = "application/json;charset=utf-8";
                headers["referer"] = "http://www.site.example";
                string strJson = MiniJSON.Json.Serialize(param);
                bytes = Encoding.UTF8.GetBytes(strJson);
                Instance.StartCoroutine(wwwRequest(url, bytes, headers, callback));
                break;
            
        }
    }

    static IEnumerator wwwRequest(string url, byte[] postData, Dictionary<string, string> headers, Action<string> callback)
    {
        Log.Info("wwwRequest start, url:" + url);

        WWW www = new WWW(url, postData, headers);

        yield return www;

        string result = null;
        if (string.IsNullOrEmpty(www.error))
        {
            try
            {
                result = Encoding.UTF8.GetString(www.bytes);
                Log.Info("wwwRequest success:" + result);
            }
            catch (Exception e)
            {
                result = null;
                Log.Error("wwwRequest error:" + e.ToString() + ", url:" + url);
            }
        }
        else
        {
            result = null;
            Log.Error("wwwRequest error:" + www.error + ", url:" + url);
        }

        // The callback runs once per request whether or not the request succeeded. A null result
        // means a transport or decoding error.
        if (callback != null)
            callback(result);
    }

    static IEnumerator WWWGet(string url, CallBack callback, Dictionary<string, string> param,bool isShowJson = false)
    {
        WWWForm form = new WWWForm();
        if (param != null && param.Count > 0)
        {
           
            foreach (string s in param.Keys)
            {
                
                form.AddField(s, param[s]);
            }
        }
        Dictionary<string, string> headers = new Dictionary<string, string>();
        // Takes the Content-Type that WWWForm generated for its fields and removes the double
        // quotes before sending it as a header.
        string md = form.headers["Content-Type"] as string;
        md = md.Replace("\"", string.Empty);
        headers["Content-Type"] = md;
        headers["referer"] = "http://www.site.example";
        WWW www;

        // With parameters present, the form body is POSTed with the built headers. With none, a
        // plain GET is sent with default headers.
        if (param != null && param.Count > 0)
        {
            www = new WWW(url, form.data, headers);
            RalmevelLog.ShowLog("HttpRequest url =" + url);
        }
        else
        {
             www = new WWW(url);
                 RalmevelLog.ShowLog("HttpRequest url =" + url);
        }
       
            
       
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            if (callback != null)
            {
                if (isShowJson)
                {

                    string json = System.Text.Encoding.GetEncoding("utf_8").GetString(www.bytes);
                    
                        RalmevelLog.ShowLog("json=" + json);

                    // The deserialized value is cast to a dictionary, so a top-level JSON array or
                    // unparsable text arrives as null.
                    Dictionary<string, object> jsonobj = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
                    callback(jsonobj, 0);
                }
                else
                {
                    callback(www, -1);
                }
                
            }
        }
        else
        {
            RalmevelLog.ShowLog(www.error + ", url:" + url);
            if (callback != null)
            {
                callback(www);
            }
        }
    }
}
