// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the voice rooms of the
// live shows. A show whose data says it has commentary has a voice room, named after the show,
// whose commentator is speaking until the show is over; the stand-in plays no sound (the voice
// engine stand-in plays nothing). As a watcher enters such a show its voice room sends its open
// state; the room's data (cmd 2100) is its open state and its speaker's state, PC-server frames as
// the live frames are. When the show being watched ends, its voice room says that its status
// changed (the watcher then asks for its data again, now closed).
using System;
using System.Collections.Generic;
using RenviNor;
using sellalia;

namespace Tsdk
{
    static partial class TsdkServer
    {
        // True when the request is one of this part's.
        static bool ServeVoice(int cmdId, byte[] request)
        {
            if ((UnityToTSDK)cmdId != UnityToTSDK.CS_LOUTSMSG_VOICEROOMDATA)
            {
                return false;
            }
            U2TMsgREQVOICEROOMDATA asked = Read<U2TMsgREQVOICEROOMDATA>(request);
            LiveShow show = FindShow(asked.stShowKey.iShowID);
            T2UMsgRspFetchVoiceRoomDataPara answer = new T2UMsgRspFetchVoiceRoomDataPara();
            answer.iResultID = show == null ? 1 : 0;
            answer.szTransparent = asked.szTransparent ?? new byte[32];
            answer.nTransparentLen = asked.nTransparentLen;
            List<byte[]> frames = new List<byte[]>();
            if (show != null)
            {
                bool open = show.hasCommentary && !Over(show);
                frames.Add(Frame(MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_OPENSTATE, new proto.RVModeNotifyOpenStateResponse { uid = 0, room_no = show.roomId, is_opened = open }));
                if (open)
                {
                    frames.Add(Frame(MsgTypeID.MTID_SC_NOTIFY_SPEAKSTATE, new proto.NotifySpeakStateResponse { room_no = show.roomId, is_speaking = true, voice_room_name = "voice-" + show.showId }));
                }
            }
            answer.szCode = Code(frames, out answer.iCodeLen);
            Answer((int)TSDKToUnity.RspFetchVoiceRoomData, answer);
            return true;
        }

        // A watcher enters the show (its frames were just sent): a show with commentary has its
        // voice room send its open state.
        static void EnterVoiceRoom(LiveShow show, TShowKey key)
        {
            if (show == null || !show.hasCommentary || Over(show))
            {
                return;
            }
            T2UMsgNotifyVoiceRoomData notify = new T2UMsgNotifyVoiceRoomData();
            notify.stShowKey = key;
            List<byte[]> frames = new List<byte[]> { Frame(MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_OPENSTATE, new proto.RVModeNotifyOpenStateResponse { uid = 0, room_no = show.roomId, is_opened = true }) };
            notify.szCode = Code(frames, out notify.iCodeLen);
            Answer((int)TSDKToUnity.NotifyVoiceRoomData, notify);
        }

        // The show's commentary ended with it: the watcher is told that its voice room changed.
        static void VoiceRoomChanged(LiveShow show)
        {
            T2UMsgNotifyVoiceRoomStatus notify = new T2UMsgNotifyVoiceRoomStatus();
            notify.stShowKey.iGameID = GameDefine.GameId;
            notify.stShowKey.iShowType = show.showType;
            notify.stShowKey.iShowID = show.showId;
            Answer((int)TSDKToUnity.NotifyVoiceRoomStatus, notify);
        }

        // The frames back to back in the 30720 bytes of a code stream; length is the part used.
        static byte[] Code(List<byte[]> frames, out int length)
        {
            byte[] code = new byte[30720];
            length = 0;
            foreach (byte[] frame in frames)
            {
                Buffer.BlockCopy(frame, 0, code, length, frame.Length);
                length += frame.Length;
            }
            return code;
        }
    }
}
