using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// The bridge to the native TSDK, on the "TSDK" object that StartAppCommand makes. A request is a
/// marshalled U2T* struct: its bytes are copied at once (the caller frees them right after the
/// call) and handed to the native SDK. The SDK answers later; Update takes its answers on the
/// engine's frame, reads each into the struct that its handlers expect and dispatches it on
/// dispatcher as its TSDKMessageEvnet (or TSDKToUnity) event. Answers that go to the program's
/// own entry points (login, game and live notifications, mail and rank data, live voice) pass the
/// partial OnLoginAnswer / OnGameAnswer / OnHallAnswer / OnVoiceAnswer first (TSDKService.Login.cs,
/// .Game.cs, .Hall.cs, .Voice.cs).
/// </summary>
public partial class TSDKService : MonoBehaviour
{
    /// <summary>
    /// The app context's dispatcher. StartAppCommand sets it after AddComponent, so answers wait
    /// in the SDK until it is there.
    /// </summary>
    public static IEventDispatcher dispatcher;

    /// <summary>
    /// The struct that each answer is read into, by its id (a TSDKMessageEvnet or TSDKToUnity
    /// value). An answer not listed here carries the SDK's common answer TSDK_RSP_COMMON_DATA, or
    /// nothing.
    /// </summary>
    static readonly Dictionary<int, Type> s_answerTypes = new Dictionary<int, Type>
    {
        { (int)TSDKToUnity.NotifyLoginInfo, typeof(T2UMsgSetLoginInfo) },
        { (int)TSDKToUnity.NotifySelfInfo, typeof(T2UMsgSelfInfo) },
        { (int)TSDKToUnity.RspCGI, typeof(T2UMsgCGIRsp) },
        { (int)TSDKToUnity.NotifyTransparentData, typeof(T2UMsgNotifyTransparentData) },
        { (int)TSDKToUnity.SC_Notify_Broadcast_KickOut, typeof(T2UNotify_Broadcast_KickOut) },
        { (int)TSDKMessageEvnet.OnTSDKLoginSuccess, typeof(T2UMsgGameLoginSuccess) },
        { (int)TSDKMessageEvnet.OnTSDKLoginFailed, typeof(T2UMsgLoginTSDKFailed) },
        { (int)TSDKMessageEvnet.OnTSDKGetVersion, typeof(T2UMsgGetVersion) },
        { (int)TSDKMessageEvnet.OnTSDKDownLoadCfg, typeof(T2UMsgDownloadCfg) },
        { (int)TSDKMessageEvnet.OnGameUICMD, typeof(T2UMsgGameUICMD) },
        { (int)TSDKMessageEvnet.OnReqNetType, typeof(T2UMsgNetworkType) },
        { (int)TSDKMessageEvnet.OnTSDKMainsvrReconnect, typeof(T2UMsgMainsvrReconnectInfo) },
        { (int)TSDKMessageEvnet.OnTSDKNetworkPingtime, typeof(T2UMsgNetworkPingtime) },
        { (int)TSDKMessageEvnet.OnTSDKUserRelogin, typeof(T2UMsgUserRelogin) },
        { (int)TSDKMessageEvnet.OnTSDKPlyaerUserExit, typeof(T2UMsgUserExit) },
        { (int)TSDKMessageEvnet.OnTSDKLeaveRoom, typeof(T2UMsgLeaveRoom) },
        { (int)TSDKMessageEvnet.OnTSDKGetPersonInfo, typeof(T2UMsgPersonInfo) },
        { (int)TSDKMessageEvnet.OnTSDKGameMessage, typeof(T2UMsgGameMessage) },
        { (int)TSDKMessageEvnet.OnTSDKUserEnter, typeof(T2UMsgUserEnter) },
        { (int)TSDKMessageEvnet.OnTSDKSitFailed, typeof(U2TMsgSitdownResult) },
        { (int)TSDKMessageEvnet.OnTSDKRoomLocked, typeof(T2UMsgRoomLockedInfo) },
        { (int)TSDKMessageEvnet.OnTSDKChatFace, typeof(T2UMsgChatMessage) },
        { (int)TSDKMessageEvnet.OnChatMsgResponse, typeof(T2URSP_ChatMsg) },
        { (int)TSDKMessageEvnet.OnTSDKAIServerInit, typeof(T2UMsgAIServerInit) },
        { (int)TSDKMessageEvnet.OnTSDKAIPlayerMove, typeof(T2UMsgAIPlayerMove) },
        { (int)TSDKMessageEvnet.OnTSDKAISetGameInfo, typeof(T2UMsgAISetGameInfo) },
        { (int)TSDKMessageEvnet.OnTSDKPunish, typeof(T2UMsgPunish) },
        { (int)TSDKMessageEvnet.OnClientExe, typeof(T2UMsgClientExe) },
        { (int)TSDKMessageEvnet.OnNotifyCallPlayer, typeof(T2UMsgNotifyCallPlayer) },
        { (int)TSDKMessageEvnet.OnQueryFreeLimit, typeof(T2UMsgTTWQCheckLimit) },
        { (int)TSDKMessageEvnet.OnGameOnlineNumberRsp, typeof(T2UMsgGameOnlineNum) },
        { (int)TSDKMessageEvnet.OnTSDKMailNum, typeof(T2UMsgMailNum) },
        { (int)TSDKMessageEvnet.OnTSDKMessageChange, typeof(T2UMsgMessageChange) },
        { (int)TSDKMessageEvnet.OnTSDKMessageInfo, typeof(T2UMsgMessageInfo) },
        { (int)TSDKMessageEvnet.OnTSDKQueryPlayerChess, typeof(T2UMsgQueryPlayerChess) },
        { (int)TSDKMessageEvnet.OnTSDKFuPanGetCurChess, typeof(T2UMsgQueryPlayerChess) },
        { (int)TSDKMessageEvnet.OnTSDKFetchPlayerChess, typeof(T2UMsgFetchPlayerChess) },
        { (int)TSDKMessageEvnet.OnTSDKQueryFavoriteChess, typeof(T2UMsgQueryFavoriteChess) },
        { (int)TSDKMessageEvnet.OnTSDKAddFavoriteChess, typeof(T2UMsgAddFavoriteChess) },
        { (int)TSDKMessageEvnet.OnTSDKCancelFavoriteChess, typeof(T2UMsgCancelFavoriteChess) },
        { (int)TSDKMessageEvnet.OnTSDKBroadcastList, typeof(T2UMsgBroadcastList) },
        { (int)TSDKMessageEvnet.OnTSDKHomePageBroadcastList, typeof(T2UMsgBroadcastList) },
        { (int)TSDKMessageEvnet.OnTSDKBroadcastData, typeof(T2UMsgBroadcastDataPara) },
        { (int)TSDKMessageEvnet.OnTSDKNotifyBroadcastData, typeof(T2UMsgNotifyBroadcastDataPara) },
        { (int)TSDKMessageEvnet.OnTSDKWatchChessSearchData, typeof(T2UMsgSearchBroadcast) },
        { (int)TSDKMessageEvnet.OnTSDKRankList, typeof(T2UMsgRelationRank) },
        { (int)TSDKMessageEvnet.OnTSDKGiveDonnerPara, typeof(T2UMsgGiveDonnerPara) },
        { (int)TSDKMessageEvnet.OnTSDKRelationRankExtInfo, typeof(T2UMsgRelationRankExtInfo) },
        { (int)TSDKMessageEvnet.OnTSDKFetchFriendRequest, typeof(T2UMsgFetchFriendRequest) },
        { (int)TSDKMessageEvnet.OnTSDKOnlineListExt, typeof(T2UMsgOnlineListExt) },
        { (int)TSDKMessageEvnet.OnTSDKQuerySingleMirror, typeof(T2UMsgQuerySingleMirror) },
        { (int)TSDKMessageEvnet.OnTSDKBroadcastTalkData, typeof(T2UMsgBroadcastTalkPara) },
        { (int)TSDKMessageEvnet.OnTSDKOnFetchShowInfo, typeof(T2UMsgFetchShowInfoPara) },
        { (int)TSDKMessageEvnet.OnTSDKQueryDateInfo, typeof(T2UMsgQueryDateInfo) },
        { (int)TSDKMessageEvnet.OnTSDKGenerateDateInfo, typeof(T2UMsgGenerateDateInfo) },
        { (int)TSDKMessageEvnet.OnTSDKFetchDateList, typeof(T2UMsgFetchDateList) },
        { (int)TSDKMessageEvnet.OnTSDKTransToclientMsg, typeof(T2UMsgTransToClientMsg) },
        { (int)TSDKMessageEvnet.OnTSDKNotifyTransToClientMsg, typeof(T2UMsgNotifyTransToClientMsg) },
        { (int)TSDKMessageEvnet.OnTSDKOperateFriend, typeof(T2UMsgOperateFriend) },
        { (int)TSDKMessageEvnet.OnTSDKFriendOperateSwitch, typeof(T2UMsgFriendOperateSwitch) },
        { (int)TSDKMessageEvnet.OnTSDSendFeedBack, typeof(T2UMsgSendFeedBack) },
        { (int)TSDKMessageEvnet.OnTSDKNotifyFriendMsg, typeof(T2UMsgNotifyFriendMsg) },
        { (int)TSDKToUnity.RspFetchVoiceRoomData, typeof(T2UMsgRspFetchVoiceRoomDataPara) },
        { (int)TSDKToUnity.NotifyVoiceRoomData, typeof(T2UMsgNotifyVoiceRoomData) },
        { (int)TSDKToUnity.NotifyVoiceRoomStatus, typeof(T2UMsgNotifyVoiceRoomStatus) },
    };

