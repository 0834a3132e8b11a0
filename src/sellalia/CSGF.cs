/*
 * Converts between an in-memory game record (a ChessData board and move tree plus a Game with
 * players, rules and result) and SGF text. Saving runs ChessData2SGF, which puts the header from
 * BuildGameInfoString in front of the main line and its variations; SaveSGF then writes that text
 * as UTF-8. Loading runs LoadSGF, then SGF2ChessData: ParseGameInfoString fills the Game from
 * header tags through the GetValue helpers, the board is reset from those values, one scan reads
 * the main line up to its first ")" and replays it on the board, and a second scan attaches the
 * variations. The class keeps no fields. Komi and point margins travel as integer hundredths.
 */
using System;
using System.IO;
using System.Text;

namespace sellalia
{
    //SGF格式（简单格式）
    //GM：游戏类型（围棋）
    //FF：文件格式（SGF格式）
    //AP：应用程序（应用程序名称）
    //SZ：棋盘大小
    //RU：规则（chinese、japanese）
    //KM：贴目
    //HA：让子数
    //C：备注
    //;B[jd],;W[dg]表示该步是黑棋或白棋走的该步坐标

    public class CSGF   
    {
        /// <summary>
        /// The constructor and the finalizer below are empty, since every method works only on its
        /// arguments.
        /// </summary>
        public CSGF()
        {
        }

        ~CSGF()
        {
        }
        /// <summary>
        /// Returns String.Empty when the piece data has no current branch. The first loop writes
        /// the main line and opens a "(" before each move where variations start. The second loop
        /// closes those parentheses, latest branch point first, with each branch point's variations
        /// in between, so the tree nests as SGF expects.
        /// </summary>
        public String ChessData2SGF(ChessData chessdata, Game gameinfo)
        {
            BoardData broadData = chessdata.boardData();
            BoardSize size = BoardSize.BS_19;
            StoneColor sideStart = StoneColor.SC_NONE;
            int nHandicap = 0;
            int nTimeout = 0;
            int nKomi = 0;
            float fKomi = 6.5f;
            bool bChineseRule = false;

            // nKomi arrives in hundredths of a point (650 means 6.5), and that integer, not fKomi,
            // is what goes into KM.
            broadData.GetInitData(ref size, ref sideStart, ref nHandicap, ref nTimeout, ref nKomi, ref bChineseRule);
            fKomi = nKomi * 0.01f;

            SetPieceData setpieces = chessdata.setPieceData();
            // Main-line move index i is move number i + 1, which is the key GetBranch takes.
            SetPieceBranch mainSetPieceData = setpieces.GetCurrBranch();

            if (mainSetPieceData == null)
            {
                return String.Empty;
            }

            //        ')(;b[aa];w[ab]...(;b[ef];w[eg]..);b[l];w[m]...)'
            String ret;
            String gameinfo_string = BuildGameInfoString(gameinfo, (int)size, nKomi, nHandicap, bChineseRule);
            String branch_string = string.Empty;
            for (int i = 0; i < mainSetPieceData.size(); i++ )
            {
                SetPiece setpiece = mainSetPieceData.GetSetPiece(i);
                if(setpiece != null)
                {
                    // If variations hang at move number i + 1, "(" goes before that move, so the
                    // rest of the main line becomes the first child of the node before it.
                    // Example: variations at move 5 put "\r\n(" before index 4. Index 0 is never
                    // checked.
                    if (i > 0)
                    {
                        int jj = 0;
                        var childrenBranch = setpieces.GetBranch(i + 1, jj, 1);
                        if(childrenBranch != null)
                        {
                            branch_string += "\r\n(";
                        }
                    }
                    branch_string += BuildPutStoneString(setpiece.side, setpiece.x, setpiece.y);

                    // A main-line comment follows its own stone as C[...] in the same node.
                    if (setpiece.comment != string.Empty)
                    {
                        branch_string += BuildCommentString(setpiece.comment);
                    }
                }
            }
           // Closes the innermost open "(", or the root when there are no branch points.
           branch_string += ")";
            // Going from the last move backwards writes the variations of the latest branch point
            // first, directly after the ")" that closed the main line after them.
            for (int i = mainSetPieceData.size() - 1; i >= 0; i--)
            {
                SetPiece setpiece = mainSetPieceData.GetSetPiece(i);
                if (setpiece != null && i > 0)
                {
                    bool haveBranch = false;
                    int j = 0;
                    // The while loop ends at the first variation index for which GetBranch gives
                    // null.
                    SetPieceBranch setpiecebranch = setpieces.GetBranch(i + 1, j, 1);
                    while (setpiecebranch != null)
                    {
                        branch_string += "\r\n(";
                        for (int s = 0; s < setpiecebranch.size(); s++ )
                        {
                            SetPiece sp = setpiecebranch.GetSetPiece(s);
                            if (sp != null)
                            {
                                branch_string += BuildPutStoneString(sp.side, sp.x, sp.y);
                                // A variation's desc is written as a comment after its first
                                // stone, which is where SGF2ChessData reads it back from.
                                if (s == 0 && setpiecebranch.desc != string.Empty)
                                {
                                    branch_string += BuildCommentString(setpiecebranch.desc);
                                }
                            }
                        }
                        branch_string += ")";
                        j++;
                        setpiecebranch = setpieces.GetBranch(i + 1, j, 1);
                        haveBranch = true;
                    }
                    if (haveBranch)
                    {
                        // Closes the "(" that the next earlier branch point opened, or the root
                        // for the earliest one. Example with branch points at moves 5 and 10:
                        // "(info m1-m4 (m5-m9 (m10-end)(v10))(v5))".
                        branch_string += ")";
                    }
                }
            }
            // Only the root "(" is added here; the closing parentheses are already in
            // branch_string.
            ret = "(" + gameinfo_string + branch_string;
            return ret;
        }

