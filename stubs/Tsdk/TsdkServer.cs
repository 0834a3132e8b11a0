// Stand-in for the game server behind the native TSDK: reads each request by its cmdId (the
// UnityToTSDK value that starts every U2T* struct) and answers from what the request holds and
// from the accounts it keeps. A request it does not serve is logged and gets no answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using RenviNor;

namespace Tsdk
{
    static partial class TsdkServer
    {
        // The version this SDK and server report (command 20, game login).
        const string Version = "1.0.0";
        const int VersionNumber = 1;

        class Account
        {
            public string name;
            public string password;      // PC accounts only: the one of their first login
            public uint uin;
            public int registerTime;
            public int logins;
        }

        static readonly object s_lock = new object();
        static readonly Dictionary<string, Account> s_accounts = new Dictionary<string, Account>();
        static Account s_session;

        public static void OnRequest(byte[] request)
        {
            lock (s_lock)
            {
                KickIfSignedInElsewhere();
                int cmdId = BitConverter.ToInt32(request, 0);
                switch ((UnityToTSDK)cmdId)
                {
                    case UnityToTSDK.ReSet:
                        s_session = null;
                        break;
                    case UnityToTSDK.CtLogin:
                        OnCtLogin(Read<U2TMsgCtLogin>(request));
                        break;
                    case UnityToTSDK.SetLoginInfo:
                        U2TMsgSetLoginInfo login = Read<U2TMsgSetLoginInfo>(request);
                        LogIn(Find(Text(login.openId), null));
                        break;
                    case UnityToTSDK.ReqVersion:
                        T2UMsgGetVersion version = new T2UMsgGetVersion();
                        version.strVersion = Bytes(Version, 32);
                        version.nVersion = VersionNumber;
                        Answer((int)TSDKMessageEvnet.OnTSDKGetVersion, version);
                        break;
                    case UnityToTSDK.ReqDownloadCfgIni:
                        OnDownloadCfg(Read<U2TMsgDownloadCfgReq>(request));
                        break;
                    case UnityToTSDK.PersonInfo:
                        OnPersonInfo(Read<U2TMsgPersonInfoReq>(request));
                        break;
                    case UnityToTSDK.TXWQPlayerLoginByOpenQQ:
                        OnCheckRegisterInfo(Read<U2TMsgCGIRSAReq>(request));
                        break;
                    case UnityToTSDK.SendSafeSDK:
                        // The client's anti-cheat data: this server checks nothing and sends
                        // nothing back.
                        break;
                    case UnityToTSDK.ReqNetType:
                        // 1: the link to the server is up, as it always is in process.
                        T2UMsgNetworkType netType = new T2UMsgNetworkType();
                        netType.EApnType = 1;
                        Answer((int)TSDKMessageEvnet.OnReqNetType, netType);
                        break;
                    default:
                        if (!ServeJob(cmdId, request))
                        {
                            UnityEngine.Debug.Log("TSDK stand-in: command " + cmdId + " (" + request.Length + " bytes) is not served");
                        }
                        break;
                }
                SaveBoxes();
            }
        }

        public static void OnPBRequest(int messageId, byte[] message)
        {
            lock (s_lock)
            {
                if (!ServeSocialPB(messageId, message))
                {
                    UnityEngine.Debug.Log("TSDK stand-in: protobuf message " + messageId + " (" + message.Length + " bytes) is not served");
                }
                SaveBoxes();
            }
        }

        // A PC account (uin and password): the first login keeps the password; a login with
        // another one fails at the account stage.
        static void OnCtLogin(U2TMsgCtLogin request)
        {
            string name = Text(request.uin);
            string password = Text(request.pwd);
            Account account = Find(name, password);
            if (account.password == null)
            {
                account.password = password;
            }
            if (account.password != password)
            {
                T2UMsgLoginTSDKFailed failed = new T2UMsgLoginTSDKFailed();
                failed.failedStage = 1;
                Answer((int)TSDKMessageEvnet.OnTSDKLoginFailed, failed);
                return;
            }
            LogIn(account);
        }

