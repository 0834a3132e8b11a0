using System.Collections.Generic;
using System.IO;
using RenviNor;

/// <summary>
/// The live show's voice commentary. A code stream (szCode) holds PC-server frames back to back,
/// as the live frames do. The frames that the show's voice room sends as the watcher enters it go
/// to TSDKLiveProcess.LiveProcessRealTimeVoiceEnterRoom, which asks for the room's data
/// (CS_LOUTSMSG_VOICEROOMDATA) when its voice mode is open; a change of the room's status asks
/// for the data again; the data answered goes to TSDKLiveProcess.LiveProcessRealTimeVoice,
/// which sets the live room's voice state and tells the live view.
/// </summary>
public partial class TSDKService
{
    static partial void OnVoiceAnswer(int id, object value, ref bool handled)
    {
        switch (id)
        {
            case (int)TSDKToUnity.NotifyVoiceRoomData:
                T2UMsgNotifyVoiceRoomData notify = (T2UMsgNotifyVoiceRoomData)value;
                if (IsWatched(notify.stShowKey))
                {
                    foreach (NetMessage frame in Frames(notify.szCode, notify.iCodeLen))
                    {
                        TSDKLiveProcess.LiveProcessRealTimeVoiceEnterRoom(frame.msgTypeID(), frame.rawProto(), 0, frame.rawProto().Length);
                    }
                }
                handled = true;
                break;
            case (int)TSDKToUnity.NotifyVoiceRoomStatus:
                if (IsWatched(((T2UMsgNotifyVoiceRoomStatus)value).stShowKey))
                {
                    dispatcher.Dispatch(UnityToTSDK.CS_LOUTSMSG_VOICEROOMDATA);
                }
                handled = true;
                break;
            case (int)TSDKToUnity.RspFetchVoiceRoomData:
                T2UMsgRspFetchVoiceRoomDataPara data = (T2UMsgRspFetchVoiceRoomDataPara)value;
                if (data.iResultID == 0)
                {
                    foreach (NetMessage frame in Frames(data.szCode, data.iCodeLen))
                    {
                        TSDKLiveProcess.LiveProcessRealTimeVoice(frame.msgTypeID(), frame.rawProto());
                    }
                }
                handled = true;
                break;
        }
    }

    /// <summary>True for the show that the live room is on.</summary>
    static bool IsWatched(TShowKey key)
    {
        return key.iShowID == LiveInfo.IShowID && key.iShowType == LiveInfo.IShowType;
    }

    /// <summary>The frames of the first length bytes of code.</summary>
    static List<NetMessage> Frames(byte[] code, int length)
    {
        List<NetMessage> frames = new List<NetMessage>();
        MemoryStream rest = new MemoryStream();
        rest.Write(code, 0, length);
        NetMessage frame = new NetMessage();
        while (frame.extractFromBytes(ref rest))
        {
            frames.Add(frame);
            frame = new NetMessage();
        }
        return frames;
    }
}
