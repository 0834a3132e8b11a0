// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the notices that the
// server sends on its own — the account is kicked out, punished (banned until a time), an exception
// account, or the client must update — from what the data folder holds. At sign-in, a client older
// than the newest (tsdk-version.txt: "version<TAB>update command (2 may, 3 must)<TAB>text<TAB>url")
// is told to update. With the hall's first online poll of a sign-in, a punished account (a line
// "account<TAB>until yyyy-MM-dd HH:mm" of tsdk-punished.txt) is told it is banned, and an exception
// account (one a line of tsdk-exception.txt) is told so. A session whose account has signed in since
// from another program on the same data folder (a later line of tsdk-online.txt) is kicked out at its
// next request. The hall's lock query (command 15) is answered with the lock of the player's
// unfinished game (TsdkServer.Game.cs), else as not locked.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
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

        // True when the request is one of this part's.
        static bool ServeMisc(int cmdId, byte[] request)
        {
            if (cmdId != (int)NECmd.NEC_CMDID_QBW2U_SCENECLIENT_QUERYLOCKSTAGE)
            {
                return false;
            }
            Answer((int)TSDKMessageEvnet.OnTSDKRoomLocked, RoomLocked(HeldGame()));
            return true;
        }

        // The sign-in that the hall's notices were sent to (account name and login count).
        static string s_noticed;

        // The notices of the signed-in account, once a sign-in (TsdkServer.Hall.cs: the online poll).
        static void HallNotices()
        {
            if (s_session == null || s_noticed == s_session.name + " " + s_session.logins)
            {
                return;
            }
            s_noticed = s_session.name + " " + s_session.logins;
            string[] punished = DataLines("tsdk-punished.txt").LastOrDefault(l => l[0] == s_session.name && l.Length > 1);
            DateTime until;
            if (punished != null && DateTime.TryParseExact(punished[1], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out until) && until > DateTime.Now)
            {
                Punish(until);
            }
            if (DataLines("tsdk-exception.txt").Any(l => l[0] == s_session.name))
            {
                ExceptionAccount();
            }
        }

        // The update notice of a client older than the newest, at sign-in.
        static void SignInNotices(Account account)
        {
            string[] newest = DataLines("tsdk-version.txt").FirstOrDefault(l => l.Length == 4);
            System.Version version;
            if (newest != null && System.Version.TryParse(newest[0], out version) && version > System.Version.Parse(Version))
            {
                UpdateNeeded(int.Parse(newest[1]), newest[2], newest[3]);
            }
        }

        // Kicks the session out when its account has signed in from another program since.
        static void KickIfSignedInElsewhere()
        {
            string[] last = s_session == null ? null : OnlineLines().LastOrDefault(l => l[0] == s_session.name);
            if (last != null && last[1] != Environment.ProcessId.ToString())
            {
                KickOut("您的账号在另一台设备登录");
                s_session = null;
            }
        }

        // The lines of a file of the data folder, split at tabs; none when it is absent.
        static string[][] DataLines(string name)
        {
            string file = Path.Combine(UnityEngine.Application.persistentDataPath, name);
            return File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToArray() : new string[0][];
        }

        static void KickOut(string tips)
        {
            T2UNotify_Broadcast_KickOut notice = new T2UNotify_Broadcast_KickOut();
            notice.dwUin = s_session == null ? 0 : s_session.uin;
            notice.iTipsLen = Math.Min(Encoding.UTF8.GetByteCount(tips), 255);
            notice.szTips = Bytes(tips, 256);
            Notify((int)TSDKToUnity.SC_Notify_Broadcast_KickOut, notice);
        }

        static void Punish(DateTime until)
        {
            T2UMsgPunish notice = new T2UMsgPunish();
            notice.dwUin = s_session == null ? 0 : s_session.uin;
            notice.iIsPunish = 1;
            notice.szShowMsg = new byte[256];
            notice.iReserver = (int)new DateTimeOffset(until).ToUnixTimeSeconds();
            Notify((int)TSDKMessageEvnet.OnTSDKPunish, notice);
        }

        static void UpdateNeeded(int uiCmd, string info, string url)
        {
            T2UMsgGameUICMD notice = new T2UMsgGameUICMD();
            notice.nGameUICmd = uiCmd;
            notice.strInfo = Bytes(info, 256);
            notice.strParam = Bytes(url, 256);
            Notify((int)TSDKMessageEvnet.OnGameUICMD, notice);
        }

        static void ExceptionAccount()
        {
            TsdkNative.Queue((int)TSDKMessageEvnet.OnExceptionAccount, new byte[0]);
        }
    }
}