        /// <summary>
        /// Each coordinate becomes the letter 'a' + value, with y first and then x. Example: x = 3,
        /// y = 15 gives ";B[pd]". Every color other than black, SC_NONE included, is written as W.
        /// </summary>
        public String BuildPutStoneString(StoneColor stoneColor, int x, int y)
        {
            String ret;
            if (stoneColor == StoneColor.SC_BLACK)
            {
                ret = String.Format(";B[{0}{1}]", (char)(97 + y), (char)(97 + x));
            }
            else
            {
                ret = String.Format(";W[{0}{1}]", (char)(97 + y), (char)(97 + x));
            }
            return ret;
        }

        /// <summary>
        /// Builds the header node. Only the player names go through DealSpecialString; all other
        /// values are inserted as they are. From GetResult, nPoint of -1 means resignation and any
        /// other value is hundredths of a point. KM is written as the integer hundredths, which
        /// ParseGameInfoString reads back through its "&gt;= 100" case.
        /// </summary>
        public String BuildGameInfoString(Game gameinfo, int nSize, int nKomi, int nHandicap, bool bChineseRule)
        {
            String ret;
            // The date is taken when the text is built, not from the game, in year-month-day form.
            String dateString = DateTime.Now.ToString("yyyy-MM-dd");
            String rule;
            if (bChineseRule)
            {
                rule = "Chinese";
            }
            else
            {
                rule = "Japanese";
            }

            //            SGF Point:0,0 (a,a) start from upper left board corner.
            //PB/PW: Black/White player's name.(Take care of special characters in name)
            //BR/WR: Black/White player's grade.
            // RU[Japanese]KM[0.5]HA[0]
            //Suggested format: "9d", "3k" ...
            //RE: Game result. Format: "-" (no informaiton), "W+3.5", "W+R"...
            String RE_string = string.Empty;
            {
                StoneColor winner = StoneColor.SC_NONE;
                int nPoint = 0;
                float fPoint = 0.0f;
                String strP = String.Empty;
                // RE stays empty when GetResult returns false.
                if (gameinfo.GetResult(ref winner, ref nPoint))
                {
                    if (nPoint == -1)
                    {
                        if (winner == StoneColor.SC_BLACK)
                        {
                            strP = "B+R";
                        }
                        else if (winner == StoneColor.SC_WHITE)
                        {
                            strP = "W+R";
                        }
                        else
                        {
                            strP = "draw";
                        }
                    }
                    else
                    {
                        // Converts hundredths to points and drops the sign, because winner already
                        // says who won. Example: nPoint 350 with a black winner gives "B+3.5".
                        fPoint = (float)(nPoint * 0.01);
                        if (fPoint < 0)
                        {
                            fPoint = -fPoint;
                        }
                        if (winner == StoneColor.SC_BLACK)
                        {
                            strP = String.Format("B+{0:F1}", fPoint);
                        }
                        else if (winner == StoneColor.SC_WHITE)
                        {
                            strP = String.Format("W+{0:F1}", fPoint);
                        }
                        else
                        {
                            strP = "draw";
                        }
                    }
                    RE_string = strP;
                }

            }
            // The placeholder order pairs TM with total time, TC with countdown count and TT with
            // countdown time. ParseGameInfoString reads them back with the same pairing. GM 1 and
            // FF 4 are fixed.
            ret = String.Format(";GM[{0}]FF[{1}]\r\nSZ[{2}]\r\nGN[{3}]\r\nDT[{4}]\r\nPB[{5}]\r\nPW[{6}]\r\nBR[{7}]\r\nWR[{8}]\r\nKM[{9}]HA[{10}]RU[{11}]AP[{12}]RE[{13}]TM[{14}]TC[{15}]TT[{16}]\r\n",
            1, 4, nSize, "GNU Go 3.8", dateString, DealSpecialString(gameinfo.blackPlayer().globalName()), DealSpecialString(gameinfo.whitePlayer().globalName()), GradeString(gameinfo.blackPlayer().grade()), GradeString(gameinfo.whitePlayer().grade()),
            nKomi, nHandicap, rule, "GNU Go:3.8", RE_string, gameinfo.rule().totalTime(), gameinfo.rule().countdownCount(), gameinfo.rule().countdownTime());
            return ret;
        }