        // The TSDK login is done: the account's uin and the SDK's folder, the platform profile,
        // the game server login and the client's update state, then the notices of the account
        // (TsdkServer.Misc.cs).
        // The account is online from here until the program quits.
        static void LogIn(Account account)
        {
            s_session = account;
            account.logins++;
            SetOnline(account);

            T2UMsgSetLoginInfo loginInfo = new T2UMsgSetLoginInfo();
            loginInfo.loginUin = account.uin;
            loginInfo.fileSavedPath = Bytes(Path.GetDirectoryName(FileManager.GetTSDKDownLoadFilePath(string.Empty)) + "/", 512);
            Answer((int)TSDKToUnity.NotifyLoginInfo, loginInfo);

            T2UMsgSelfInfo selfInfo = new T2UMsgSelfInfo();
            selfInfo.nickName = Bytes(account.name, 64);
            selfInfo.headPicUrl = new byte[256];
            Answer((int)TSDKToUnity.NotifySelfInfo, selfInfo);

            T2UMsgGameLoginSuccess success = new T2UMsgGameLoginSuccess();
            string websKey = account.uin.ToString("x8") + account.logins.ToString("x8");
            success.nWebsKeyLen = websKey.Length;
            success.szWebsKey = Bytes(websKey, 128);
            success.szVersion = Bytes(Version, 128);
            Answer((int)TSDKMessageEvnet.OnTSDKLoginSuccess, success);

            T2UMsgGameUICMD uiCmd = new T2UMsgGameUICMD();
            uiCmd.nGameUICmd = (int)eumCALLGAMEUICMD.eumCallGameUICmdNormal;
            uiCmd.strInfo = new byte[256];
            uiCmd.strParam = new byte[256];
            Answer((int)TSDKMessageEvnet.OnGameUICMD, uiCmd);
            PushShopConfig();
            SignInNotices(account);
        }

        // Writes the file where the game reads TSDK downloads and names it in the answer; a file
        // this installation does not have is answered with its name only.
        static void OnDownloadCfg(U2TMsgDownloadCfgReq request)
        {
            string fileName = Text(request.strFileName);
            TsdkConfig.Write(fileName, FileManager.GetTSDKDownLoadFilePath(fileName));
            T2UMsgDownloadCfg answer = new T2UMsgDownloadCfg();
            answer.nShuffId = request.nShuffId;
            answer.strFileName = Bytes(fileName, 128);
            Answer((int)TSDKMessageEvnet.OnTSDKDownLoadCfg, answer);
        }

        // The profile of the account with the asked uid, else of the asking player.
        static void OnPersonInfo(U2TMsgPersonInfoReq request)
        {
            Account account = s_session;
            foreach (Account known in s_accounts.Values)
            {
                if (known.uin == request.dwUid)
                {
                    account = known;
                }
            }
            T2UMsgPersonInfo answer = new T2UMsgPersonInfo();
            answer.nFlag = request.llQueryFlag;
            answer.szNickName = Bytes(account == null ? string.Empty : account.name, 128);
            answer.szSignature = new byte[1024];
            answer.nHeadURL = new byte[1024];
            answer.nTransparentLen = request.nTransparentLen;
            answer.szTransparent = request.szTransparent;
            answer.nCondition = new short[4];
            answer.szRecent = new byte[64];
            Answer((int)TSDKMessageEvnet.OnTSDKGetPersonInfo, answer);
        }

