/*
 * Builds chat emoticon lookup tables from the face_mobile XML resource and uses them to rewrite
 * slash shortcuts into a quoted form. It also decodes reference-branch protobuf messages and adds
 * the branch to the ref-book room's main board. It also converts emoji between code points, UTF-8
 * bytes, UTF-16 surrogate pairs and bracketed hex tags. InitEmotionDatabase must run before the
 * lookup and rewrite methods, which read the dictionaries and length bounds it fills. The emoji
 * helpers use none of that state. GetEmoji passes each tagged hex code through
 * ChangUnicodeToUTF16, EmojiCodeToUTF16String and EmojiToUTF16.
 */
using UnityEngine;

using System;


using System.Collections.Generic;

using System.Text;

using System.Xml;

using System.IO;

using proto;


public class BroadChatManager : SingletonBase<BroadChatManager>
{

    /// <summary>
    /// Maps each shortcut, with a double quote inserted after its first slash, to its sprite name.
    /// It is filled in the same loop as emotionDic.
    /// </summary>
    public Dictionary<string, string> emotionVipDic = new Dictionary<string, string>();

    /// <summary>
    /// Maps each plain shortcut to its sprite name. GetVipEmotionString matches text against these
    /// keys.
    /// </summary>
    private Dictionary<string, string> emotionDic = new Dictionary<string, string>();

    /// <summary>
    /// Reverse map from sprite name to shortcut. If two faces share a sprite, the later node's
    /// shortcut wins.
    /// </summary>
    private Dictionary<string, string> spriteDic = new Dictionary<string, string>();

    /// <summary>
    /// Shortest shortcut length found in the XML. It is the first substring length
    /// GetVipEmotionString tries.
    /// </summary>
    private int minEmotionNameLength;

    /// <summary>
    /// One more than the longest shortcut length, because of the increment after the load loop. It
    /// caps the substring lengths GetVipEmotionString tries.
    /// </summary>
    private int maxEmotionNameLength;

    /// <summary>
    /// Set at the start of InitEmotionDatabase, so it reads true even when loading then fails.
    /// </summary>
    private bool isEmotionDatabaseInit = false;

    private BroadcastChatInfo m_BroadcastChatInfo = new BroadcastChatInfo();

    public BroadcastChatInfo GetBroadChatInfo()
    {
        return m_BroadcastChatInfo;
    }

    /// <summary>
    /// Reads the branch's start round without touching any board. It returns the round only when
    /// branch_type is 2, and 0 for other types or when start_round is not specified.
    /// </summary>
    public int GetRefBookHandNum(byte[] buf)
    {
        MemoryStream stream = new MemoryStream(buf);
        proto.AddRefBranchResponse response = ProtoBuf.Serializer.Deserialize<AddRefBranchResponse>(stream);
        if (response.branch_type == 2)
        {
            int branch_round = response.set_piece_branch.start_roundSpecified ? response.set_piece_branch.start_round.Value : 0;

            return branch_round;
        }
        return 0;
    }
    public int GetRefBookHandNum(SetPieceBranch set_piece_branch)
    {
        int branch_round = set_piece_branch.start_roundSpecified ? set_piece_branch.start_round.Value : 0;
        return branch_round;
    }
    /// <summary>
    /// Converts the proto branch to sellalia.SetPieceBranch and adds it to the ref-book room's main
    /// chess data at its start round. It returns that round, 0 when start_round is not specified.
    /// </summary>
    public int OpenRefBook(SetPieceBranch set_piece_branch)
    {
        int branch_round = set_piece_branch.start_roundSpecified ? set_piece_branch.start_round.Value : 0;

        sellalia.SetPieceBranch branch = new sellalia.SetPieceBranch();
        branch.fromProto(set_piece_branch);

        sellalia.ChessData chessData = sellalia.RoomManage.getRefBookRoom().GetChessData(sellalia.ChessboardType.CT_MAIN);
        chessData.AddBranch(branch_round, ref branch, 2, 0);
        return branch_round;
    }
    /// <summary>
    /// Same as the other OpenRefBook overload, but it first decodes the message. It adds nothing
    /// and returns 0 unless branch_type is 2.
    /// </summary>
    public int OpenRefBook(byte[] buf)
    {
        MemoryStream stream = new MemoryStream(buf);

        proto.AddRefBranchResponse response = ProtoBuf.Serializer.Deserialize<AddRefBranchResponse>(stream);
        if (response.branch_type == 2)
        {
            int branch_round = response.set_piece_branch.start_roundSpecified ? response.set_piece_branch.start_round.Value : 0;

            sellalia.SetPieceBranch branch = new sellalia.SetPieceBranch();
            // This overload passes the whole response to fromProto, while the SetPieceBranch
            // overload passes only set_piece_branch.
            branch.fromProto(response);

            sellalia.ChessData chessData = sellalia.RoomManage.getRefBookRoom().GetChessData(sellalia.ChessboardType.CT_MAIN);
            chessData.AddBranch(branch_round, ref branch, 2, 0);
            return branch_round;
        }
        return 0;
    }