        String GradeString(Grade grade)
        {
            return UIHelper.GetGradeString(grade._grade);
        }

        /// <summary>
        /// File.Create overwrites an existing file. GetBytes writes no byte-order mark, and LoadSGF
        /// decodes as UTF-8, so the text round-trips. An empty record produces an empty file.
        /// </summary>
        void SaveSGF(String filename, ChessData chessdata, Game gameinfo)
        {
            string sgfString = ChessData2SGF(chessdata, gameinfo);

            FileStream fs = System.IO.File.Create(filename);
            fs.Write(Encoding.UTF8.GetBytes(sgfString), 0, Encoding.UTF8.GetBytes(sgfString).Length);
            fs.Close();
        }
        
        private string UnicodeToAnsi(string wstr)
        {
            // 获取字符串对应unicode编码值的字节数组
            byte[] unicodeBytes = Encoding.Unicode.GetBytes(wstr);
            //byte[]转换为字符串
            return Encoding.ASCII.GetString(unicodeBytes);
        }

        string AnsiToUnicode(string str)
        {
            // 首先将字符串编码为ASCII码的byte[]
            byte[] ansiBytes = Encoding.ASCII.GetBytes(str);
            // 然后将byte[]按Unicode解码为String
            return Encoding.Unicode.GetString(ansiBytes);
        }

