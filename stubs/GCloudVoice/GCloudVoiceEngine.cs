// Stand-in for the GCloudVoice SDK (IGCloudVoice, its engine and enums): a voice engine on a machine
// without a microphone. Keys and rooms are granted; recording and opening the mic fail; there is no
// voice file store, so a voice message cannot be downloaded. Completion callbacks run on Poll, as the
// SDK's do. The work-mode enums are the ones GCloudVoiceView keeps its state in.
using System;
using System.Collections.Generic;
using System.IO;

namespace gcloud_voice
{
    public enum GCloudVoiceMode { RealTime, Messages }

    public enum GCloudVoiceRole { AUDIENCE }

    public enum GCloudVoiceRoomType { None, TeamRoom, NationalRoom }

    public enum GCVWND_WORKMODE_T
    {
        GCVWND_WORKMODE_ERROR,
        GCVWND_WORKMODE_MESSAGE,
        GCVWND_WORKMODE_REALTIME,
        GCVWND_WORKMODE_BUSY_SWITCHING,
    }

    public enum GCVWNDIN_VOICEMSG_TYPE_T
    {
        GCVWNDIN_VOICEMSG_TYPE_ERROR,
        GCVWNDIN_VOICEMSG_TYPE_SENDRECORD,
        GCVWNDIN_VOICEMSG_TYPE_PLAYVOICEMSG,
    }

    public interface IGCloudVoice
    {
        enum GCloudVoiceCompleteCode
        {
            GV_ON_JOINROOM_SUCC,
            GV_ON_QUITROOM_SUCC,
            GV_ON_MESSAGE_KEY_APPLIED_SUCC,
            GV_ON_UPLOAD_RECORD_DONE,
            GV_ON_DOWNLOAD_RECORD_DONE,
            GV_ON_PLAYFILE_DONE,
        }

        delegate void ApplyMessageKeyCompleteHandler(GCloudVoiceCompleteCode code);
        delegate void JoinRoomCompleteHandler(GCloudVoiceCompleteCode code, string roomName, int memberID);
        delegate void QuitRoomCompleteHandler(GCloudVoiceCompleteCode code, string roomName, int memberID);
        delegate void UploadReccordFileCompleteHandler(GCloudVoiceCompleteCode code, string filepath, string fileid);
        delegate void DownloadRecordFileCompleteHandler(GCloudVoiceCompleteCode code, string filepath, string fileid);
        delegate void PlayRecordFilCompleteHandler(GCloudVoiceCompleteCode code, string filepath);

        event ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
        event JoinRoomCompleteHandler OnJoinRoomComplete;
        event QuitRoomCompleteHandler OnQuitRoomComplete;
        event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        event PlayRecordFilCompleteHandler OnPlayRecordFilComplete;

