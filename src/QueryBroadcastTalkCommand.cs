using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using strange.extensions.command.impl;

/// <summary>
/// Says something in the live show's chat (StBroadcastReqData; kind 1 text, 3 voice file id,
/// 4 reference branch as a protobuf AddRefBranchResponse). With the PC chat server it goes to the
/// show's message room (MiscCommands), which sends it back to every member; else to the SDK
/// (U2TMsgBroadcastTalkPara, cmdId 256), answered by OnTSDKBroadcastTalkData.
/// </summary>
public class QueryBroadcastTalkCommand : EventCommand
{
    /// <summary>The last line said through the SDK, which its answer confirms (BroadcastTalkRspCommand).</summary>
    public static StBroadcastReqData LastRequest;

    public override void Execute()
    {
        StBroadcastReqData data = (StBroadcastReqData)evt.data;
        byte[] body = data.szMsg ?? new byte[0];
        if (AppData.instance.IsUsingPCServer)
        {
            MiscCommands misc = SingletonBase<NetCommandsFactory>.instance.MiscCommands;
            if (data.iType == 4)
            {
                proto.AddRefBranchResponse branch = ProtoBuf.Serializer.Deserialize<proto.AddRefBranchResponse>(new MemoryStream(body));
                misc.SendRefBranchToMessageRequest(branch.set_piece_branch);
            }
            else if (data.iType == 3)
            {
                misc.SendVoiceToMessageRequest(Encoding.UTF8.GetString(body), false, 0);
            }
            else
            {
                misc.SendWordToMessageRequest(Encoding.UTF8.GetString(body));
            }
            return;
        }

        LastRequest = data;
        RenviNor.U2TMsgBroadcastTalkPara msg = new RenviNor.U2TMsgBroadcastTalkPara();
        msg.cmdId = (int)RenviNor.UnityToTSDK.BroadcastTalk;
        msg.szTransparent = new byte[32];
        msg.stShowKey.iShowType = data.iShowType;
        msg.stShowKey.iShowID = data.iShowID;
        msg.stPlayerInfo.szNick = Fixed(Encoding.UTF8.GetBytes(data.szNick ?? string.Empty), 32, out msg.stPlayerInfo.nNickLen);
        msg.stPlayerInfo.szAlbum = Fixed(Encoding.UTF8.GetBytes(data.szAlbum ?? string.Empty), 256, out msg.stPlayerInfo.nAlbumLen);
        msg.stPlayerInfo.szExtInfo = new byte[32];
        msg.stPlayerInfo.dwUin = data.dwUin;
        msg.stPlayerInfo.iAccountType = data.iAccountType;
        msg.stPlayerInfo.iClientType = data.iClientType;
        msg.stPlayerInfo.iReserve1 = data.iReserve1;
        msg.stPlayerInfo.iReserve2 = data.iReserve2;
        msg.stPlayerInfo.iReserve3 = data.iReserve3;
        msg.stPlayerInfo.iReserve4 = data.iReserve4;
        msg.iType = data.iType;
        msg.iTalkID = data.iTalkID;
        msg.szMsg = Fixed(body, 1024, out msg.nMsgLen);

        int iLen = Marshal.SizeOf(msg);
        IntPtr ptr = Marshal.AllocHGlobal(iLen);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(iLen, ptr);
        Marshal.FreeHGlobal(ptr);
    }

    /// <summary>bytes in a buffer of size, cut to fit; len is the part used.</summary>
    static byte[] Fixed(byte[] bytes, int size, out short len)
    {
        byte[] buf = new byte[size];
        len = (short)Math.Min(bytes.Length, size);
        Buffer.BlockCopy(bytes, 0, buf, 0, len);
        return buf;
    }
}
