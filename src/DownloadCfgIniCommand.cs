/*
 * Builds a config download request with command id 50 from the event's nShuffId and file name,
 * marshals it into unmanaged memory, passes the pointer and size to TSDKService.OnTSDKMessage and
 * then frees the block.
 */
using System;
using System.Text;
using strange.extensions.command.impl;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using LitJson;
using UnityEngine;

public class DownloadCfgIniCommand : EventCommand
{
    public override void Execute()
    {
        DownloadCfgIni data = (DownloadCfgIni)evt.data;
        Log.Info("DownloadCfgIniCommand filename: " + data.strFileName);
        RenviNor.U2TMsgDownloadCfgReq msg;
        msg.cmdId = 50;
        msg.nShuffId = data.nShuffId;
        // The name goes into a fixed 129-byte field in the platform default encoding, and the
        // bytes after it stay zero.
        msg.strFileName = new byte[129];
        byte[] sz_tmp = System.Text.Encoding.Default.GetBytes(data.strFileName);
        System.Buffer.BlockCopy(sz_tmp, 0, msg.strFileName, 0, sz_tmp.Length);
        int size = Marshal.SizeOf(msg);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        // false is passed because the freshly allocated block holds no earlier structure to
        // release.
        Marshal.StructureToPtr(msg, ptr, false);
        int tf = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
