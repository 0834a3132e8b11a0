using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads head pictures from their URL into UITextures. One instance lives on its own object that
/// survives scene loads; a URL fetched once is kept and reused.
/// </summary>
public class AsyncImageDownload : MonoBehaviour
{
	private static AsyncImageDownload s_instance;

	private Dictionary<string, Texture2D> m_cache = new Dictionary<string, Texture2D>();

	public static AsyncImageDownload CreateSingleton()
	{
		if (s_instance == null)
		{
			GameObject gameObject = new GameObject("AsyncImageDownload");
			Object.DontDestroyOnLoad(gameObject);
			s_instance = gameObject.AddComponent<AsyncImageDownload>();
		}
		return s_instance;
	}

	public void SetAsyncImage(string url, UITexture texture)
	{
		if (string.IsNullOrEmpty(url) || texture == null)
		{
			return;
		}
		Texture2D cached;
		if (m_cache.TryGetValue(url, out cached))
		{
			texture.mainTexture = cached;
			return;
		}
		StartCoroutine(DownloadImage(url, texture));
	}

	private IEnumerator DownloadImage(string url, UITexture texture)
	{
		WWW www = new WWW(url);
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			Log.Info("AsyncImageDownload failed: " + url + " " + www.error);
			yield break;
		}
		Texture2D image = new Texture2D(2, 2);
		image.name = url;
		m_cache[url] = image;
		if (texture != null)
		{
			texture.mainTexture = image;
		}
	}
}