    /// <summary>
    /// Sends one request: size bytes at ptr, a U2T* struct whose first field is its cmdId.
    /// Returns 0 once the SDK has the bytes.
    /// </summary>
    public static int OnTSDKMessage(int size, IntPtr ptr)
    {
        byte[] request = new byte[size];
        Marshal.Copy(ptr, request, 0, size);
        Tsdk.TsdkNative.Send(request);
        return 0;
    }

    /// <summary>
    /// Sends one protobuf message (cbSize bytes at pData) of the type nMID (MSG_TENCENT_TYPE).
    /// </summary>
    public static int OnPBMessage(int nMID, int cbSize, IntPtr pData)
    {
        byte[] message = new byte[cbSize];
        Marshal.Copy(pData, message, 0, cbSize);
        Tsdk.TsdkNative.SendPB(nMID, message);
        return 0;
    }

    void Update()
    {
        if (dispatcher == null)
        {
            return;
        }
        int id;
        byte[] data;
        while (Tsdk.TsdkNative.Receive(out id, out data))
        {
            // One answer that its handler cannot take must not hold up the ones behind it.
            try
            {
                OnAnswer(id, data);
            }
            catch (Exception e)
            {
                Log.Error("TSDKService answer " + id + ": " + e);
            }
        }
    }

