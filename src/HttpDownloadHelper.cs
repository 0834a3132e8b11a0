using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Downloads a file in the background into a folder, under the name after the URL's last '/'.
/// A failed download raises DownloadFailedEvent with the error text; a finished one raises
/// DownloadCompletedEvent once the file is written.
/// </summary>
public class HttpDownloadHelper : MonoBehaviour
{
	public static event Action<string> DownloadFailedEvent;

	public static event Action DownloadCompletedEvent;

	private static HttpDownloadHelper s_instance;

	public static HttpDownloadHelper Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject gameObject = new GameObject("HttpDownloadHelper");
				UnityEngine.Object.DontDestroyOnLoad(gameObject);
				s_instance = gameObject.AddComponent<HttpDownloadHelper>();
			}
			return s_instance;
		}
	}

	public void DownloadApkAsyn(string url, string folder)
	{
		StartCoroutine(Download(url, folder));
	}

	private IEnumerator Download(string url, string folder)
	{
		WWW www = new WWW(url);
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			Log.Info("HttpDownloadHelper failed: " + url + " " + www.error);
			if (DownloadFailedEvent != null)
			{
				DownloadFailedEvent(www.error);
			}
			yield break;
		}
		string fileName = url.Substring(url.LastIndexOf("/") + 1);
		Directory.CreateDirectory(folder);
		File.WriteAllBytes(Path.Combine(folder, fileName), www.bytes);
		if (DownloadCompletedEvent != null)
		{
			DownloadCompletedEvent();
		}
	}
}
