/*
 * Wraps the GCloudVoice engine in a Unity component that handles both recorded voice messages and
 * real-time voice rooms. Init registers engine callbacks and starts in message mode; Update polls
 * the engine every frame. SwitchWorkMode moves between real-time and message modes. Entering
 * message mode is asynchronous: the component sits in a busy state until the message-key callback
 * finishes the switch and runs the pending record or play request. Recording flows through upload
 * to a static event, and playback flows through download and play to other static events, each
 * step subscribing its engine handler and removing it when it completes. A failed room join is
 * retried a limited number of times.
 */
using System;
using UnityEngine;
using System.IO;
using gcloud_voice;

public class GCloudVoiceView : MonoBehaviour
{
    /// <summary>
    /// Cap that resetJoinRoomCountLeft restores; with the &gt;= 0 test in OnJoinRoomComplete, a
    /// reset counter allows nine retries (8 down to 0) before giving up.
    /// </summary>
    const int JoinRoomCount = 8; //当前一个房间申请的最大个数
    /// <summary>
    /// Set in Awake, so GetInstance returns null until a component has awoken, and returns the last
    /// one to awake.
    /// </summary>
    static GCloudVoiceView instance = null;
    private bool m_bHaveInitSuccess = false;
    /// <summary>
    /// Current engine mode as this component tracks it; BUSY_SWITCHING means a message-key request
    /// is outstanding.
    /// </summary>
    private GCVWND_WORKMODE_T m_xWorkMode = GCVWND_WORKMODE_T.GCVWND_WORKMODE_ERROR;
    /// <summary>
    /// Mode to return to after a record or play cycle; ERROR means restoreWorkMode does nothing.
    /// </summary>
    private GCVWND_WORKMODE_T m_xWorkModeRestore = GCVWND_WORKMODE_T.GCVWND_WORKMODE_ERROR;
    private string m_playedVoiceMsg = null;
    /// <summary>
    /// Action to run once the message key is applied: download and play, start recording, or
    /// nothing for ERROR.
    /// </summary>
    private GCVWNDIN_VOICEMSG_TYPE_T m_xMsgType = GCVWNDIN_VOICEMSG_TYPE_T.GCVWNDIN_VOICEMSG_TYPE_ERROR;
    //加入房间模式
    private GCloudVoiceRoomType mRoomType = GCloudVoiceRoomType.None;
    //定义一个路径
    private string filePath;

    /// <summary>
    /// Shared by upload and download, so the last StartRecordVoice or PlayVoiceMessage call decides
    /// the flag used by both.
    /// </summary>
    private bool mIsUploadPermanentFile = false;

    // 上传完成通知
    public static event Action<string, bool> OnUploadReccordFileSucMethod;
    // 下载完成通知
    public static event Action OnDownloadRecordFileCompleteMethod;
    // 播放完成通知
    public static event Action OnPlayRecordFileCompleteMethod;
    // JoinRoom 完成通知
    public static event Action OnJoinRoomCompleteSucMethod;
    //和服务器断掉，重连计数
    private int JoinRoomCountLeft;