    static void OnAnswer(int id, byte[] data)
    {
        Type type;
        object value = null;
        if (s_answerTypes.TryGetValue(id, out type))
        {
            value = Read(data, type);
        }
        else if (data.Length > 0)
        {
            value = Read(data, typeof(TSDK_RSP_COMMON_DATA));
        }

        // An entry point that takes the whole answer sets handled; the others let it go on to the
        // event as well. A part that reads a CGI answer sets handled; the login part goes last and
        // says when none did.
        bool handled = false;
        OnGameAnswer(id, value, ref handled);
        OnHallAnswer(id, value, ref handled);
        OnRecordsAnswer(id, value, ref handled);
        OnSocialAnswer(id, value, ref handled);
        OnMailAnswer(id, value, ref handled);
        OnVoiceAnswer(id, value, ref handled);
        OnLoginAnswer(id, value, ref handled);
        if (handled)
        {
            return;
        }
        if (Enum.IsDefined(typeof(TSDKToUnity), id))
        {
            dispatcher.Dispatch((TSDKToUnity)id, value);
        }
        else
        {
            dispatcher.Dispatch((TSDKMessageEvnet)id, value);
        }
    }

    static partial void OnLoginAnswer(int id, object value, ref bool handled);

    static partial void OnGameAnswer(int id, object value, ref bool handled);

    static partial void OnHallAnswer(int id, object value, ref bool handled);

    static partial void OnRecordsAnswer(int id, object value, ref bool handled);

    static partial void OnSocialAnswer(int id, object value, ref bool handled);

    static partial void OnMailAnswer(int id, object value, ref bool handled);

    static partial void OnVoiceAnswer(int id, object value, ref bool handled);

    /// <summary>
    /// The struct of the given type whose marshalled bytes are data (Pack = 1, as the SDK writes
    /// them).
    /// </summary>
    static object Read(byte[] data, Type type)
    {
        int size = Marshal.SizeOf(type);
        if (data.Length < size)
        {
            throw new ArgumentException(type.Name + " needs " + size + " bytes, the answer has " + data.Length);
        }
        GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            return Marshal.PtrToStructure(handle.AddrOfPinnedObject(), type);
        }
        finally
        {
            handle.Free();
        }
    }
}

namespace RenviNor
{
    /// <summary>
    /// The same service as named from the RenviNor files (RenviNor.TSDKService.OnTSDKMessage).
    /// </summary>
    public class TSDKService : global::TSDKService
    {
    }
}

namespace TSDKSDK
{
    /// <summary>
    /// The same service as named through the SDK's namespace (TSDKSDK.TSDKService.dispatcher).
    /// </summary>
    public class TSDKService : global::TSDKService
    {
    }
}
