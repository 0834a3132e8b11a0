/*
 * Drives the chat input bar and reports input through three public callbacks: typed text on send,
 * an uploaded voice file with its length in seconds, and a red packet request. A switch toggles
 * between the text controls and a press-and-hold record button; pressing starts recording and a
 * one-second counter, releasing stops both and subscribes to the upload event so the file id
 * arrives later. The emotion grid appends symbols to the text field. init must run first, since it
 * finds and wires every control.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChatInputPanel : MonoBehaviour
{
    private UIButton redpacketButton;

    private UIButton wordVoiceSwitch;

    private UISprite WordVoiceSwitchSprite;

    private UIEventTrigger RecordingEventTrigger;

    private UISprite RecordingSprite;

    private GameObject RecordingTips;

    private UIButton emotionButton;

    private GameObject EmotionGridRoot;

    private UIGrid EmotionGrid;

    private UIInput TextInput;

    private UIButton sendButton;

    public Action<string> OnWordInput;

    public Action<string, bool, int> OnVoiceInput;

    public Action OnRedPacketInput;

    /// <summary>
    /// False means the text controls are shown; the first switch click enters voice mode.
    /// </summary>
    private bool isRecordState;

    /// <summary>
    /// Seconds counted by LoadTimer for the current recording; reset to 0 on each press.
    /// </summary>
    private int voiceTotalTime;

    public void init()
    {
        this.redpacketButton = base.transform.Find("redpacket").GetComponent<UIButton>();
        EventDelegate.Set(this.redpacketButton.onClick, new EventDelegate.Callback(this.OnRedpacketButtonClick));
        this.wordVoiceSwitch = base.transform.Find("wordVoiceSwitch").GetComponent<UIButton>();
        EventDelegate.Set(this.wordVoiceSwitch.onClick, new EventDelegate.Callback(this.OnWordVoiceSwitchClick));
        this.WordVoiceSwitchSprite = base.transform.Find("wordVoiceSwitch/sprite").GetComponent<UISprite>();
        this.RecordingEventTrigger = base.transform.Find("voiceInput/Record").GetComponent<UIEventTrigger>();
        this.RecordingSprite = base.transform.Find("voiceInput/Record").GetComponent<UISprite>();
        EventDelegate.Set(this.RecordingEventTrigger.onPress, new EventDelegate.Callback(this.StartRecordVoice));
        EventDelegate.Set(this.RecordingEventTrigger.onRelease, new EventDelegate.Callback(this.StopRecordVoice));
        this.RecordingTips = base.transform.Find("voiceInput/RecordingTips").gameObject;
        this.emotionButton = base.transform.Find("wordInput/emotion").GetComponent<UIButton>();
        EventDelegate.Set(this.emotionButton.onClick, new EventDelegate.Callback(this.OnEmotionButtonClick));
        this.EmotionGridRoot = base.transform.Find("wordInput/emotionScrollRoot").gameObject;
        this.EmotionGrid = base.transform.Find("wordInput/emotionScrollRoot/emotionScroll/FaceGrid").GetComponent<UIGrid>();
        this.TextInput = base.transform.Find("wordInput/Input").GetComponent<UIInput>();
        this.sendButton = base.transform.Find("wordInput/SendBtn").GetComponent<UIButton>();
        EventDelegate.Set(this.sendButton.onClick, new EventDelegate.Callback(this.OnSendButtonClick));
        this.InitChatFaceContent();
    }

    public void reset()
    {
        this.EmotionGridRoot.SetActive(false);
    }

    /// <summary>
    /// Needs at least 105 children in FaceGrid, since GetChild throws for a missing index. Each
    /// child is renamed to its expression name so the click handler can look up the symbol from
    /// go.name, and its collider gets the cell size because automatic resizing is off.
    /// </summary>
    private void InitChatFaceContent()
    {
        for (int i = 0; i < 105; i++)
        {
            Transform child = this.EmotionGrid.transform.GetChild(i);
            string chatExpressionName = SingletonBase<ChatHelper>.instance.GetChatExpressionName(i);
            UISprite component = child.GetComponent<UISprite>();
            component.autoResizeBoxCollider = false;
            component.spriteName = chatExpressionName;
            child.name = chatExpressionName;
            child.GetComponent<BoxCollider>().size = new Vector3((float)this.EmotionGrid.cellWidth, (float)this.EmotionGrid.cellHeight, 0f);
            UIEventListener.Get(child.gameObject).onClick = delegate(GameObject go)
            {
                string emotionSymbol = SingletonBase<BroadChatManager>.instance.GetEmotionSymbol(go.name);
                if (emotionSymbol != null)
                {
                    this.TextInput.value += emotionSymbol;
                }
            };
        }
    }

    /// <summary>
    /// Passes the text on even when empty, then clears the field and hides the emotion grid.
    /// </summary>
    private void OnSendButtonClick()
    {
        this.EmotionGridRoot.SetActive(false);
        if (this.OnWordInput != null)
        {
            this.OnWordInput(this.TextInput.value);
        }
        this.TextInput.value = string.Empty;
    }

    private void OnRedpacketButtonClick()
    {
        if (this.OnRedPacketInput != null)
        {
            this.OnRedPacketInput();
        }
    }

    /// <summary>
    /// The emotion grid is closed only when entering voice mode; the sprite shows "jianpan" in
    /// voice mode and "record" in text mode.
    /// </summary>
    private void OnWordVoiceSwitchClick()
    {
        if (this.isRecordState)
        {
            this.WordVoiceSwitchSprite.spriteName = "record";
            this.WordVoiceSwitchSprite.MakePixelPerfect();
            this.RecordingEventTrigger.gameObject.SetActive(false);
            this.TextInput.gameObject.SetActive(true);
            this.emotionButton.gameObject.SetActive(true);
            this.sendButton.gameObject.SetActive(true);
        }
        else
        {
            this.WordVoiceSwitchSprite.spriteName = "jianpan";
            this.WordVoiceSwitchSprite.MakePixelPerfect();
            this.RecordingEventTrigger.gameObject.SetActive(true);
            this.TextInput.gameObject.SetActive(false);
            this.emotionButton.gameObject.SetActive(false);
            this.EmotionGridRoot.SetActive(false);
            this.sendButton.gameObject.SetActive(false);
        }
        this.isRecordState = !this.isRecordState;
    }

    private void LoadTimer()
    {
        this.voiceTotalTime++;
    }

    public void StartRecordVoice()
    {
        this.voiceTotalTime = 0;
        // With zero delay the first tick runs at once, so a press held 2.5 seconds ticks at 0, 1
        // and 2 and reports 3.
        base.InvokeRepeating("LoadTimer", 0f, 1f);
        this.RecordingSprite.spriteName = "stoprecord";
        GCloudVoiceView.GetInstance().SetSystemVoice(true);
        GCloudVoiceView.GetInstance().StartRecordVoice(LiveInfo.IsHasGuide);
        this.RecordingTips.SetActive(true);
    }

    public void StopRecordVoice()
    {
        this.RecordingSprite.spriteName = "startrecord";
        // Added before recording stops so an upload finishing during the stop call is still
        // caught; uploadRecordSuccessCallback removes it after one call.
        GCloudVoiceView.OnUploadReccordFileSucMethod += this.uploadRecordSuccessCallback;
        GCloudVoiceView.GetInstance().StopRecordVoice();
        GCloudVoiceView.GetInstance().SetSystemVoice(false);
        base.CancelInvoke("LoadTimer");
        this.RecordingTips.SetActive(false);
    }

    private void uploadRecordSuccessCallback(string fileid, bool bPermanent)
    {
        GCloudVoiceView.OnUploadReccordFileSucMethod -= this.uploadRecordSuccessCallback;
        if (this.OnVoiceInput != null)
        {
            // voiceTotalTime is read when the upload succeeds, not when the button was released.
            this.OnVoiceInput(fileid, bPermanent, this.voiceTotalTime);
        }
    }

    private void OnEmotionButtonClick()
    {
        this.EmotionGridRoot.SetActive(!this.EmotionGridRoot.activeSelf);
    }
}