        /// <summary>
        /// The four characters are removed, not escaped, because the reader ends a value at the
        /// first "]" and treats "(" and ")" as tree structure. Example: "A(1)" becomes "A1".
        /// </summary>
        String DealSpecialString(String srcString)
        {
            //SGF confict character:'[', ']', '(', ')'
            String decodestring = replace_all(srcString, "[", String.Empty);
            decodestring = replace_all(decodestring, "]", String.Empty);
            decodestring = replace_all(decodestring, "(", String.Empty);
            decodestring = replace_all(decodestring, ")", String.Empty);
            return decodestring;
        }
        String BuildCommentString(string comment)
        {
            comment = DealSpecialString(comment);
            String ret = String.Format("C[{0}]", comment);
            return ret;
        }
        /// <summary>
        /// Fills chessdata and gameinfo in place. It resets the game, parses the header, resets the
        /// board from it, then makes two passes: the main line up to the first ")", replayed on the
        /// board, and then the variations that follow.
        /// </summary>
        void SGF2ChessData(string sgfdata, ref ChessData chessdata, ref Game gameinfo)
        {
            int nSize = 0;
            int nKomi = 0;
            int nHandicap = 0;
            bool bChineseRule = false;
            // Files saved by BuildGameInfoString carry a different AP value, so they take the else
            // branches below, which read y first to mirror BuildPutStoneString. Only files
            // containing AP[sellalia] store x first.
            bool IsNewSGF = sgfdata.Contains("AP[sellalia]");
            gameinfo.reset();
            ParseGameInfoString(sgfdata, ref gameinfo, ref nSize, ref nKomi, ref nHandicap, ref bChineseRule);
            BoardData broadData = chessdata.GetBoardData();
            // The size, handicap, komi and rule come from the header just parsed, so
            // ParseGameInfoString has to run first. A missing SZ has already become 19.
            chessdata.reset(((BoardSize)nSize), nHandicap, null, nKomi, bChineseRule);
            broadData.SetInitData(((BoardSize)nSize), nHandicap, nKomi, bChineseRule);
            SetPieceData setpieces = chessdata.GetPieceData();
            SetPieceBranch mainBranch = setpieces.GetCurrBranch();
            if (mainBranch == null)
            {
                return;
            }


            char a;
            char b;
            // Starting the search at 2 skips the ';' at index 1 of "(;GM...", so the cut text
            // begins at the first move node and header tags stay out of the move scan. With no
            // move node at all, nothing is read.
            int index = 2;
            index = sgfdata.IndexOf(';', index);
            if (index < 0)
            {
                return;
            }
            sgfdata = sgfdata.Substring(index, sgfdata.Length - index);
            index = 1;
            // Holds the move numbers where variations hang, in the order their "(" appear in the
            // main line; there is room for 100.
            int[] branch_start = new int[100]; //保存每个分支开始的手数
            int nbranches = 0;


            // c, a and b are the previous, current and next characters. A black move needs ';'
            // before "B[". The two coordinate letters sit at index + 2 and index + 3, and the
            // index += 4 plus the loop's index++ moves past the "]".
            char c = sgfdata[index - 1];
            a = sgfdata[index];
            b = sgfdata[index + 1];
            while (a != 0 && b != 0)
            {
                if ((c == ';') && (a == 'B') && (b == '['))
                {
                    SetPiece setpiece = new SetPiece();
                    if (IsNewSGF)
                    {
                        setpiece.x = sgfdata[index + 2] - 97;
                        setpiece.y = sgfdata[index + 3] - 97;
                    }
                    else
                    {
                        // Example: "B[pd]" gives y = 'p' - 97 = 15 and x = 3, which reverses
                        // BuildPutStoneString.
                        setpiece.y = sgfdata[index + 2] - 97;
                        setpiece.x = sgfdata[index + 3] - 97;
                    }
                    setpiece.side = StoneColor.SC_BLACK;
                    setpiece.type = SetPieceType.SPT_NORMAL;
                    mainBranch.push_back(setpiece);

                    index += 4;
                }
                else if ((a == 'W') && (b == '['))
                {
                    SetPiece setpiece = new SetPiece();
                    if (IsNewSGF)
                    {
                        setpiece.x = sgfdata[index+2] - 97;
                        setpiece.y = sgfdata[index+3] - 97;
                    }
                    else
                    {
                        setpiece.y = sgfdata[index + 2] - 97;
                        setpiece.x = sgfdata[index + 3] - 97;
                    }
                    setpiece.side = StoneColor.SC_WHITE;
                    setpiece.type = SetPieceType.SPT_NORMAL;
                    mainBranch.push_back(setpiece);

                    index += 4;
                }
                else if ((a == 'C') && (b == '['))
                {
                    // The text up to the next "]" becomes the comment of the last main-line stone,
                    // and a comment before any move is dropped. Without a closing "]", the rest of
                    // the text becomes the comment and the scan ends.
                    int comment_end = sgfdata.IndexOf("]", index);
                    if (comment_end > 0)
                    {
                        String descdata = sgfdata.Substring(index+2, comment_end-index-2);
                        if (mainBranch.size() > 0)
                        {
                            SetPiece setpiece = mainBranch.GetSetPiece(mainBranch.size() - 1);
                            if (setpiece != null)
                            {
                                setpiece.comment = descdata;
                            }
                        }
                        index = comment_end;
                    }
                    else
                    {
                        String descdata = sgfdata.Substring(index + 2, sgfdata.Length - index - 2);
                        if (mainBranch.size() > 0)
                        {
                            SetPiece setpiece = mainBranch.GetSetPiece(mainBranch.size() - 1);
                            if (setpiece != null)
                            {
                                setpiece.comment = descdata;
                            }
                        }
                        index = sgfdata.Length;
                    }

                }
                else if ((a == '('))
                {
                    //new branch, 记录分支开始的手数和之前围棋节点的数组index.
                    if (mainBranch.size() > 0)
                    {
                        // With 4 main-line moves read, a "(" records move number 5, the same
                        // number the writer used. A "(" before any move is not recorded.
                        SetPiece setpiece = mainBranch.GetSetPiece(mainBranch.size() - 1);
                        if (setpiece != null)
                        {
                            branch_start[nbranches] = mainBranch.size() + 1;
                            nbranches++;
                        }
                    }

                }
                else if ((a == ')'))
                {
                    // The first ")" ends the main line. index is kept, so the second pass
                    // continues from here.
                    break;
                }

                index++;
                // The loop stops when fewer than two characters remain, because b reads index + 1.
                if (index >= sgfdata.Length || index + 1 >= sgfdata.Length)
                {
                    break;
                }
                c = sgfdata[index - 1];
                a = sgfdata[index];
                b = sgfdata[index + 1];
            }

            {
                // Replays the main line in order, setting the current stone to the color opposite
                // each move's side before placing it. sideKill and nKill receive outputs that this
                // method ignores.
                StoneColor sideKill = StoneColor.SC_NONE;
                int nKill = 0;
                for (int i = 0; i < mainBranch.size(); i++)
                {
                    SetPiece setpiece = mainBranch.GetSetPiece(i);
                    StoneColor sideCopy = StoneColor.SC_NONE;
                    if ((setpiece.side == StoneColor.SC_BLACK))
                    {
                        sideCopy = StoneColor.SC_WHITE;
                    }
                    else if ((setpiece.side == StoneColor.SC_WHITE))
                    {
                        sideCopy = StoneColor.SC_BLACK;
                    }
                    chessdata.setCurrStone(sideCopy, false);
                    chessdata.PutStoneNoCheckLastRound(setpiece.x, setpiece.y, ref sideKill, ref nKill, true, false, StoneColor.SC_NONE);
                }
            }

            // Moves past the ")" that ended the main line.
            index++;

            // Second pass. currBranch is null outside a "(...)", and moves read while it is null
            // are dropped.
            SetPieceBranch currBranch = null;
            if (nbranches > 0)
            {
                int branch_array_index = 0;
                for (; index < sgfdata.Length && (index + 1 < sgfdata.Length); index++)
                {
                    c = sgfdata[index - 1];
                    a = sgfdata[index];
                    b = sgfdata[index + 1];
                    if ((c == ';') && (a == 'B') && (b == '['))
                    {
                        SetPiece setpiece = new SetPiece();
                        if (IsNewSGF)
                        {
                            setpiece.x = sgfdata[index + 2] - 97;
                            setpiece.y = sgfdata[index + 3] - 97;
                        }
                        else
                        {
                            setpiece.y = sgfdata[index + 2] - 97;
                            setpiece.x = sgfdata[index + 3] - 97;
                        }
                        setpiece.side = StoneColor.SC_BLACK;
                        setpiece.type = SetPieceType.SPT_NORMAL;
                        if (currBranch != null)
                        {
                            currBranch.push_back(setpiece);
                        }

                        index += 4;
                    }
                    else if ((a == 'W') && (b == '['))
                    {
                        SetPiece setpiece = new SetPiece();
                        if (IsNewSGF)
                        {
                            setpiece.x = sgfdata[index + 2] - 97;
                            setpiece.y = sgfdata[index + 3] - 97;
                        }
                        else
                        {
                            setpiece.y = sgfdata[index + 2] - 97;
                            setpiece.x = sgfdata[index + 3] - 97;
                        }
                        setpiece.side = StoneColor.SC_WHITE;
                        setpiece.type = SetPieceType.SPT_NORMAL; 
                        if (currBranch != null)
                        {
                            currBranch.push_back(setpiece);
                        }

                        index += 4;
                    }
                    else if ((a == 'C') && (b == '['))
                    {
                        int comment_end = sgfdata.IndexOf("]", index);
                        if (comment_end > 0)
                        {
                            String descdata = sgfdata.Substring(index + 2, comment_end - index - 2);
                            if (currBranch != null && currBranch.size() > 0)
                            {
                                // A comment becomes the variation's desc only after the variation
                                // has a stone, which matches where the writer puts it.
                                currBranch.desc = descdata;
                            }
                            index = comment_end;
                        }
                        else
                        {
                            String descdata = sgfdata.Substring(index + 2, sgfdata.Length - index - 2);
                            if (currBranch != null && currBranch.size() > 0)
                            {
                                currBranch.desc = descdata;
                            }
                            index = sgfdata.Length;
                        }

                    }
                    else if ((a == '('))
                    {
                        //new branch
                        setpieces.CreateBranch(branch_start[nbranches - 1], ref branch_array_index, 1);
                        // Each "(" creates a new variation at the latest branch point still open.
                        // CreateBranch returns its index through branch_array_index, and that
                        // index is used to fetch the variation.
                        currBranch = setpieces.GetBranch(branch_start[nbranches - 1], branch_array_index, 1);
                    }
                    else if ((a == ')'))
                    {
                        // "))" ends the last variation of a branch point. nbranches then drops, so
                        // the next "(" attaches to the previous branch point, and it never goes
                        // below 1. Trace with branch_start [5, 10]: "(v10))" lowers nbranches to
                        // 1, and "(v5)" then lands at move 5.
                        if (b == ')') //)后还有)则减一
                        {
                            nbranches--;
                            if (nbranches < 1)
                            {
                                nbranches = 1;
                            }
                            index++;
                        }
                        currBranch = null;
                        continue;
                    }
                }
            }

            //新旧对弈模式move处理方式不一样,需要倒转currStone
            foreach (int key in chessdata.GetPieceData()._branches.hashmap.Keys)
            {
                // In every variation of every branch point, currStone becomes the color opposite
                // that of its last stone. A last stone of any color other than black gives black.
                SetPieceBranchArray arr = chessdata.GetPieceData()._branches.find(key);
                for (int i = 0; i < arr.size(); i++)
                {
                    SetPieceBranch b1 = arr[i];
                    if (b1[b1.size() - 1].side == StoneColor.SC_BLACK)
                    {
                        b1.currStone = StoneColor.SC_WHITE;
                    }
                    else
                    {
                        b1.currStone = StoneColor.SC_BLACK;
                    }
                }
            }
            chessdata.Forward(mainBranch.size() + 1, -1);
        }
        void MakeBranch(String strData, SetPieceData setpiece)
        {

        }
        /// <summary>
        /// Returns the text between the first strFront at or after nStart and the next strBehind.
        /// Example: ("SZ[19]KM[650]", "SZ[", "]") gives "19". It returns empty when strFront is
        /// missing or nothing closes it. Only the first occurrence counts, even if that occurrence
        /// sits inside another value.
        /// </summary>
        String GetValue(String strData, String strFront, String strBehind, int nStart = 0)
        {
            int n1 = strData.IndexOf(strFront, nStart);
            if (n1 < 0)
            {
                return string.Empty;
            }
            int n2 = strData.IndexOf(strBehind, n1);
            if (n1 < 0 || n2 < 0 || n2 < n1)
            {
                return string.Empty;
            }
            return strData.Substring(n1 + strFront.Length, n2 - n1 - strFront.Length);
        }

