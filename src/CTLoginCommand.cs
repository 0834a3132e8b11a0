using System;
using System.Text;
using strange.extensions.command.impl;
using System.Runtime.InteropServices;
using LitJson;
using UnityEngine;
using System.Security.Cryptography;

public class CTLoginCommand : EventCommand
{
    public override void Execute()
    {
        Log.Info("onCtLoginHanlder_Called");
        CtLoginData data = (CtLoginData)evt.data;
        RenviNor.U2TMsgCtLogin msg = new RenviNor.U2TMsgCtLogin();
        msg.cmdId = 4;
        // Fixed 20-byte fields. The ASCII bytes fill the start and the remaining bytes stay zero; a
        // longer text (with its NUL) is cut at 20 bytes.
        msg.uin = new byte[20];
        byte[] tmp = System.Text.Encoding.ASCII.GetBytes(data.uin);
        System.Buffer.BlockCopy(tmp, 0, msg.uin, 0, Math.Min(tmp.Length, msg.uin.Length));
        msg.pwd = new byte[20];
        byte[] tmp1 = System.Text.Encoding.ASCII.GetBytes(data.pwd);
        System.Buffer.BlockCopy(tmp1, 0, msg.pwd, 0, Math.Min(tmp1.Length, msg.pwd.Length));
        // The unmanaged copy is freed right after the call, so the native side must not keep the
        // pointer.
        int size = Marshal.SizeOf(msg);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);
        int tf = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
