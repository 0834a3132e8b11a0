using System;
using System.Reflection;
using System.Runtime.InteropServices;
using sellalia;
using ZalnoMex;

/// <summary>
/// Sends a game request (ReqMsgTV) to the game server through the TSDK: the TDR-packed request
/// travels in a U2TMsgGameMessage (UnityToTSDK.SendGameMessage). The server's answers come back as
/// game notifications (TSDKGameProcess).
/// </summary>
public class TSDKSend
{
    /// <summary>
    /// The request body holds 1024 bytes (U2TMsgGameMessage.messageBody).
    /// </summary>
    const int MessageBodySize = 1024;

    /// <summary>
    /// Packs req and sends it. checkSyn is the client's sync state: it goes into the request's
    /// stCheckSyn when the selected request has one, so the server can tell a stale request.
    /// </summary>
    public static void SendGameMessage(ReqMsgTV req, tagCheckSyn checkSyn)
    {
        SetCheckSyn(req.stValue.select(req.iType), checkSyn);

        byte[] body = new byte[MessageBodySize];
        int used = 0;
        tsf4g_tdr_csharp.TdrError.ErrorType ret = req.pack(ref body, MessageBodySize, ref used, 0);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            Log.Error("TSDKSend.SendGameMessage type " + req.iType + " not packed: " + ret);
            return;
        }

        RenviNor.U2TMsgGameMessage msg = new RenviNor.U2TMsgGameMessage();
        msg.cmdId = (int)RenviNor.UnityToTSDK.SendGameMessage;
        msg.msgBodyLen = used;
        msg.messageBody = new byte[MessageBodySize];
        Buffer.BlockCopy(body, 0, msg.messageBody, 0, used);

        int size = Marshal.SizeOf(msg);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }

    /// <summary>
    /// The request classes that carry a sync check hold it in a CheckSyn field named stCheckSyn.
    /// </summary>
    static void SetCheckSyn(object request, tagCheckSyn checkSyn)
    {
        if (request == null)
        {
            return;
        }
        FieldInfo field = request.GetType().GetField("stCheckSyn");
        if (field == null || field.FieldType != typeof(CheckSyn))
        {
            return;
        }
        CheckSyn value = (CheckSyn)field.GetValue(request);
        if (value == null)
        {
            value = new CheckSyn();
            field.SetValue(request, value);
        }
        value.nSynStatus = checkSyn.nSynStatus;
        value.iSynSeqID = checkSyn.iSynSeqID;
        value.iCheckSum = checkSyn.iCheckSum;
    }
}