        // The game's account service: the platform account (openid) is registered on its first
        // login and answered with its uid, name and PC-server ticket.
        static void OnCheckRegisterInfo(U2TMsgCGIRSAReq request)
        {
            string openid = null;
            using (JsonDocument body = JsonDocument.Parse(Encoding.UTF8.GetString(request.szData, 0, request.nDataLen)))
            {
                JsonElement value;
                if (body.RootElement.ValueKind == JsonValueKind.Object && body.RootElement.TryGetProperty("openid", out value)
                    && value.ValueKind == JsonValueKind.String)
                {
                    openid = value.GetString();
                }
            }
            Dictionary<string, object> answer = new Dictionary<string, object>();
            // A PC account signs in without a platform open id: it is the session's account.
            Account account = string.IsNullOrEmpty(openid) ? s_session : Find(openid, null);
            if (account == null)
            {
                answer["ret"] = -1;
            }
            else
            {
                answer["ret"] = 0;
                answer["uid"] = account.uin;
                answer["name"] = RegisteredName(account);
                answer["registertime"] = account.registerTime;
                answer["faceid"] = 0;
                answer["gender"] = 0;
                answer["sign"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(account.uin + ":" + account.name));
            }
            byte[] json = JsonSerializer.SerializeToUtf8Bytes(answer);
            T2UMsgCGIRsp rsp = new T2UMsgCGIRsp();
            rsp.nCmd = request.cmdId;
            rsp.nHttpCode = 200;
            rsp.nDataLen = json.Length;
            rsp.bData = new byte[102400];
            Buffer.BlockCopy(json, 0, rsp.bData, 0, json.Length);
            Answer((int)TSDKToUnity.RspCGI, rsp);
        }

        // The account of that name, made on its first use. A PC account's number is its uin; any
        // other name gets a uin derived from it, the same on every run.
        static Account Find(string name, string password)
        {
            Account account;
            if (!s_accounts.TryGetValue(name, out account))
            {
                account = new Account();
                account.name = name;
                account.password = password;
                // The server keeps its PC accounts from one run to the next.
                if (File.Exists(AccountsFile()))
                {
                    foreach (string line in File.ReadAllLines(AccountsFile()))
                    {
                        if (line.StartsWith(name + "\t"))
                        {
                            account.password = line.Substring(name.Length + 1);
                            password = null;
                        }
                    }
                }
                if (password != null)
                {
                    File.AppendAllText(AccountsFile(), name + "\t" + password + "\n");
                }
                uint number;
                account.uin = uint.TryParse(name, out number) && number != 0 ? number : Uin(name);
                account.registerTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                s_accounts[name] = account;
            }
            return account;
        }

        static string AccountsFile()
        {
            return Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-accounts.txt");
        }

        // FNV-1a of the name, kept in 9 digits.
        static uint Uin(string name)
        {
            uint hash = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(name))
            {
                hash = (hash ^ b) * 16777619;
            }
            return 100000000 + hash % 900000000;
        }

        // The requests of the jobs beyond login, each part in its TsdkServer.*.cs file.
        static bool ServeJob(int cmdId, byte[] request)
        {
            return ServeFriendRoom(cmdId, request) || ServeHall(cmdId, request)
                || ServeGame(cmdId, request)
                || ServeLive(cmdId, request)
                || ServeRecords(cmdId, request)
                || ServeMail(cmdId, request)
                || ServeSocial(cmdId, request)
                || ServeVoice(cmdId, request)
                || ServeMisc(cmdId, request);
        }

        static void Answer(int id, object value)
        {
            byte[] data = new byte[Marshal.SizeOf(value)];
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(value, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            TsdkNative.Queue(id, data);
        }

        static T Read<T>(byte[] request)
        {
            GCHandle handle = GCHandle.Alloc(request, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure<T>(handle.AddrOfPinnedObject());
            }
            finally
            {
                handle.Free();
            }
        }

        // The text of a zero-padded field.
        static string Text(byte[] field)
        {
            int length = Array.IndexOf(field, (byte)0);
            return Encoding.UTF8.GetString(field, 0, length < 0 ? field.Length : length);
        }

        // Text as a zero-padded field of the given size; longer text is cut at the size less the
        // terminator.
        static byte[] Bytes(string text, int size)
        {
            byte[] field = new byte[size];
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            Buffer.BlockCopy(bytes, 0, field, 0, Math.Min(bytes.Length, size - 1));
            return field;
        }
    }
}
