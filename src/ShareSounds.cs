/*
 * Plays background music, button click sounds and other effects through three child AudioSources
 * found by name in Awake, and exposes the component through the static Instance. Start loads the
 * two click clips, so the click handlers and PlayButtonSound need Start to have run first.
 * InitButtonSound attaches those handlers to the scene's UIButtons, and music and effects load
 * their clips by path through AssetManger.
 */
using System;
using UnityEngine;

// 游戏中的音乐和音效管理
public class ShareSounds : MonoBehaviour {

    /// <summary>
    /// Holds whichever component ran Awake last; other code reaches the sounds through it.
    /// </summary>
    public static ShareSounds Instance;

    //播放背景音乐
    AudioSource Music;
    //播放按钮按下特效
    AudioSource ButtonSounEffect;
    //播放其他音效
    AudioSource OtherSoundEffect;
    /// <summary>
    /// 所有按钮组件
    /// </summary>
    UIButton[] BtnArray;
    /// <summary>
    /// 所有按钮事件触发器
    /// </summary>
    UIEventTrigger[] EventArray;
    /// <summary>
    /// 按钮点击音效片段
    /// </summary>
    AudioClip[] BtnClips;
    /// <summary>
    /// 设置的属性
    /// </summary>
    public XmlSetting setXml;
    /// <summary>
    /// 能否能播放背景音乐
    /// </summary>
    public bool CanPlayMusic = true;
    /// <summary>
    /// 能否能播放按钮音效
    /// </summary>
    public bool CanPlayBtnEffect = true;
    /// <summary>
    /// 能否能播放其他音效
    /// </summary>
    public bool CanPlayOtherEffect = true;

    void Awake() {
        Instance = this;
        setXml = XmlSetting.GetInstance();
        // Each lookup expects a child with exactly this name that holds an AudioSource, otherwise
        // the GetComponent call fails.
        Music = this.transform.FindChild("Music").GetComponent<AudioSource>();
        ButtonSounEffect = this.transform.FindChild("ButtonSounEffect").GetComponent<AudioSource>();
        OtherSoundEffect = this.transform.FindChild("OtherSoundEffect").GetComponent<AudioSource>();
    }
    void Start() {
        // Slot 0 is the clip for buttons tagged scroll, and slot 1 is the clip for every other
        // button.
        BtnClips = new AudioClip[2];
        BtnClips[0] = AssetManger.instance.LoadSelectPrefab<AudioClip>(GameResPath.JuanZhouBtnSoundRes);
        BtnClips[1] = AssetManger.instance.LoadSelectPrefab<AudioClip>(GameResPath.ShareBtnSoundRes);
    }
    //初始化挂载按钮点击事件
    public void InitButtonSound() {
        // Only buttons present when this runs get a handler, and each call adds one more callback
        // to every button found.
        BtnArray = UnityEngine.Object.FindObjectsOfType<UIButton>();
        foreach (var item in BtnArray) {
            if (item.tag == "scroll") {                
                EventDelegate.Add(item.onClick, new EventDelegate.Callback(SrollBtnSound));
            } else {
                EventDelegate.Add(item.onClick, new EventDelegate.Callback(BtnSound));
            }
        }
    }
    void SrollBtnSound() {
        ButtonSounEffect.PlayOneShot(BtnClips[0]);
    }       
    public void BtnSound() {
        ButtonSounEffect.PlayOneShot(BtnClips[1]);
    }
    //播放按钮音效
    public void PlayButtonSound() {
        // 先判断能否播放
        if (setXml.m_bMusic)
            ButtonSounEffect.PlayOneShot(BtnClips[1]);
    }
    public void PlayScrollButtonSound() {
        // Plays only while the music setting from XmlSetting is on, whereas the click handlers
        // above play without checking it.
        if (setXml.m_bMusic)
            ButtonSounEffect.PlayOneShot(BtnClips[1]);
    }
    //播放背景音乐
    public void PlayMusic(string path) {
        Music.clip = AssetManger.instance.LoadSelectPrefab<AudioClip>(path);
        Music.loop = true;
        Music.playOnAwake = false;
        // Playback starts only when the source is idle, and looping makes the clip repeat.
        if (Music.isPlaying == false) {
            Music.Play();
        }
    }
    //停止播放背景音乐
    public void StopMusic() {
        if (Music.clip == null) return;
        Music.loop = false;
        if (Music.isPlaying == true) {
            Music.Stop();
        }
    }
    //暂停播放背景音乐
    public void PauseMusic() {
        if (Music.clip == null) return;
        // Looping is turned off while paused, and ResumeMusic turns it back on before playing
        // again.
        Music.loop = false;
        if (Music.isPlaying == true) {
            Music.Pause();
        }
    }
    //继续播放背景音乐
    public void ResumeMusic() {
        if (Music.clip == null) return;
        Music.loop = true;
        if (Music.isPlaying == false) {
            Music.Play();
        }
    }

    //播放音效
    public void PlaySound(string path) {
        // Effects share one non-looping source, so a new call starts playback only if the source
        // is idle.
        OtherSoundEffect.clip = AssetManger.instance.LoadSelectPrefab<AudioClip>(path);
        OtherSoundEffect.loop = false;
        OtherSoundEffect.playOnAwake = false;
        if (OtherSoundEffect.isPlaying == false) {
            OtherSoundEffect.Play();
        }
    }
    //停止播放音效
    public void StopSound() {
        OtherSoundEffect.loop = false;
        if (OtherSoundEffect.isPlaying == true) {
            OtherSoundEffect.Stop();
        }
    }
}
