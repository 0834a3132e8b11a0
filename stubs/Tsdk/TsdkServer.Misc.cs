// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the notices that the
// server sends on its own — the account is kicked out, punished (banned until a time), an exception
// account, or the client must update. Here they are sent only when a test asks for one
// (TsdkNotices), to the signed-in session; the server keeps no other state for them.
using System;
using System.Text;
using RenviNor;

namespace Tsdk
{
    static partial class TsdkServer
    {
        static void Notify(int id, object value)
        {
            lock (s_lock)
            {
                Answer(id, value);
            }
        }

        internal static void KickOut(string tips)
        {
            T2UNotify_Broadcast_KickOut notice = new T2UNotify_Broadcast_KickOut();
            notice.dwUin = s_session == null ? 0 : s_session.uin;
            notice.iTipsLen = Math.Min(Encoding.UTF8.GetByteCount(tips), 255);
            notice.szTips = Bytes(tips, 256);
            Notify((int)TSDKToUnity.SC_Notify_Broadcast_KickOut, notice);
        }

        internal static void Punish(DateTime until)
        {
            T2UMsgPunish notice = new T2UMsgPunish();
            notice.dwUin = s_session == null ? 0 : s_session.uin;
            notice.iIsPunish = 1;
            notice.szShowMsg = new byte[256];
            notice.iReserver = (int)new DateTimeOffset(until).ToUnixTimeSeconds();
            Notify((int)TSDKMessageEvnet.OnTSDKPunish, notice);
        }

        internal static void UpdateNeeded(int uiCmd, string info, string url)
        {
            T2UMsgGameUICMD notice = new T2UMsgGameUICMD();
            notice.nGameUICmd = uiCmd;
            notice.strInfo = Bytes(info, 256);
            notice.strParam = Bytes(url, 256);
            Notify((int)TSDKMessageEvnet.OnGameUICMD, notice);
        }

        internal static void ExceptionAccount()
        {
            TsdkNative.Queue((int)TSDKMessageEvnet.OnExceptionAccount, new byte[0]);
        }
    }

    /// <summary>What a test asks the game server to send to the signed-in client.</summary>
    public static class TsdkNotices
    {
        public static void KickOut(string tips) { TsdkServer.KickOut(tips); }

        public static void Punish(DateTime until) { TsdkServer.Punish(until); }

        public static void UpdateNeeded(int uiCmd, string info, string url) { TsdkServer.UpdateNeeded(uiCmd, info, url); }

        public static void ExceptionAccount() { TsdkServer.ExceptionAccount(); }
    }
}
