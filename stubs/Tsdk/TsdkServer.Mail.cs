// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// mail, the shop and paid features: each account's mail box, its beans and diamonds, buying goods
// with diamonds (buying diamonds with money goes through the pay stand-in, which answers unpaid),
// the free-use limits and the beans paid past them. Mail: this server sends every new account one
// welcome mail of its own (with a diamond reward that reading it pays out); friend messages are
// what other actions send (MailFriendMessage) or what other players sent before the run
// (tsdk-mail.txt); claiming a gift pays the beans its text names. The shop's catalog
// (shop_config.xml) is this server's own, pushed at login.
// The boxes (mail, beans, diamonds, free uses, the day's gifts) are kept in tsdk-boxes.json of the
// data folder: read again when another program on the folder has written it, written after each
// request (and at exit), so they hold from one start to the next.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using RenviNor;

namespace Tsdk
{
    static partial class TsdkServer
    {
        class MailBox
        {
            public long beans = 1000;
            public long diamonds = 20;
            public List<string[]> mails = new List<string[]>();       // id, title, text, time, reward
            public List<string[]> messages = new List<string[]>();    // id, from, text, time
            public Dictionary<string, int> limitUses = new Dictionary<string, int>();
            // The day (yyyy-MM-dd) of the gifts and the uins given to that day (TsdkServer.Hall.cs).
            public string giftDay = string.Empty;
            public HashSet<uint> gifted = new HashSet<uint>();
        }

        // The goods of the shop: id, diamonds, beans.
        static readonly int[][] s_goods = { new[] { 1001, 10, 1000 }, new[] { 1002, 50, 6000 } };
        const int FreeUses = 3, LimitCost = 100;

        static Dictionary<uint, MailBox> s_mailBoxes = new Dictionary<uint, MailBox>();
        static int s_nextMailId = 1;
        static string s_boxesText;
        static readonly JsonSerializerOptions s_boxJson = new JsonSerializerOptions { IncludeFields = true };

        // The signed-in account's box; a new one holds the welcome mail.
        static MailBox Box()
        {
            return Box(s_session == null ? 0 : s_session.uin);
        }

