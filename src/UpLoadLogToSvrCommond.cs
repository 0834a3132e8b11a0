/*
 * Uploads error-log text as a feedback message through the SDK, but only when the URL config's
 * AutoUploadLog value is exactly 1. Execute prefixes the text and hands it to the static
 * SendFeedBack. SendFeedBack packs the content, an IP field and a version string into fixed byte
 * buffers, marshals the struct into unmanaged memory and passes it to TSDKService.OnTSDKMessage.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using strange.extensions.command.impl;
using UnityEngine;

public class UpLoadLogToSvrCommond : EventCommand
{
    public override void Execute()
    {
        Log.Info("UpLoadLogToSvrCommond autoUpLoad Flag: " + GameUrlConfigManager.GetInstance().AutoUploadLog);
        //只有指定上传日志的链接开关后才会上传日志
        if (GameUrlConfigManager.GetInstance().AutoUploadLog != 1)
        {
            Log.Info("AutoUploadLog is disable !");
            return;
        }

        //拼装请求信息
        string strContent = (string)evt.data;
        // An empty payload gets a fixed label, and other text gets an "Error" prefix, so "timeout"
        // becomes "Errortimeout". A null payload does not equal string.Empty and becomes just
        // "Error".
        if (strContent == string.Empty)
        {
            strContent = "Error日志上报";
        }
        else {
            strContent = "Error" + strContent;
        }
        SendFeedBack(strContent);
    }

    /// <summary>
    /// Sends the text as feedback (command 310, feedback id 1153) with the version; the error log
    /// and the feedback panel (SendFeedBackCommand) both send this way.
    /// </summary>
    public static void SendFeedBack(string strContent)
    {
        RenviNor.U2TMsgSendFeedBackReq msg = new RenviNor.U2TMsgSendFeedBackReq();
        msg.cmdId = 310;
        msg.nFid = 1153;
        string LocalIp = string.Empty;
        string version = PlayerLoginDataMgr.GetInstance().GetVersion();

        version = "Android_" + PlayerLoginDataMgr.GetInstance().GetVersion();

        msg.szContent = new byte[1024];
        // The content is encoded with Encoding.Default and cut at 1024 bytes by Math.Min, so
        // longer logs are truncated rather than throwing.
        byte[] bGuidBuff1 = Encoding.Default.GetBytes(strContent);
        Buffer.BlockCopy(bGuidBuff1, 0, msg.szContent, 0, Math.Min(bGuidBuff1.Length, msg.szContent.Length));

        msg.szIP = new byte[128];
        byte[] bGuidBuff2 = Encoding.Default.GetBytes(LocalIp);
        Buffer.BlockCopy(bGuidBuff2, 0, msg.szIP, 0, bGuidBuff2.Length);

        msg.szInfo = new byte[128];
        byte[] bGuidBuff3 = Encoding.Default.GetBytes(version);
        // The IP and version copies have no length limit, so their encoded text must be at most
        // 128 bytes or BlockCopy throws ArgumentException.
        Buffer.BlockCopy(bGuidBuff3, 0, msg.szInfo, 0, bGuidBuff3.Length);




        int Len1 = Marshal.SizeOf(msg);
        IntPtr Ptr1 = Marshal.AllocHGlobal(Len1);
        Marshal.StructureToPtr(msg, Ptr1, false);
        int ret = TSDKService.OnTSDKMessage(Len1, Ptr1);
        Marshal.FreeHGlobal(Ptr1);
    }

    /// <summary>
    /// Returns the last address in the host's DNS entry. An empty address list gives index -1 and
    /// throws.
    /// </summary>
    private string GetIP()
    {
        string hostname = Dns.GetHostName();
        IPHostEntry iPHostEntry = Dns.GetHostEntry(hostname);
        IPAddress[] iPAddresses = iPHostEntry.AddressList;
        return iPAddresses[iPAddresses.Length - 1].ToString();
    }
}
