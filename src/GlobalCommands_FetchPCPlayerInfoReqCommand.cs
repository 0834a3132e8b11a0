/*
 * Event commands that connect UI events to native CGI requests and handle their replies. Request
 * commands build a U2TMsgCGIReq through CGIMaker, copy it into unmanaged memory and pass the
 * pointer to TSDKService. Reply commands cast evt.data to the reply type and then either
 * re-dispatch it or act on it. A successful download reply saves the record as an SGF file,
 * requests info for both players, sets the chess name and then loads the record scene.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using RenviNor;
public class DownPlayerChessBookReqCommand : EventCommand
{
    public override void Execute()
    {
        string chessbookId = (string)evt.data;
        // Each chessbook id produces two separate native requests: one for the record itself and
        // one for its rich comments.
        sendCGIRequest(CGIMaker.DownPlayerChessBook(chessbookId));//下载棋谱
        sendCGIRequest(CGIMaker.DownPlayerChessBookRichComment(chessbookId));
    }

    /// <summary>
    /// Marshal.SizeOf gives the buffer size from the struct layout. The struct is copied into a new
    /// HGlobal buffer and the pointer and size go to the native side. The buffer is freed as soon
    /// as the call returns, so the bytes must be consumed during that call.
    /// </summary>
    private void sendCGIRequest(U2TMsgCGIReq cmd)
    {
        int msgSize = Marshal.SizeOf(cmd);

        IntPtr pBuffer = Marshal.AllocHGlobal(msgSize);
        Marshal.StructureToPtr(cmd, pBuffer, false);

        int iRet = TSDKService.OnTSDKMessage(msgSize, pBuffer);

        Marshal.FreeHGlobal(pBuffer);
    }
}
public class DownPlayerChessBookRspCommand : EventCommand
{
    public override void Execute()
    {
        MsgCGISearchChessBook msg = (MsgCGISearchChessBook)evt.data;
        if (0 == msg.result)
        {
            // The file name comes from AppData.DownChessBookId, not from the reply, so that id
            // must be set before the download is requested.
            FileManager.CreateModelFile(FileManager.GetChessPath(), SingletonBase<AppData>.instance.DownChessBookId + ".sgf", msg.data, msg.data.Length);
            PCChessBookPlayerInfo playerinfo = SingletonBase<AppData>.instance.GetPCChessBookPlayerInfo();
            int clienttype;
            clienttype = playerinfo.clienttype;
            // A stored clienttype of 1 is sent as 32, and any other value is sent unchanged.
            if (playerinfo.clienttype == 1)
            {
                clienttype = 32;
            }
            // One player-info request is sent per side, each with an empty name, and both use the
            // same clienttype.
            GlobalView.Instance.dispatcher.Dispatch(GlobalViewEvent.FetchPCPlayerInfoReqViewEvent, new PCPersonReq(playerinfo.blackUid, string.Empty, clienttype));
            GlobalView.Instance.dispatcher.Dispatch(GlobalViewEvent.FetchPCPlayerInfoReqViewEvent, new PCPersonReq(playerinfo.whiteUid, string.Empty, clienttype));

            // The path is built the same way as the file written above, so both must use the same
            // directory and suffix.
            SingletonBase<AppData>.instance.SetChessName(FileManager.GetChessPath() + SingletonBase<AppData>.instance.DownChessBookId + ".sgf");
            // The record scene is loaded only after the chess name has been set, so the scene can
            // find the file.
            dispatcher.Dispatch(GlobalCommandEvent.OnLoadRecordSceneCmd);
        }
    }
}
public class FetchPCPlayerInfoReqCommand : EventCommand
{
    public override void Execute()
    {
        PCPersonReq req = (PCPersonReq)evt.data;
        U2TMsgCGIReq cmd = CGIMaker.FetchPCPlayerInfo(req.uin, req.name, req.ClientType);

        int msgSize = Marshal.SizeOf(cmd);

        IntPtr pBuffer = Marshal.AllocHGlobal(msgSize);
        Marshal.StructureToPtr(cmd, pBuffer, false);

        int iRet = TSDKService.OnTSDKMessage(msgSize, pBuffer);

        Marshal.FreeHGlobal(pBuffer);
    }
}
public class FetchPCPlayerInfoRspCommand : EventCommand
{
    public override void Execute()
    {
        // The whole evt object is forwarded, not just evt.data, so the handler receives the
        // wrapper.
        dispatcher.Dispatch(RecordCommandEvent.FetchPCChessPlayerInfoRspCmd, evt);
    }
}
public class GetPCChessHeaderUrlRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(ChessBookListCommandEvent.GetPCChessHeaderUrlRspCmd, evt.data);
        Log.Info("GetPCChessHeaderUrlRspCommand");
    }
}
public class SearchPlayerChessBookListCommand : EventCommand
{
    public override void Execute()
    {
        SearchPlayerChessReq req = (SearchPlayerChessReq)evt.data;
        U2TMsgCGIReq cmd;
        // A non-null userName selects the per-player search. Otherwise a lastCode of 0 uses the
        // overload without a lastCode, and any other value passes it on.
        if (req.userName != null)
        {
            cmd = CGIMaker.SearchPlayerChessBookList(req.type, req.lastCode, req.userName);
        }
        else
        {
            if (req.lastCode == 0)
                cmd = CGIMaker.SearchChessBookList(req.type);
            else
                cmd = CGIMaker.SearchChessBookList(req.type, req.lastCode);
        }
        int msgSize = Marshal.SizeOf(cmd);

        IntPtr pBuffer = Marshal.AllocHGlobal(msgSize);
        Marshal.StructureToPtr(cmd, pBuffer, false);

        int iRet = TSDKService.OnTSDKMessage(msgSize, pBuffer);

        Marshal.FreeHGlobal(pBuffer);
    }
}
public class SearchPlayerChessBookListRspCommand : EventCommand
{
    public override void Execute()
    {
        MsgCGISearchChessBook msg = (MsgCGISearchChessBook)evt.data;

        SearchPlayerChessRsp rsp = new SearchPlayerChessRsp();
        rsp.result = msg.result;
        // The data is decoded as UTF-8 whatever the result, and the reply is dispatched on failure
        // as well. Only a result of 0 is parsed into PCChessBookManager.
        rsp.data = System.Text.Encoding.UTF8.GetString(msg.data);

        if (0 == rsp.result)
        {
            SingletonBase<PCChessBookManager>.instance.AddData(rsp.data);
        }
        dispatcher.Dispatch(ChessBookListCommandEvent.SearchPlayerChessRspCmd, rsp);
    }
}
