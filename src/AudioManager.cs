/*
 * Plays one-shot sound clips through a single AudioSource on the scene object named APPMainRoot,
 * adding that AudioSource if it is absent. Each clip is loaded by resource path through AddClip,
 * which goes through ResourceManager.ResourceLoad, and the result is kept in a static path-to-clip
 * dictionary. PlayAudio first decides whether the current clip may be interrupted, then fills the
 * cache if needed, then plays.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 音效管理 加载音效 和播放音效 play
/// </summary>
public class AudioManager : SingletonBase<AudioManager>
{
    /// <summary>
    /// 音效容器
    /// </summary>
    private static Dictionary<string, AudioClip> dicAudio = new Dictionary<string, AudioClip>();

    private static GameObject APPMainRoot;

    private static AudioSource AudioSource;
    private static AudioClip audio;


    public static void PlayAudio(string path, bool isStopLast = true)
    {
        if (APPMainRoot == null)
        {
            APPMainRoot = GameObject.Find("APPMainRoot");
        }
        AudioSource = APPMainRoot.GetComponent<AudioSource>();
        if (AudioSource == null)
        {
            AudioSource = APPMainRoot.AddComponent<AudioSource>();
        }
        
        if (AudioSource.clip != null)
        {
            if (isStopLast)///是否停止上一个音乐
            {
                AudioSource.Stop();
            }
            else
            {
                // When the last clip is not stopped, a clip that is still playing wins and this
                // request is dropped. A clip that has finished is replaced.
                if (AudioSource.isPlaying)
                {
                    return;
                }
                else
                {
                    Log.Info("AudioSource.not playing");
                }
            }
        }

        AudioSource.loop = false;

        // A path that is missing, or stored with a null clip, triggers another load attempt before
        // anything is played.
        if (dicAudio.ContainsKey(path))
        {
            if (dicAudio[path] == null)
            {
                AddClip(path);
            }
        }
        else
        {
            AddClip(path);
        }

        if (dicAudio[path] == null)
        {
            return;
        }
        AudioSource.clip = dicAudio[path];
        AudioSource.Play();//只播放一次
        
        
    }
    /// <summary>
    /// 将音效添加到字典
    /// </summary>
    /// <param name="path"></param>
    private static void AddClip(string path)
    {
        AudioClip clip = ResourceManager.ResourceLoad<AudioClip>(path);
        dicAudio[path] = clip;
    }


}