    public int MinEmotionNameLength
    {
        get { return minEmotionNameLength; }
    }

    public int MaxEmotionNameLength
    {
        get { return maxEmotionNameLength; }
    }

    public bool IsEmotionDatabaseInit
    {
        get { return isEmotionDatabaseInit; }
    }

    public void InitEmotionDatabase()
    {
        try
        {
            // The flag is set before the load, so a failed load still marks the database as
            // initialised.
            isEmotionDatabaseInit = true;
            // emotionDic is not cleared here, so its keys from an earlier call stay in place.
            emotionVipDic.Clear();
            spriteDic.Clear();

            string xmlDataTxt = Resources.Load<TextAsset>("face_mobile").text;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlDataTxt);
            XmlNodeList nodes = xmlDoc.SelectNodes("//Skin/NormalFace/Face");
            if (nodes.Count > 0)
            {
                // Both bounds are seeded from the first node's shortcut so the loop compares
                // against a real length.
                minEmotionNameLength = ((XmlElement)nodes[0]).GetAttribute("Shortcuts").Length;
                maxEmotionNameLength = minEmotionNameLength;

                foreach (XmlElement node in nodes)
                {
                    String emotionSymbol = node.GetAttribute("Shortcuts");

                    if (emotionSymbol.Length < minEmotionNameLength)
                    {
                        minEmotionNameLength = emotionSymbol.Length;
                    }
                    if (emotionSymbol.Length > maxEmotionNameLength)
                    {
                        maxEmotionNameLength = emotionSymbol.Length;
                    }

                    String emotionSprite = node.GetAttribute("spritename");
                    // The quote goes right after the first slash, so "/ab" becomes "/\"ab". With
                    // no slash, IndexOf gives -1 and the quote is put at index 0.
                    String vipCode = emotionSymbol.Insert(emotionSymbol.IndexOf('/') + 1, "\"");

                    // Indexer assignment means a duplicate shortcut overwrites the earlier entry
                    // instead of throwing.
                    emotionDic[emotionSymbol] = emotionSprite;
                    emotionVipDic[vipCode] = emotionSprite;

                    spriteDic[emotionSprite] = emotionSymbol;

                }

                // The increment runs only when at least one Face node exists, so both bounds stay
                // 0 for an empty list.
                maxEmotionNameLength++;
            }
        }
        catch (Exception e)
        {
            // A missing asset, bad XML or any other exception ends here and is only logged. Tables
            // filled before the failure stay as they are.
            Debug.LogError("read face.xml failed\n" + e.ToString());
        }
    }

    public bool IsVipEmotionSpriteExist(String eName)
    {
        return emotionVipDic.ContainsKey(eName);
    }

    public string GetVipEmotionSpriteName(String symbol)
    {
        if (emotionVipDic.ContainsKey(symbol))
        {
            return emotionVipDic[symbol];
        }
        return null;
    }

    public string GetEmotionSymbol(String spriteName)
    {
        if (spriteDic.ContainsKey(spriteName))
        {
            return spriteDic[spriteName];
        }
        return null;
    }
    /// <summary>
    /// 将文本中的表情符号转换为VIP表情格式，并统计表情数量
    /// </summary>
    public String GetVipEmotionString(String str, out int  emotionCount)
    {
        emotionCount = 0;

        StringBuilder sb = new StringBuilder();
        int i = 0, strLength = str.Length;
        // Copies the text one character at a time. At each '/', it tries substrings starting
        // there, from the minimum to the maximum shortcut length. On a hit it writes the quoted
        // form, counts it and skips past the match.
        while (i < strLength)
        {
            if (str[i] == '/')
            {
                bool isFind = false;
                String name = string.Empty;
                int length = minEmotionNameLength;

                // Lengths are tried shortest first and the first hit wins. With shortcuts "/a" and
                // "/ab", the input "/ab" matches "/a" and yields "/\"a" followed by a plain "b".
                // Before InitEmotionDatabase both bounds are 0, so nothing matches.
                for (; length <= maxEmotionNameLength && (i + length) <= str.Length; length++)
                {
                    name = str.Substring(i, length);
                    if (emotionDic.ContainsKey(name))
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    emotionCount++;
                    sb.Append(name.Insert(name.IndexOf('/') + 1, "\""));
                    i += length;
                    continue;
                }
            }
            sb.Append(str[i]);
            i++;
        }

        return sb.ToString();
    }

    /// <summary>
    /// Treats all UTF-8 bytes of the string as one sequence. It strips the length marker bits of
    /// the lead byte and the "10" prefix of each continuation byte, then joins the rest as binary.
    /// The result is lowercase hex padded to at least four digits.
    /// </summary>
    public static string ConvertEmoji2UnicodeHex(string emoji)
    {
        if (string.IsNullOrEmpty(emoji))
        {
            return emoji;
        }

        byte[] charUnicodeBytes = Encoding.UTF8.GetBytes(emoji);
        Log.Info("__bytes length__" + charUnicodeBytes.Length);
        string firstItem = Convert.ToString(charUnicodeBytes[0], 2);
        Log.Info("__firstItem__" + firstItem);
        int charUnicodeInt;
        if (charUnicodeBytes.Length == 1)
        {
            charUnicodeInt = Convert.ToInt32(firstItem, 2);
            Log.Info("__iv__1" + charUnicodeInt);
        }
        else
        {
            StringBuilder bsr = new StringBuilder();
            // For "é" the bytes are C3 A9. The lead byte "11000011" loses its first 3 bits,
            // leaving "00011", which trims to "11". A9 "10101001" gives "101001". Joined,
            // "11101001" is 0xE9, returned as "00e9".
            bsr.Append(firstItem.Substring(charUnicodeBytes.Length + 1).TrimStart('0'));
            //第一个字节只保留后（7-这个位置）【第一个是符号位】;右移这个位置
            for (int i = 1; i < charUnicodeBytes.Length; i++)
            {
                string item = Convert.ToString(charUnicodeBytes[i], 2);
                Log.Info("__item__" + item);
                // A continuation byte always converts to eight binary digits starting "10", so
                // dropping two characters leaves its six payload bits.
                item = item.Substring(2);
                bsr.Append(item);
            }
            charUnicodeInt = Convert.ToInt32(bsr.ToString(), 2);
            Log.Info("__iv__more__" + charUnicodeInt);
        }
        Log.Info("__emojiHex__" + Convert.ToString(charUnicodeInt, 16).PadLeft(4, '0'));
        return Convert.ToString(charUnicodeInt, 16).PadLeft(4, '0');
    }
    /// <summary>
    /// Replaces each surrogate pair in the string with the lowercase hex of its code point.
    /// Non-pair characters are left as they are.
    /// </summary>
    public static string ToUnicode(string str)
    {
        string src = str;
        for (int k = 0; k < src.Length; k++)
        {
            if (!char.IsSurrogatePair(src, k)) continue;
            string ubt = src.Substring(k, 2);
            byte[] bts = Encoding.Unicode.GetBytes(ubt.ToString());
            Log.Info("__bts length__" + bts.Length);
            // Encoding.Unicode writes two UTF-16 units as four bytes, so a surrogate pair always
            // passes this check.
            if (bts.Length != 4 && bts.Length != 5)
            {
                throw new ArgumentException("错误的 EmojiCode 16进制数据长度.一般为4位或5位");
            }
            // UTF-16LE bytes read as a little-endian int put the low surrogate in the upper 16
            // bits and the high surrogate in the lower 16. This is the same layout EmojiToUTF16
            // produces with LowHeight true.
            int Bint = BitConverter.ToInt32(bts, 0);
            int mm = UTF16ToEmoji(Bint);
            string strA = mm.ToString("x");

            Log.Info("__Bint__" + Bint + "__mm__" + mm + "__strA__" + strA);
            // Replace changes every occurrence in str. The loop keeps scanning the unchanged copy
            // src, so indices stay valid.
            str = str.Replace(ubt.ToString(), strA);
        }
        return str;
    }
    /// <summary>
    /// Inverts EmojiToUTF16's LowHeight layout. Here "high" ends up as the low surrogate and low3
    /// as the high surrogate's 10 payload bits. For 0xDF06D834: low3 = 0x34 and the low payload is
    /// 0x306. (0x34 &lt;&lt; 10) | 0x306 = 0xD306, and adding 0x10000 gives 0x1D306. The LowHeight
    /// parameter is not read.
    /// </summary>
    private  static int UTF16ToEmoji(int Bint, bool LowHeight = true)
    {
        int mmm = ~Bint;//取反

        int up = mmm >> 16;//还原回UTF16高位

        int high = up ^ 0xFFFF;//取反

        int low = mmm & 0x7FFF;//去掉高位
        int low2 = low ^ 0xFFFF;//取反
        int low3 = low2 ^ 0xD800;

        int ccc = low3 << 2;

        int kk = high ^ 0xDC00;

        int bbb = kk >> 8;



        // ccc holds the high payload shifted left by 2. Or-ing in the low payload's top two bits,
        // then shifting left by 8, rebuilds every bit above the low payload's bottom byte.
        int addaa = ccc | bbb;
        addaa <<= 8;//相对剩余字节左移8位


        int cdf = high ^ 0xDC00;

        int ffa = cdf & 0x00FF;//还原低8位

        int xx = addaa | ffa;//剩余字节大小和低8或操作

        return xx + 0x10000;
    }

    /// <summary>
    /// Replaces each "[e]hex[/e]" or "[e]hex-hex[/e]" tag with the decoded characters. Everything
    /// else is copied as it is.
    /// </summary>
    public string GetEmoji(string paramContent)

    {
        string content = paramContent.Replace("[e]", "\\u").Replace("[/e]", string.Empty);//"f09f908a";
        Char[] tmp = { '0', '0', '0', '0', '0', '0' };
        StringBuilder tempSB = new StringBuilder(2000);
        StringBuilder tmps = new StringBuilder(20);
        StringBuilder tmparamContent = new StringBuilder(5);
        int nFlag = paramContent.Length;
        for (int i = 0; i < nFlag; i++)
        {
            int tempi = i;
            try
            {
                // Reading past the end of the text or a bad hex code throws. The catch then copies
                // the character at i and scanning resumes after it, so a malformed tag comes out
                // as literal text.
                if (paramContent[tempi] == '[' && paramContent[tempi + 1] == 'e' && paramContent[tempi + 2] == ']') //[e]f09f908a[/e]  
                {
                    tempi += 3;
                    tmps.Length = 0;
                    tmparamContent.Length = 0;
                    tempi = ChangUnicodeToUTF16(paramContent, tmps, tmparamContent, tempi);
                    // A '-' means a second code follows. The hex buffer is cleared, but the output
                    // buffer keeps the first code's characters so both are appended together.
                    if (paramContent[tempi] == '-')
                    {
                        tempi += 1; //tempi加到-之后获取Emoji的下一个16进制编码  
                        tmparamContent.Length = 0;
                        tempi = ChangUnicodeToUTF16(paramContent, tmps, tmparamContent, tempi);
                    }
                    if (paramContent[tempi] == '[' && paramContent[tempi + 1] == '/' && paramContent[tempi + 2] == 'e' && paramContent[tempi + 3] == ']')
                    {
                        tempi += 3;//tempi加到[/e]的]获取[/e]最后一个数据  
                        i = tempi;
                        tempSB.Append(tmps.ToString());
                        continue;
                    }
                }
                // With no closing "[/e]", i moves to where decoding stopped. The decoded
                // characters are not appended, and the character there is copied instead.
                i = tempi;


            }
            catch (Exception e)
            {

            }
            tempSB.Append(paramContent[i]);
        }
        return tempSB.ToString();

    }

    /// <summary>
    /// Reads hex characters from index i until a '-' or '[' or 20 characters, whichever comes
    /// first. It converts them and appends the result to the second argument, and returns the index
    /// where reading stopped. The third argument only gathers the hex digits.
    /// </summary>
    public int ChangUnicodeToUTF16(string paramContent, StringBuilder tempSB, StringBuilder tmps, int i)
    {
        int acount = 0;// 防止不是Unicode编码 导致无限循环  
        while (acount < 20)
        {
            if (paramContent[i] != '-' && paramContent[i] != '[')
            {
                tmps.Append(paramContent[i]); i++; acount++; continue;
            }
            else break;
        }
        tempSB.Append(EmojiCodeToUTF16String(tmps.ToString()));

        return i;
    }

    /// <summary>  
    /// Emoji to utf-16 32位编码 高第场编码 前端好解码，后端方便处理  
    /// </summary>  
    public int EmojiToUTF16(int V, bool LowHeight = true)
    {
        int v = V - 0x10000;
        int vhi = v >> 10;
        int vlo = v & 0x3ff;
        int hi = 0xD800;
        int lo = 0xDC00;
        hi |= vhi;//或操作  
        lo |= vlo;//或操作  
        // With LowHeight true, the low surrogate sits in the upper 16 bits. Written little-endian,
        // the high surrogate's bytes then come first, which is the order UTF-16LE decoding
        // expects.
        if (LowHeight) return (lo << 16) | hi;
        else return (hi << 16) | lo;
        //比如输入V = 0x1D306, 
        //0x1D306-0x10000 = 0xD306 = 1101001100000110 
        //右移10位，并和0xD800做或运算得到0xD834(高位代理)。 
        //1101001100000110 & 1111111111= 1100000110 (0x306) 
        //0x306 或0xDC00低位代理）得到0xDF06(低位代理)
    }

    /// <summary>
    /// Turns 4 or 5 hex digits into the characters they stand for. Any other length throws
    /// ArgumentException, and non-hex digits make int.Parse throw.
    /// </summary>
    public string EmojiCodeToUTF16String(String EmojiCode)
    {
        if (EmojiCode.Length != 4 && EmojiCode.Length != 5)
        {
            throw new ArgumentException("错误的 EmojiCode 16进制数据长度.一般为4位或5位");
        }
        int Vint = int.Parse(EmojiCode, System.Globalization.NumberStyles.HexNumber);//16进制数字字符
        // Code points below 0x10000 fit in one UTF-16 unit and are cast directly.
        if (Vint < 0x10000) return ((char)Vint).ToString();
        int Bint = EmojiToUTF16(Vint);//可以同步获取EMojiToHeightAndLow32位编码；
        // "1d306" gives 0xDF06D834. Its little-endian bytes 34 D8 06 DF decode as the pair D834
        // DF06.
        byte[] bts = BitConverter.GetBytes(Bint);//bts[3]-bts[0]或者bts[1]-bts[0]
        return Encoding.Unicode.GetString(bts);
    }


}
