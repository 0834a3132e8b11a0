/*
 * Caches assets loaded from Unity's Resources by path behind a static instance set in Awake, so
 * repeated loads of one path reuse the first result until UnLoadSelectPrefab drops its entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AssetManger : MonoBehaviour
{
    public static AssetManger instance;

    // Resources Cache
    Dictionary<string, UnityEngine.Object> mResources = new Dictionary<string, UnityEngine.Object>();

    private void Awake()
    {
        instance = this;
    }


    public T LoadSelectPrefab<T>(string path) where T : UnityEngine.Object
    {
        if (!mResources.ContainsKey(path))
        {
            T t = Resources.Load(path, typeof(T)) as T;
            // A null load result is cached too, so later calls for that path return null without
            // retrying.
            mResources.Add(path, t);
        }
        return mResources[path] as T;

    }

    /// <summary>
    /// Returns -1 for an uncached path and 0 once the entry is removed; the asset itself is not
    /// unloaded.
    /// </summary>
    public int UnLoadSelectPrefab(string path)
    {
        if(!mResources.ContainsKey(path))
        {
            return -1;
        }
        if(mResources.Remove(path))
        {
            return 0;
        }
        return -2;
    }
}
