using UnityEngine;

/// <summary>
/// Plays a clip on the AudioSource of a given object (added when missing): a one-shot sound, or
/// the looping music of a scene. The component lives on the "SoundManager" object.
/// </summary>
public class SoundManeger : MonoBehaviour
{
	private static SoundManeger s_instance;

	public static SoundManeger instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject gameObject = new GameObject("SoundManager");
				gameObject.AddComponent<SoundManeger>();
			}
			return s_instance;
		}
	}

	private void Awake()
	{
		s_instance = this;
	}

	private void OnDestroy()
	{
		if (s_instance == this)
		{
			s_instance = null;
		}
	}

	private static AudioSource Source(GameObject target, string path)
	{
		AudioSource source = target.GetComponent<AudioSource>();
		if (source == null)
		{
			source = target.AddComponent<AudioSource>();
		}
		source.playOnAwake = false;
		source.clip = AssetManger.instance.LoadSelectPrefab<AudioClip>(path);
		return source;
	}

	public void PlaySound(GameObject target, string path)
	{
		AudioSource source = Source(target, path);
		source.loop = false;
		source.Play();
	}

	public void PlayMusic(GameObject target, string path)
	{
		AudioSource source = Source(target, path);
		source.loop = true;
		if (!source.isPlaying)
		{
			source.Play();
		}
	}

	public void PauseMusic(GameObject target, string path)
	{
		AudioSource source = target.GetComponent<AudioSource>();
		if (source != null && source.isPlaying)
		{
			source.Pause();
		}
	}
}