        /// <summary>
        /// A missing tag gives 0. int.Parse throws for text that is not an integer, such as "6.5".
        /// </summary>
        int GetValueInteger(String strData, String strFront, String strBehind, int nStart = 0)
        {
            String strValue = GetValue(strData, strFront, strBehind, nStart);
            if (strValue == string.Empty)
            {
                strValue = "0";
            }
            int nValue = int.Parse(strValue);
            return nValue;
        }

        /// <summary>
        /// A missing or empty value gives 0; any other text goes through Double.Parse.
        /// </summary>
        float GetValueFloat(String strData, String strFront, String strBehind, int nStart = 0)
        {
            String strValue = GetValue(strData, strFront, strBehind, nStart);
            if (String.IsNullOrEmpty(strValue))
            {
                return 0;
            }
            Double fValue = Double.Parse(strValue);
            return (float)fValue;
        }
        /// <summary>
        /// Reads each header tag by its first occurrence. Missing tags give size 19, empty names,
        /// grade 0, handicap 0, no winner, and zero times. The game is always marked as ended.
        /// </summary>
        void ParseGameInfoString(string sgfdata, ref Game gameinfo, ref int nSize, ref int nKomi, ref int nHandicap, ref bool bChineseRule)
        {
            //SGF Point:0,0 (a,a) start from upper left board corner.
            //PB/PW: Black/White player's name.(Take care of special characters in name)
            //BR/WR: Black/White player's grade.
            // RU[Japanese]KM[0.5]HA[0]
            //Suggested format: "9d", "3k" ...
            //RE: Game result. Format: "-" (no informaiton), "W+3.5", "W+R"...
            nSize = GetValueInteger(sgfdata, "SZ[", "]");
            if (nSize == 0)
            {
                nSize = 19;
            }
            gameinfo.rule().setBoardSize((BoardSize)nSize);
            String strBlackPlayer = GetValue(sgfdata, "PB[", "]");
            gameinfo.GetblackPlayer().setUsername(strBlackPlayer);
            gameinfo.GetblackPlayer().setNickname(strBlackPlayer);
            String strValue = GetValue(sgfdata, "BR[", "]");
            int nGrade = StringGrade(strValue);
            gameinfo.GetblackPlayer().setGrade(new Grade(nGrade));
            String strWhitePlayer = GetValue(sgfdata, "PW[", "]");
            gameinfo.GetwhitePlayer().setUsername(strWhitePlayer);
            gameinfo.GetwhitePlayer().setNickname(strWhitePlayer);
            strValue = GetValue(sgfdata, "WR[", "]");
            nGrade = StringGrade(strValue);
            gameinfo.GetwhitePlayer().setGrade(new Grade(nGrade));
            nHandicap = GetValueInteger(sgfdata, "HA[", "]");
            gameinfo.rule().setHandicap(nHandicap);
            float fKomi = GetValueFloat(sgfdata, "KM[", "]");
            // KM below 50 is taken as points (6.5 becomes 650), and KM of 100 or more as
            // hundredths already (650 stays 650, the form BuildGameInfoString writes). Negative
            // values and values from 50 up to 100 leave nKomi as the caller passed it. After that,
            // no handicap together with a KM of 0 or a missing KM gives 650.
            if (fKomi >= 0 && fKomi < 50)
            {
                nKomi = (int)(fKomi * 100);
            }
            else if (fKomi >= 100)
            {
                nKomi = (int)fKomi;
            }
            if (nHandicap == 0 && fKomi == 0)
            {
                nKomi = 650;
            }
            RalmevelLog.ShowLog("nKomi=" + nKomi);
            gameinfo.rule().setKomi(nKomi);

            strValue = GetValue(sgfdata, "RU[", "]");
            // Only the exact text "Chinese" selects the Chinese rule; "chinese" or a missing tag
            // does not.
            if (strValue == "Chinese")
            {
                bChineseRule = true;
            }
            else
            {
                bChineseRule = false;
            }
            gameinfo._rule._chineseRule = bChineseRule;
            strValue = GetValue(sgfdata, "RE[", "]");
            int winner = 0;
            double fValue = 0;
            // "B+3.5" gives winner 1 and SetResult(…, 350). "W+R" gives -0.01, which becomes -1,
            // the resignation value BuildGameInfoString turns into "+R". An empty RE or "draw"
            // gives 0 and 0.
            GetSGFResult(strValue, ref winner, ref fValue);
            gameinfo.setStatus(GameStatus.GS_END);
            gameinfo.SetResult((StoneColor)winner, ((int)(fValue * 100)));

            strValue = GetValue(sgfdata, "GN[", "]");
            gameinfo._gameName = strValue;
            strValue = GetValue(sgfdata, "DT[", "]");
            gameinfo._dateTime = strValue;

            // TT goes to countdown time and TC to countdown count, mirroring BuildGameInfoString.
            int nValue = GetValueInteger(sgfdata, "TM[", "]");
            gameinfo.rule().setTotalTime(nValue);

            nValue = GetValueInteger(sgfdata, "TT[", "]");
            gameinfo.rule().setCountdownTime(nValue);

            nValue = GetValueInteger(sgfdata, "TC[", "]");
            gameinfo.rule().setCountdownCount(nValue);
        }

