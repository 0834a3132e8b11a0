/*
 * Keeps reusable GameObjects, grouped by tag, as inactive children of a single persistent holder
 * object. Adding an object deactivates it and moves it under the holder; taking one out only
 * removes it from its tag's list, so the caller must reparent and activate it. Awake must run
 * before any other call, because it sets Instance and the holder transform.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class GameObjectCachePool : MonoBehaviour
{
	public static GameObjectCachePool Instance;
	private Transform mTrans;

	private Dictionary<string, List<GameObject>>prefabCachePool = new Dictionary<string, List<GameObject>>();

	void Awake()
	{
		Instance = this;
		mTrans = this.transform;
		DontDestroyOnLoad(gameObject);
		// The holder is deactivated as well, so cached objects stay hidden under it.
		gameObject.SetActive(false);
	}

	/// <summary>
	/// 将物体存入缓存池，会被隐藏
	/// </summary>
	/// <param name="go">prefab</param>
	public void AddItemToCachePool(GameObject go)
	{
		// Untagged objects are only logged, then still stored under "Untagged".
		if (go.tag == "Untagged")
		{
			Debug.LogError("gameobject added to cache pool needs a tag");
		}
		
		go.SetActive(false);
		go.transform.parent = mTrans;
		
		List<GameObject>cachelist = null;
		
		if (prefabCachePool.TryGetValue(go.tag, out cachelist))
		{
			cachelist.Add(go);
		}
		else
		{
			cachelist = new List<GameObject>();
			cachelist.Add(go);
			prefabCachePool.Add(go.tag, cachelist);
		}
	}

	/// <summary>
	/// 将指定 Transform 下的 children 加入缓存池，如果 tag 是 null 或不指定的, 所有东西都会被加入到缓存中
	/// </summary>
	public void AddChildrenToCachePool(Transform t, string tag)
	{
		// Children are copied first because reparenting them while enumerating t would change the
		// list being walked.
		List<GameObject> allchildren = new List<GameObject>();
		
		foreach (Transform c in t)
		{
			allchildren.Add(c.gameObject);
		}
		
		foreach (GameObject c in allchildren)
		{
			if (string.IsNullOrEmpty(tag) || c.tag == tag)
			{
				AddItemToCachePool(c.gameObject);
			}
		}
	}

	public void AddChildrenToCachePool(Transform t)
	{
		AddChildrenToCachePool(t, null);
	}
	
	public Component GetItemFromCachePool (string tag, Type type)
	{
		Component item = null;

		List<GameObject>itemlist = null;
		// An unknown tag returns null; Dictionary throws on a null tag.
		if (prefabCachePool.TryGetValue(tag, out itemlist) && itemlist != null && itemlist.Count > 0)
		{
			for (int i = 0, count = itemlist.Count; i < count; i ++)
			{
				item = itemlist[i].GetComponent(type);

				if (item != null)
				{
					// The first object with the component is removed; if none has it, the list is
					// unchanged and null is returned.
					itemlist.RemoveAt(i);
					break;
				}
			}
		}
		return item;
		
	}
	
	public GameObject GetItemFromCachePool (string tag)
	{
		GameObject go = null;
		List<GameObject>itemlist = null;
		if (prefabCachePool.TryGetValue(tag, out itemlist) && itemlist != null && itemlist.Count > 0)
		{
			// Takes the oldest entry in the list.
			go = itemlist[0];
			itemlist.RemoveAt(0);
		}
		return go;
	}
	
}
