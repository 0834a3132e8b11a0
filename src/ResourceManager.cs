/*
 * Caches loaded Unity objects by resource path in a static dictionary. ResourceLoad returns the
 * cached entry, or loads from Resources and stores the result, null included. ResourceGo also
 * instantiates a loaded prefab under a parent and replaces the cache entry with that instance,
 * which lets Remove destroy the live object for that path.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourceManager : SingletonBase<ResourceManager>
{
    /// <summary>
    /// 加载过的资源
    /// </summary>
    static Dictionary<string, Object> dicResources = new Dictionary<string, Object>();
    public override void Init()
    {
      
    }

    public void Clear()
    {
        dicResources.Clear();
    }

    /// <summary>
    /// 移除缓存
    /// </summary>
    /// <param name="path"></param>
    public static void Remove(string path)
    {
        if (dicResources.ContainsKey(path))
        {
            NGUITools.Destroy(dicResources[path]);
            dicResources.Remove(path);
        }
    }
    /// <summary>
    /// 加载资源,并且添加到父节点下
    /// </summary>
    /// <param name="path"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public static GameObject ResourceGo(string path, Transform parent)
    {
        GameObject go = ResourceLoad<GameObject>(path, parent);
        // With a null parent, the loaded prefab itself is returned rather than an instance.
        if (go != null && parent != null)
        {
            go = NGUITools.AddChild(parent.gameObject, go);
            if (dicResources.ContainsKey(path))
            {
                // After this, later loads of the same path return this instance rather than the
                // prefab, and the next ResourceGo clones the instance.
                dicResources[path] = go;
            }
            else
            {
                dicResources.Add(path, go);
            }
        }
        return go;
    }
   

    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="path"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public static T ResourceLoad<T>(string path, Transform parent) where T : Object
    {
        if (dicResources.ContainsKey(path))
        {
            // The as T cast yields null when the entry stored under this path has a different
            // type.
            return dicResources[path] as T;
        }
        T go = Resources.Load(path,typeof(T)) as T;
        dicResources.Add(path, go);
        return go;
    }
    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static T ResourceLoad<T>(string path) where T : Object
    {
        return ResourceLoad<T>(path, null);
    }
}