        String replace_all(String str, String old_value, String new_value)
        {
            return str.Replace(old_value, new_value);
        }

        /// <summary>
        /// Examples: "P9段" gives 100 + 9 - 1 = 108, "1段" gives 18, "20级" gives -2, and "1级" gives
        /// 17. Text with none of the markers, the empty string included, gives 0. int.Parse throws
        /// if other characters remain after the markers are removed.
        /// </summary>
        int StringGrade(String strGrade)
        {
            // check P9段, 1段, 20级
            int nGrade = 0;
            String strP = "P";
            String strD = "段";
            String strK = "级";
            if ((strGrade.IndexOf(strD) >= 0) && (strGrade.IndexOf(strP) >= 0))
            {
                strGrade = replace_all(strGrade, "P", String.Empty);
                strGrade = replace_all(strGrade, strD, String.Empty);
                nGrade = int.Parse(strGrade);
                nGrade = 100 + nGrade - 1;
            }
            else if (strGrade.IndexOf(strD) >= 0)
            {
                strGrade = replace_all(strGrade, strD, String.Empty);
                nGrade = int.Parse(strGrade);
                nGrade = 18 + nGrade - 1;
            }
            else if (strGrade.IndexOf(strK) >= 0)
            {
                strGrade = replace_all(strGrade, strK, String.Empty);
                nGrade = int.Parse(strGrade);
                nGrade = 18 - nGrade;
            }
            return nGrade;
        }