    //=======================挂载初始化============================
    public static GCloudVoiceView GetInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
        // Recording and downloading both use this single path, so a download writes over the last
        // recording.
        filePath = Application.persistentDataPath + "/Voice/voice";
    }

    void OnDestroy()
    {
        unInit();
    }

    private void Update()
    {
        Poll();
    }

    void OnApplicationPause(bool pause)
    {
        // Forwards app pause and resume to the engine; both calls do nothing before Init.
        if (pause)
        {
            Pause();
        }
        else
        {
            Resume();
        }
    }

    /************************
     * API
     ************************/
    public void Init(string openID)
    {
        // Re-running Init first unsubscribes the three handlers so they are not attached twice.
        if (m_bHaveInitSuccess)
            unInit();
        
        Log.Info("Init GCloudVoice. openID:" + openID);
        
        // Set before the engine calls and whatever they return, because SwitchWorkMode below
        // refuses to run while this flag is false.
        this.m_bHaveInitSuccess = true;
        GCloudVoice.GetEngine().OnApplyMessageKeyComplete += new IGCloudVoice.ApplyMessageKeyCompleteHandler(OnApplyMessageKeyComplete);
        GCloudVoice.GetEngine().OnJoinRoomComplete += new IGCloudVoice.JoinRoomCompleteHandler(OnJoinRoomComplete);
        GCloudVoice.GetEngine().OnQuitRoomComplete += new IGCloudVoice.QuitRoomCompleteHandler(OnQuitRoomComplete);

        int rspAppInfo = GCloudVoice.GetEngine().SetAppInfo("YOUR_APP_ID", "YOUR_APP_KEY", openID);
        Log.Info("AppInfoRsp" + rspAppInfo);
        int rspInit = GCloudVoice.GetEngine().Init();
        Log.Info("InitRsp" + rspInit);

        int rspInvoke = GCloudVoice.GetEngine().invoke(7002, 2048, 0, null);
        Log.Info("InvokeRsp" + rspInvoke);

        // Starting from ERROR mode, this sets Messages mode and requests a message key with no
        // pending action.
        SwitchWorkMode(GCVWND_WORKMODE_T.GCVWND_WORKMODE_MESSAGE);
    }

    private void unInit()
    {
        if (m_bHaveInitSuccess)
        {
            // Removal with a new delegate works because C# delegates compare equal when their
            // target and method match.
            GCloudVoice.GetEngine().OnApplyMessageKeyComplete -= new IGCloudVoice.ApplyMessageKeyCompleteHandler(OnApplyMessageKeyComplete);
            GCloudVoice.GetEngine().OnJoinRoomComplete -= new IGCloudVoice.JoinRoomCompleteHandler(OnJoinRoomComplete);
            GCloudVoice.GetEngine().OnQuitRoomComplete -= new IGCloudVoice.QuitRoomCompleteHandler(OnQuitRoomComplete);
        }
    }

    private void Poll()
    {
        // Driven every frame; completion handlers subscribed in this class depend on the engine
        // being polled.
        if (m_bHaveInitSuccess)
            GCloudVoice.GetEngine().Poll();
    }

    private void Pause()
    {
        if (m_bHaveInitSuccess)
        {
            int rsp = GCloudVoice.GetEngine().Pause();
            Log.Info("PauseRsp" + rsp);
        }
    }

    private void Resume()
    {
        if (m_bHaveInitSuccess)
        {
            int rsp = GCloudVoice.GetEngine().Resume();
            Log.Info("PauseRsp" + rsp);
        }
    }

    //====================================================================
    public void MessageInit()
    {
        //判断路径，很重要的一步
        if (!Directory.Exists(Application.persistentDataPath + "/Voice/"))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/Voice/");
        }

        SwitchWorkMode(GCVWND_WORKMODE_T.GCVWND_WORKMODE_MESSAGE);
    }

    //申请完成语音密匙回调
    private void OnApplyMessageKeyComplete(IGCloudVoice.GCloudVoiceCompleteCode code)
    {
        Log.Info("OnApplyMessageKeyComplete code: " + code);
        switch (code)
        {
            case IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC:
                {
                    // Finishes an asynchronous switch to message mode that SwitchWorkMode left in
                    // BUSY_SWITCHING.
                    if (this.m_xWorkMode == GCVWND_WORKMODE_T.GCVWND_WORKMODE_BUSY_SWITCHING)
                        this.m_xWorkMode = GCVWND_WORKMODE_T.GCVWND_WORKMODE_MESSAGE;
                    // 申请完成密匙以后，开始实际操作
                    if (m_xMsgType == GCVWNDIN_VOICEMSG_TYPE_T.GCVWNDIN_VOICEMSG_TYPE_PLAYVOICEMSG)
                    {
                        this.DownloadRecordedFile(m_playedVoiceMsg);
                    }
                    else if (m_xMsgType == GCVWNDIN_VOICEMSG_TYPE_T.GCVWNDIN_VOICEMSG_TYPE_SENDRECORD)
                    {
                        realStartRecordVoice();
                    }
                }
                break;
            default:
                break;
        }
    }

    public void StartRecordVoice(bool bPermanent)
    {
        mIsUploadPermanentFile = bPermanent;

        // Records at once in message mode; otherwise switches first, saving the current mode for
        // restore, and the key callback starts recording later.
        if (m_xWorkMode == GCVWND_WORKMODE_T.GCVWND_WORKMODE_MESSAGE)
        {
            realStartRecordVoice();
        }
        else
        {
            this.SwitchWorkMode(GCVWND_WORKMODE_T.GCVWND_WORKMODE_MESSAGE, true, GCVWNDIN_VOICEMSG_TYPE_T.GCVWNDIN_VOICEMSG_TYPE_SENDRECORD);
        }
    }

    private void realStartRecordVoice()
    {
        int rsp = GCloudVoice.GetEngine().StartRecording(filePath);
        Log.Info("StartRecordVoice: " + rsp);
    }

    public void StopRecordVoice()
    {
        int rsp = GCloudVoice.GetEngine().StopRecording();
        Log.Info("StopRecordVoice: " + rsp);
        // Uploads only when stopping succeeded; the mode is restored right away either way,
        // without waiting for the upload result.
        if (rsp == 0)
        {
            UploadRecordedFile();
        }
        this.restoreWorkMode();
    }

    public void UploadRecordedFile()
    {
        // Timeout value 10000; the permanent flag is the one from the last StartRecordVoice or
        // PlayVoiceMessage call.
        int rsp = GCloudVoice.GetEngine().UploadRecordedFile(filePath, 10000, mIsUploadPermanentFile);
        Log.Info("UploadRecordedFile" + rsp);
        // Subscribed only when the upload request was accepted, and removed again in the
        // completion handler.
        if (rsp == 0)
            GCloudVoice.GetEngine().OnUploadReccordFileComplete += new IGCloudVoice.UploadReccordFileCompleteHandler(OnUploadReccordFileComplete);
    }

    private void OnUploadReccordFileComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid)
    {
        Log.Info("OnUploadReccordFileComplete " + code + "fileid " + fileid + " fileid length " + System.Text.Encoding.UTF8.GetBytes(fileid).Length);
        // Subscribers get the server file id and the permanent flag only for
        // GV_ON_UPLOAD_RECORD_DONE; other codes just unsubscribe.
        if ((code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE) && (OnUploadReccordFileSucMethod != null))
        {
            OnUploadReccordFileSucMethod(fileid, mIsUploadPermanentFile);
        }
        GCloudVoice.GetEngine().OnUploadReccordFileComplete -= new IGCloudVoice.UploadReccordFileCompleteHandler(OnUploadReccordFileComplete);
    }

    public void PlayVoiceMessage(string fileID, bool bPermanent)
    {
        // Stored in a field because, outside message mode, download waits for the message-key
        // callback, which reads it back.
        m_playedVoiceMsg = fileID;
        mIsUploadPermanentFile = bPermanent;
        // Example from REALTIME: the switch saves REALTIME for restore and leaves mode
        // BUSY_SWITCHING; on key success mode becomes MESSAGE and the download starts; after
        // playback restoreWorkMode switches back to REALTIME and clears the saved mode.
        if (this.m_xWorkMode == GCVWND_WORKMODE_T.GCVWND_WORKMODE_MESSAGE)
        {
            DownloadRecordedFile(m_playedVoiceMsg);
        }
        else
        {
            this.SwitchWorkMode(GCVWND_WORKMODE_T.GCVWND_WORKMODE_MESSAGE, true, GCVWNDIN_VOICEMSG_TYPE_T.GCVWNDIN_VOICEMSG_TYPE_PLAYVOICEMSG);
        }
    }

    private void DownloadRecordedFile(string fileID)
    {
        //解决多次下载问题
        StopPlayFile();

        // Subscribed before the request so no completion is missed; it is removed on immediate
        // failure or in the handler.
        GCloudVoice.GetEngine().OnDownloadRecordFileComplete += new IGCloudVoice.DownloadRecordFileCompleteHandler(OnDownloadRecordFileComplete);
        int rsp = GCloudVoice.GetEngine().DownloadRecordedFile(fileID, filePath, 10000, mIsUploadPermanentFile);
        Log.Info("DownloadRecordedFile: " + rsp);
        // On immediate failure both download and play completion events fire, so listeners waiting
        // for playback still get an end signal.
        if (rsp != 0)
        {
            if (OnDownloadRecordFileCompleteMethod != null)
            {
                OnDownloadRecordFileCompleteMethod();
            }
            if (OnPlayRecordFileCompleteMethod != null)
            {
                OnPlayRecordFileCompleteMethod();
            }
            GCloudVoice.GetEngine().OnDownloadRecordFileComplete -= new IGCloudVoice.DownloadRecordFileCompleteHandler(OnDownloadRecordFileComplete);
            this.restoreWorkMode();
        }
    }

    private void OnDownloadRecordFileComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid)
    {
        Log.Info("OnDownloadRecordFileComplete " + code + " fileid " + fileid);
        // Raised for every completion code; only a finished download goes on to playback, and the
        // mode is restored on failure.
        if (OnDownloadRecordFileCompleteMethod != null)
        {
            OnDownloadRecordFileCompleteMethod();
        }
        if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE)
        {
            PlayRecordedFile(filepath);
        }
        else
        {
            restoreWorkMode();
        }
        GCloudVoice.GetEngine().OnDownloadRecordFileComplete -= new IGCloudVoice.DownloadRecordFileCompleteHandler(OnDownloadRecordFileComplete);
    }

    public void PlayRecordedFile(string downPath)
    {
        // Removing before adding leaves exactly one subscription even when this is called
        // repeatedly.
        GCloudVoice.GetEngine().OnPlayRecordFilComplete -= new IGCloudVoice.PlayRecordFilCompleteHandler(OnPlayRecordFilComplete);
        GCloudVoice.GetEngine().OnPlayRecordFilComplete += new IGCloudVoice.PlayRecordFilCompleteHandler(OnPlayRecordFilComplete);
        int rsp = GCloudVoice.GetEngine().PlayRecordedFile(downPath);
        Log.Info("PlayRecordedFile: " + rsp);
        // When playback cannot start, listeners are told it ended and the mode is restored, as the
        // play callback would have done.
        if (rsp != 0)
        {
            GCloudVoice.GetEngine().OnPlayRecordFilComplete -= new IGCloudVoice.PlayRecordFilCompleteHandler(OnPlayRecordFilComplete);
            if (OnPlayRecordFileCompleteMethod != null)
            {
                OnPlayRecordFileCompleteMethod();
            }
            restoreWorkMode();
        }
    }

    private void OnPlayRecordFilComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath)
    {
        Log.Info("OnPlayRecordFilComplete" + code);
        if (OnPlayRecordFileCompleteMethod != null)
        {
            OnPlayRecordFileCompleteMethod();
        }
        // Ends a playback cycle started by PlayVoiceMessage, switching back to the mode saved when
        // it began.
        restoreWorkMode();
        GCloudVoice.GetEngine().OnPlayRecordFilComplete -= new IGCloudVoice.PlayRecordFilCompleteHandler(OnPlayRecordFilComplete);
    }

    public void StopPlayFile()
    {
        int rsp = GCloudVoice.GetEngine().StopPlayFile();
        Log.Info("StopPlayFile: " + rsp);
    }

    public void JoinTeamRoom(string roomName)
    {
        Log.Info("JoinTeamRoomInit: roomName: " + roomName);
        if (string.IsNullOrEmpty(roomName))
        {
            return;
        }

        // Saved so OnJoinRoomComplete retries with the same room kind.
        mRoomType = GCloudVoiceRoomType.TeamRoom;
        // The switch to real-time is synchronous, so the join request follows directly.
        SwitchWorkMode(GCVWND_WORKMODE_T.GCVWND_WORKMODE_REALTIME);
        int rsp = GCloudVoice.GetEngine().JoinTeamRoom(roomName, 10000);
        Log.Info("JoinTeamRoomInit JoinRoomRsp: " + rsp);
    }

    public void JoinNationalRoom(string roomName, GCloudVoiceRole VoiceRoleType = GCloudVoiceRole.AUDIENCE)
    {
        Log.Info("JoinNationalRoomInit VoiceRoleType: " + VoiceRoleType + " roomName: " + roomName);
        if (string.IsNullOrEmpty(roomName))
        {
            return;
        }

        mRoomType = GCloudVoiceRoomType.NationalRoom;
        SwitchWorkMode(GCVWND_WORKMODE_T.GCVWND_WORKMODE_REALTIME);
        // AUDIENCE is the default role, and a retry from OnJoinRoomComplete always uses it.
        int rsp = GCloudVoice.GetEngine().JoinNationalRoom(roomName, VoiceRoleType, 10000);
        Log.Info("JoinNationalRoomInit JoinRoomRsp: " + rsp);
    }

    private bool SwitchWorkMode(GCVWND_WORKMODE_T xWorkMode, bool needRestore = false, GCVWNDIN_VOICEMSG_TYPE_T applyMessageCallbackType = GCVWNDIN_VOICEMSG_TYPE_T.GCVWNDIN_VOICEMSG_TYPE_ERROR)
    {
        Log.Info("SwitchWorkMode start : " + xWorkMode);
        // Refuses the two internal states as targets, and refuses everything before Init.
        if (xWorkMode == GCVWND_WORKMODE_T.GCVWND_WORKMODE_ERROR
            || xWorkMode == GCVWND_WORKMODE_T.GCVWND_WORKMODE_BUSY_SWITCHING
            || !this.m_bHaveInitSuccess)
        {
            Log.Info("SwitchWorkMode  m_bHaveInitSuccess:   " + m_bHaveInitSuccess);
            return false;
        }
        // Returns early without touching the saved restore mode, so a later restoreWorkMode still
        // uses the older value.
        if (xWorkMode == this.m_xWorkMode)
        {
            Log.Info("SwitchWorkMode  xWorkMode:   " + xWorkMode + " m_xWorkMode: " + m_xWorkMode);
            return true;
        }
        // Calls without needRestore, including the one from restoreWorkMode, clear the saved mode
        // so a restore happens once.
        this.m_xWorkModeRestore = (needRestore == true) ? this.m_xWorkMode : GCVWND_WORKMODE_T.GCVWND_WORKMODE_ERROR;
        
        Log.Info("SwitchWorkMode  m_xWorkModeRestore:   " + m_xWorkModeRestore);
        int rspSetMode = GCloudVoice.GetEngine().SetMode(xWorkMode == GCVWND_WORKMODE_T.GCVWND_WORKMODE_REALTIME ?
            GCloudVoiceMode.RealTime : GCloudVoiceMode.Messages);
        
        Log.Info("SwitchWorkMode SetMode rsp: " + rspSetMode);
        if (rspSetMode != 0)
        {
            return false;
        }
        // Real-time mode is complete once SetMode succeeds; message mode still needs a message
        // key.
        if (xWorkMode == GCVWND_WORKMODE_T.GCVWND_WORKMODE_REALTIME)
        {
            this.m_xWorkMode = xWorkMode;
            return true;
        }
        this.m_xWorkMode = GCVWND_WORKMODE_T.GCVWND_WORKMODE_BUSY_SWITCHING;
        this.m_xMsgType = applyMessageCallbackType;
        // Returns at once; the mode stays BUSY_SWITCHING until OnApplyMessageKeyComplete reports
        // success.
        int rspApplyMessageKey = GCloudVoice.GetEngine().ApplyMessageKey(10000);
        
        Log.Info("SwitchWorkMode ApplyMessageKey rsp: " + rspApplyMessageKey);
        if (rspApplyMessageKey != 0)
        {
            // Clears the pending action when the key request fails, but the mode stays
            // BUSY_SWITCHING.
            this.m_xMsgType = GCVWNDIN_VOICEMSG_TYPE_T.GCVWNDIN_VOICEMSG_TYPE_ERROR;
            return false;
        }
        return true;
    }

    private void restoreWorkMode()
    {
        // Does nothing unless a record or play cycle saved a mode with needRestore.
        if (m_xWorkModeRestore != GCVWND_WORKMODE_T.GCVWND_WORKMODE_ERROR)
            SwitchWorkMode(m_xWorkModeRestore);
    }

    private void resetJoinRoomCountLeft()
    {
        JoinRoomCountLeft = JoinRoomCount;
    }

    private void OnJoinRoomComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string roomName, int memberID)
    {
        Log.Info("OnJoinRoomComplete: " + code + " roomName: " + roomName + " memberID: " + memberID);
        if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC)
        {
            resetJoinRoomCountLeft();
            if (OnJoinRoomCompleteSucMethod != null)
            {
                OnJoinRoomCompleteSucMethod();
            }
        }
        else
        {
            Log.Info(" OnJoinRoomComplete  even error, still init ");
            // Retries go through JoinTeamRoom or JoinNationalRoom, which also switch to real-time
            // mode again.
            if (JoinRoomCountLeft >= 0)
            {
                Log.Info("MicSpeakerInit reInit GcloudVoice Join RoomName: " + roomName + " JoinRoomCountLeft: " + JoinRoomCountLeft);
                --JoinRoomCountLeft;
                if (GCloudVoiceRoomType.TeamRoom == mRoomType)
                {
                    GCloudVoiceView.GetInstance().JoinTeamRoom(roomName);
                }
                else
                {
                    GCloudVoiceView.GetInstance().JoinNationalRoom(roomName);
                }
            }
            else
            {
                // After the last retry fails, the counter is refilled so a later join gets the
                // full retry budget again.
                resetJoinRoomCountLeft();
                Log.Info("MicSpeakerInit reInit GcloudVoice failed too much , RoomName: " + roomName + " JoinRoomCountLeft: " + JoinRoomCountLeft);
            }
        }
    }

    //=========================================
    public int OpenMic()
    {
        Log.Info(" GCloudVoiceView.GetInstance().OpenMic ");
        
        // Returns the engine's raw result code so callers can check it; the same applies to
        // OpenSpeaker.
        int rsp = 0;
        rsp = GCloudVoice.GetEngine().OpenMic();
        
        Log.Info("OpenMicRsp: " + rsp);
        return rsp;
    }

    public void CloseMic()
    {
        Log.Info(" GCloudVoiceView.GetInstance().CloseMic ");
        int rsp = GCloudVoice.GetEngine().CloseMic();
        Log.Info("CloseMicRsp: " + rsp);
    }

    public int OpenSpeaker()
    {
        Log.Info(" GCloudVoiceView.GetInstance().OpenSpeaker ");
        int rsp = 0;
        rsp = GCloudVoice.GetEngine().OpenSpeaker();
        Log.Info("OpenSpeakerRsp: " + rsp);
        return rsp;
    }

    public void CloseSpeaker()
    {
        Log.Info(" GCloudVoiceView.GetInstance().CloseSpeaker ");
        int rsp = GCloudVoice.GetEngine().CloseSpeaker();
        Log.Info("CloseSpeaker: " + rsp);
    }

    public void QuitVoiceRoom(string roomName)
    {
        Log.Info(" GCloudVoiceView.GetInstance().QuitVoiceRoom roomName: " + roomName);
        // Resets the retry budget even when the room name is empty, and unlike QuitRoom, leaves
        // the engine in its current mode.
        resetJoinRoomCountLeft();
        if (string.IsNullOrEmpty(roomName))
        {
            return;
        }
        int rspQuit = GCloudVoice.GetEngine().QuitRoom(roomName, 10000);
        Log.Info("GCloudVoiceView.GetInstance().QuitRoom QuitRoomRsp: " + rspQuit);
    }

    public void QuitRealTimeRoom(string roomName)
    {
        Log.Info(" GCloudVoiceView.GetInstance().QuitRealTimeRoom roomName: " + roomName);
        resetJoinRoomCountLeft();
        if (string.IsNullOrEmpty(roomName))
        {
            return;
        }
        int rspQuit = GCloudVoice.GetEngine().QuitRoom(roomName, 10000);
        Log.Info("GCloudVoiceView.GetInstance().QuitRoom QuitRoomRsp: " + rspQuit);
        // Quitting is followed at once by a switch back to message mode, without waiting for the
        // quit callback.
        SwitchWorkMode(GCVWND_WORKMODE_T.GCVWND_WORKMODE_MESSAGE);
    }

    public void QuitRoom(string roomName)
    {
        Log.Info(" GCloudVoiceView.GetInstance().QuitRoom roomName: " + roomName);
        resetJoinRoomCountLeft();
        if (string.IsNullOrEmpty(roomName))
        {
            return;
        }

        int rspQuit = GCloudVoice.GetEngine().QuitRoom(roomName, 10000);
        Log.Info("GCloudVoiceView.GetInstance().QuitRoom QuitRoomRsp: " + rspQuit);

        SwitchWorkMode(GCVWND_WORKMODE_T.GCVWND_WORKMODE_MESSAGE);
    }

    private void OnQuitRoomComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string roomName, int memberID)
    {
        // Cleared whatever the result code, so a late join failure would retry through
        // JoinNationalRoom.
        mRoomType = GCloudVoiceRoomType.None;
        Log.Info("OnQuitRoomComplete: " + code + " roomName: " + roomName + " memberID: " + memberID);
        if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_QUITROOM_SUCC)
        {
            Log.Info("OnQuitRoomComplete quit room success ");
        }
    }

    public void SetSystemVoice(bool pauseMusic)
    {
        XmlSetting xm = XmlSetting.GetInstance();
        // Pauses or resumes the game's music only when the music setting is on, leaving the music
        // alone otherwise.
        if (pauseMusic)
        {
            if (xm.m_bMusic)
                ShareSounds.Instance.PauseMusic();
        }
        else
        {
            if (xm.m_bMusic)
                ShareSounds.Instance.ResumeMusic();
        }
    }
}