        int SetAppInfo(string appID, string appKey, string openID);
        int Init();
        int invoke(int cmd, int param1, int param2, int[] output);
        int Poll();
        int Pause();
        int Resume();
        int SetMode(GCloudVoiceMode mode);
        int ApplyMessageKey(int msTimeout);
        int StartRecording(string filePath);
        int StopRecording();
        int UploadRecordedFile(string filePath, int msTimeout, bool permanent);
        int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout, bool permanent);
        int PlayRecordedFile(string downloadFilePath);
        int StopPlayFile();
        int JoinTeamRoom(string roomName, int msTimeout);
        int JoinNationalRoom(string roomName, GCloudVoiceRole role, int msTimeout);
        int QuitRoom(string roomName, int msTimeout);
        int OpenMic();
        int CloseMic();
        int OpenSpeaker();
        int CloseSpeaker();
    }

    public class GCloudVoiceEngine : IGCloudVoice
    {
        private const int Succ = 0;
        private const int NeedSetAppInfo = 1;
        private const int NeedInit = 2;
        private const int ModeStateError = 3;
        private const int NotInRoom = 4;
        private const int NoMicrophone = 5;
        private const int NothingRecorded = 6;
        private const int FileNotFound = 7;

        public event IGCloudVoice.ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
        public event IGCloudVoice.JoinRoomCompleteHandler OnJoinRoomComplete;
        public event IGCloudVoice.QuitRoomCompleteHandler OnQuitRoomComplete;
        public event IGCloudVoice.UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        public event IGCloudVoice.DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        public event IGCloudVoice.PlayRecordFilCompleteHandler OnPlayRecordFilComplete;

        private readonly Queue<Action> completed = new Queue<Action>();
        private readonly List<string> rooms = new List<string>();
        private bool hasAppInfo;
        private bool initialized;
        private GCloudVoiceMode mode = GCloudVoiceMode.Messages;

        public int SetAppInfo(string appID, string appKey, string openID)
        {
            hasAppInfo = true;
            return Succ;
        }

        public int Init()
        {
            if (!hasAppInfo) return NeedSetAppInfo;
            initialized = true;
            return Succ;
        }

        /// <summary>
        /// The command and both parameters are ignored and output is left untouched in this stub,
        /// which only reports whether Init ran, while the SDK's invoke carries the command out.
        /// </summary>
        public int invoke(int cmd, int param1, int param2, int[] output)
        {
            return initialized ? Succ : NeedInit;
        }

        public int Poll()
        {
            for (int n = completed.Count; n > 0; n--) completed.Dequeue()();
            return Succ;
        }

        /// <summary>
        /// Pause and Resume change nothing in this stub, while the SDK's engine pauses and resumes
        /// its audio on them.
        /// </summary>
        public int Pause() { return Succ; }

        public int Resume() { return Succ; }

        public int SetMode(GCloudVoiceMode mode)
        {
            if (!initialized) return NeedInit;
            this.mode = mode;
            return Succ;
        }

        public int ApplyMessageKey(int msTimeout)
        {
            if (!initialized) return NeedInit;
            if (mode != GCloudVoiceMode.Messages) return ModeStateError;
            completed.Enqueue(delegate
            {
                if (OnApplyMessageKeyComplete != null) OnApplyMessageKeyComplete(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC);
            });
            return Succ;
        }

        public int StartRecording(string filePath) { return NoMicrophone; }

        public int StopRecording() { return NothingRecorded; }

        public int UploadRecordedFile(string filePath, int msTimeout, bool permanent) { return NothingRecorded; }

        // Voice messages live in the voice service's file store, which this machine does not have.
        public int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout, bool permanent) { return FileNotFound; }

        public int PlayRecordedFile(string downloadFilePath)
        {
            // Only the file's existence is checked here: no audio is played, and the done callback
            // comes on the next Poll, where the SDK plays the file through the speaker first.
            if (!File.Exists(downloadFilePath)) return FileNotFound;
            completed.Enqueue(delegate
            {
                if (OnPlayRecordFilComplete != null) OnPlayRecordFilComplete(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE, downloadFilePath);
            });
            return Succ;
        }

        public int StopPlayFile() { return Succ; }

        public int JoinTeamRoom(string roomName, int msTimeout) { return Join(roomName); }

        public int JoinNationalRoom(string roomName, GCloudVoiceRole role, int msTimeout) { return Join(roomName); }

        private int Join(string roomName)
        {
            if (!initialized) return NeedInit;
            if (mode != GCloudVoiceMode.RealTime) return ModeStateError;
            if (!rooms.Contains(roomName)) rooms.Add(roomName);
            // Nobody else is in a room here, so this engine is its first member, id 0.
            completed.Enqueue(delegate
            {
                if (OnJoinRoomComplete != null) OnJoinRoomComplete(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC, roomName, 0);
            });
            return Succ;
        }

        public int QuitRoom(string roomName, int msTimeout)
        {
            if (!rooms.Remove(roomName)) return NotInRoom;
            completed.Enqueue(delegate
            {
                if (OnQuitRoomComplete != null) OnQuitRoomComplete(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_QUITROOM_SUCC, roomName, 0);
            });
            return Succ;
        }

        public int OpenMic() { return rooms.Count == 0 ? NotInRoom : NoMicrophone; }

        public int CloseMic() { return Succ; }

        public int OpenSpeaker() { return rooms.Count == 0 ? NotInRoom : Succ; }

        public int CloseSpeaker() { return Succ; }
    }
}