        /// <summary>
        /// A "B+" result gives winner 1 and a "W+" result gives winner 2, with "B+" checked first.
        /// The margin after the prefix is parsed with float.Parse, except "R", which maps to -0.01
        /// so that ParseGameInfoString's scaling by 100 yields -1.
        /// </summary>
        void GetSGFResult(String RE, ref int winner, ref double fPoint)
        {
            fPoint = 0;
            winner = 0;
            if (RE == string.Empty)
            {
                return;
            }
            if (RE == "draw")
            {
                return;
            }
            int t = 0;
            if ((t = RE.IndexOf("B+")) >= 0)
            {
                winner = 1;
            }
            else if ((t = RE.IndexOf("W+")) >= 0)
            {
                winner = 2;
            }
            String strPoint = RE.Substring(t + 2, RE.Length - t - 2);
            if (strPoint == "R")
            {
                fPoint = -0.01; //R: resign; -0.01:resign
            }
            else
            {
                fPoint = float.Parse(strPoint);
            }
        }

        /// <summary>
        /// Reads the whole file, decodes it as UTF-8 and hands it on. The using block closes the
        /// stream even if parsing throws.
        /// </summary>
        public void LoadSGF(String filename, ref ChessData chessdata, ref Game gameinfo)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                int nSize = (int)fs.Length;
                Byte[] bytes = new Byte[nSize];
                int ret = fs.Read(bytes, 0, bytes.Length);
                string sgfdata = Encoding.UTF8.GetString(bytes);
                SGF2ChessData(sgfdata, ref chessdata, ref gameinfo);
            }
        }
    }
}