        static MailBox Box(uint uin)
        {
            LoadBoxes();
            MailBox box;
            if (!s_mailBoxes.TryGetValue(uin, out box))
            {
                box = new MailBox();
                box.mails.Add(new[] { (s_nextMailId++).ToString(), "欢迎来到围棋", "送您100钻石，祝您棋艺精进！", MailTime(), "100" });
                s_mailBoxes[uin] = box;
                // Messages that other players sent before this run: lines "message<TAB>to (uin or
                // account name)<TAB>from<TAB>text" of tsdk-mail.txt in the data folder.
                string file = Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-mail.txt");
                foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 4 && f[0] == "message" && (f[1] == uin.ToString() || s_session != null && s_session.uin == uin && f[1] == s_session.name))
                    {
                        box.messages.Add(new[] { (s_nextMailId++).ToString(), f[2], f[3], MailTime() });
                    }
                }
            }
            return box;
        }

        /// <summary>
        /// A friend message (a gift or a request) into the mail box of the account uin.
        /// </summary>
        public static void MailFriendMessage(uint uin, string from, string text)
        {
            lock (s_lock)
            {
                Box(uin).messages.Add(new[] { (s_nextMailId++).ToString(), from, text, MailTime() });
                SaveBoxes();
            }
        }

        // The boxes as the data folder holds them, unless this program wrote the file last.
        static void LoadBoxes()
        {
            string file = BoxesFile();
            string text = File.Exists(file) ? File.ReadAllText(file) : null;
            if (s_boxesText == null)
            {
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => { lock (s_lock) SaveBoxes(); };
                s_boxesText = string.Empty;
            }
            if (text == null || text == s_boxesText)
            {
                return;
            }
            s_mailBoxes = JsonSerializer.Deserialize<Dictionary<uint, MailBox>>(text, s_boxJson);
            s_boxesText = text;
            foreach (MailBox box in s_mailBoxes.Values)
            {
                foreach (string[] mail in box.mails.Concat(box.messages))
                {
                    s_nextMailId = Math.Max(s_nextMailId, int.Parse(mail[0]) + 1);
                }
            }
        }

        // Writes the boxes once they have been read (nothing has changed before).
        static void SaveBoxes()
        {
            string text = JsonSerializer.Serialize(s_mailBoxes, s_boxJson);
            if (s_boxesText != null && text != s_boxesText)
            {
                File.WriteAllText(BoxesFile(), text);
                s_boxesText = text;
            }
        }

        static string BoxesFile()
        {
            return Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-boxes.json");
        }

        static string MailTime()
        {
            return DateTime.Now.ToString("yyyy-M-d-H:m:s");
        }

        // True when the request is one of this part's.
        static bool ServeMail(int cmdId, byte[] request)
        {
            MailBox box = Box();
            switch ((UnityToTSDK)cmdId)
            {
                case UnityToTSDK.ReqMailNum:
                    T2UMsgMailNum num = new T2UMsgMailNum();
                    num.nServerTag = Read<U2TMsgMailNum>(request).nServerTag;
                    num.nMsgNum = box.mails.Count;
                    Answer((int)TSDKMessageEvnet.OnTSDKMailNum, num);
                    return true;
                case UnityToTSDK.ReqMessageInfo:
                    T2UMsgMessageInfo info = new T2UMsgMessageInfo();
                    info.arrMsg = new MsgUIData[100];
                    for (int i = 0; i < info.arrMsg.Length; i++)
                    {
                        string[] mail = i < box.mails.Count ? box.mails[i] : new[] { "0", "", "", "", "" };
                        info.arrMsg[i].nMsgID = int.Parse(mail[0]);
                        info.arrMsg[i].strTitle = Bytes(mail[1], 100);
                        info.arrMsg[i].strDec = Bytes(mail[2], 100);
                        info.arrMsg[i].nBirthTime = Bytes(mail[3], 100);
                        info.arrMsg[i].nButtonType = 1;
                        info.arrMsg[i].nButtonInfo = Bytes("1.png " + mail[4], 100);
                        info.arrMsg[i].strCgiURL = new byte[200];
                    }
                    info.nMsgNum = Math.Min(box.mails.Count, 100);
                    Answer((int)TSDKMessageEvnet.OnTSDKMessageInfo, info);
                    return true;
                case UnityToTSDK.QueryFreeLimit:
                    ServeFreeLimit(box, Read<U2TMsgTTWQCheckLimit>(request));
                    return true;
                case UnityToTSDK.CGIGetDiamond:
                case UnityToTSDK.CGIBuyItembyDiamond:
                case UnityToTSDK.CGIMailReaded:
                case UnityToTSDK.CGIRevDonner:
                case UnityToTSDK.CGIMsgBox:
                    U2TMsgCGIReq cgi = Read<U2TMsgCGIReq>(request);
                    Dictionary<string, object> answer = new Dictionary<string, object>();
                    using (JsonDocument body = JsonDocument.Parse(Encoding.UTF8.GetString(cgi.szData, 0, cgi.nDataLen)))
                    {
                        answer["result"] = ServeMailCGI((UnityToTSDK)cmdId, box, body.RootElement, answer);
                    }
                    byte[] json = JsonSerializer.SerializeToUtf8Bytes(answer);
                    T2UMsgCGIRsp rsp = new T2UMsgCGIRsp();
                    rsp.nCmd = cmdId;
                    rsp.nHttpCode = 200;
                    rsp.nDataLen = json.Length;
                    rsp.bData = new byte[102400];
                    Buffer.BlockCopy(json, 0, rsp.bData, 0, json.Length);
                    Answer((int)TSDKToUnity.RspCGI, rsp);
                    return true;
            }
            return false;
        }

        // The result of one web-service request (0 done), its other values put in answer.
        static int ServeMailCGI(UnityToTSDK cmd, MailBox box, JsonElement body, Dictionary<string, object> answer)
        {
            JsonElement value;
            int id = body.TryGetProperty(cmd == UnityToTSDK.CGIBuyItembyDiamond ? "itemid" : "msgid", out value) ? value.GetInt32() : 0;
            switch (cmd)
            {
                case UnityToTSDK.CGIBuyItembyDiamond:
                    int[] goods = Array.Find(s_goods, g => g[0] == id);
                    if (goods == null)
                    {
                        return 1;
                    }
                    if (box.diamonds < goods[1])
                    {
                        return 1004;
                    }
                    box.diamonds -= goods[1];
                    box.beans += goods[2];
                    break;
                case UnityToTSDK.CGIMailReaded:
                    if (!MailRead(box, id))
                    {
                        return 1;
                    }
                    break;
                case UnityToTSDK.CGIRevDonner:
                    int index = box.messages.FindIndex(m => m[0] == id.ToString());
                    answer["leftnum"] = 0;
                    if (index < 0)
                    {
                        return 1;
                    }
                    // A gift pays the beans its text names ("送给您1000欢乐豆"); other messages pay none.
                    Match gift = Regex.Match(box.messages[index][2], "送给您(\\d+)欢乐豆");
                    box.beans += gift.Success ? long.Parse(gift.Groups[1].Value) : 0;
                    box.messages.RemoveAt(index);
                    break;
                case UnityToTSDK.CGIMsgBox:
                    List<object> list = new List<object>();
                    foreach (string[] m in box.messages)
                    {
                        list.Add(new Dictionary<string, object> { { "msgid", int.Parse(m[0]) }, { "nickname", m[1] }, { "sketch", m[2] }, { "msgcontext", m[2] }, { "time", m[3] } });
                    }
                    answer["msginfolist"] = list;
                    break;
            }
            answer["bean"] = box.beans;
            answer["diamond"] = box.diamonds;
            return 0;
        }

        // Takes the mail out of the box and pays its reward.
        static bool MailRead(MailBox box, int id)
        {
            int index = box.mails.FindIndex(m => m[0] == id.ToString());
            if (index < 0)
            {
                return false;
            }
            box.diamonds += long.Parse(box.mails[index][4]);
            box.mails.RemoveAt(index);
            return true;
        }

        // Each kind of use (type) of each game or room (key) is free FreeUses times; past that a
        // use costs LimitCost beans (-5 asks the player first; a request that pays is taken from
        // the beans at once).
        static void ServeFreeLimit(MailBox box, U2TMsgTTWQCheckLimit request)
        {
            string use = request.iType + ":" + request.dwKey;
            int uses;
            box.limitUses.TryGetValue(use, out uses);
            T2UMsgTTWQCheckLimit answer = new T2UMsgTTWQCheckLimit();
            answer.nTransparentLen = request.nTransparentLen;
            answer.szTransparent = request.szTransparent;
            answer.iTotalTimes = FreeUses;
            answer.CostForLimiit = LimitCost;
            if (uses >= FreeUses && request.iPayForLimit == 0)
            {
                answer.iResultID = -5;
            }
            else if (uses >= FreeUses && box.beans < LimitCost)
            {
                answer.iResultID = -6;
            }
            else
            {
                box.beans -= uses >= FreeUses ? LimitCost : 0;
                box.limitUses[use] = uses + 1;
                answer.iLeftTimes = Math.Max(FreeUses - uses - 1, 0);
            }
            answer.CurrentMoney = box.beans;
            Answer((int)TSDKMessageEvnet.OnQueryFreeLimit, answer);
        }

        // The shop's catalog, written where the game reads TSDK downloads and announced as a
        // download (the game reads it on that notice).
        static void PushShopConfig()
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Root><BuyBeanPageData>\n");
            foreach (int[] g in s_goods)
            {
                xml.AppendFormat("<item name=\"欢乐豆{2}\" nCategory=\"0\" nPrice=\"{1}\" nOriginalPrice=\"{1}\" nPriceType=\"1\" nProductNum=\"{2}\" nLabel=\"0\" nDiscount=\"0\" strQQProductID=\"{0}\" strWXProductID=\"{0}\" strGuestProductID=\"{0}\" proportion=\"\"/>\n", g[0], g[1], g[2]);
            }
            xml.Append("</BuyBeanPageData></Root>\n");
            File.WriteAllText(FileManager.GetTSDKDownLoadFilePath("shop_config.xml"), xml.ToString());
            T2UMsgDownloadCfg answer = new T2UMsgDownloadCfg();
            answer.strFileName = Bytes("shop_config.xml", 128);
            Answer((int)TSDKMessageEvnet.OnTSDKDownLoadCfg, answer);
        }
    }
}
