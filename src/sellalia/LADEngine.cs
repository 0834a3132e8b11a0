/*
 * Loads a text file of records, each opened by "(;" and closed by ")", splits it into one string
 * per record, and parses a chosen record on demand into board size, comment, stone placements,
 * marked points, explanations, first-move colour and an answer. InitEngine or
 * InitEngineWithQuickBoot must run first to fill m_LADList. After that, the navigation methods
 * move m_CurrentLAD and call GetLADByIndex, which parses through PaserLAD and hands back the
 * engine's fields. PaserLAD locates each tag with GetIndexList, cuts the text between tags with
 * SpliteByTag, and sends each bracketed value to a per-tag parser. Parsed state lives in fields
 * that each parse overwrites, so only the latest record's values are held.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

namespace sellalia
{
	public class LADEngine
	{
		/// <summary>
		/// Delimiters of one record. SpliteLADs splits on the start mark and cuts each piece at its
		/// last end mark, so a ")" inside a value does not end the record early.
		/// </summary>
		private const string  TAG_LAD_START = "(;";
		private const string  TAG_LAD_END = ")";
		/// <summary>
		/// Tag names searched for in a record's text. GetIndexList finds only the first occurrence
		/// of each, and treats everything from there to the next found tag as its value.
		/// </summary>
		private const string  TAG_SZ = "SZ";
		private const string  TAG_C = "C";
		private const string  TAG_AB = "AB";
		private const string  TAG_AW = "AW";
		private const string  TAG_CR = "CR";
		private const string  TAG_MA = "MA";
		private const string  TAG_TR = "TR";
		private const string  TAG_LB = "LB";
		private const string  TAG_AQ = "AQ";
		private const string  TAG_SE = "SE";
		private const string  TAG_EX = "EX";
		
		/// <summary>
		/// Path of the last file InitEngine loaded successfully; it is compared with the requested
		/// path to decide whether a reload is needed.
		/// </summary>
		private string m_fileName = string.Empty;
		
		/// <summary>
		/// True once m_LADList holds the records of m_fileName; InitEngine returns early while it
		/// is set.
		/// </summary>
		private bool m_bInit = false;
		/// <summary>
		/// Whole decoded text of the last file read by OpenFile or GetFileEncodeType.
		/// </summary>
		private string m_strData;
		
		/// <summary>
		/// One string per record, without its "(;" and closing ")". It is null until a split has
		/// run, so GetMAXLADIndex and PaserLADByIndex throw NullReferenceException before then.
		/// </summary>
		private string[] m_LADList = null;
		/// <summary>
		/// Index into m_LADList used by the current, previous and next accessors;
		/// SetCurrentLADIndex does not range-check it.
		/// </summary>
		private int m_CurrentLAD = 0;
		private StoneColor m_sente = StoneColor.SC_NONE;
		private int m_BoardSize = 9;
		/// <summary>
		/// Stays LAD_COMMENT unless the parsed record yields a non-empty AQ value.
		/// </summary>
		private LADType m_LADType = LADType.LAD_COMMENT;
		private string m_answer = string.Empty;
		private string m_comment = string.Empty;
		/// <summary>
		/// Filled by PaserLAD from AB and AW; reset clears it before each parse.
		/// </summary>
		private vector<SetPiece> m_listSetPiece = new vector<SetPiece>();
		/// <summary>
		/// Holds CR, MA and TR marks together with LB labels, told apart by their type.
		/// </summary>
		private vector<ReferencePoint> m_listReferencePoint = new vector<ReferencePoint>();
		
		//标记 解释点
		private vector<ExplainPoint> m_listExplainPoint = new vector<ExplainPoint>();
		
		private static LADEngine m_instance = null;
		
		/// <summary>
		/// Creates the engine on the first call and returns the same one on every later call. The
		/// constructor is still public, so instances made with new do not share this state.
		/// </summary>
		public static LADEngine getInstance()
		{
			if(m_instance == null)
			{
				m_instance = new LADEngine();
			}
			
			return m_instance;
		}
		
		public LADEngine()
		{
			
		}
		
		/// <summary>
		/// Returns every parsed field to its default so values from the previous record do not leak
		/// into one that lacks the same tags. m_CurrentLAD, m_LADList and the load state are left
		/// alone.
		/// </summary>
		private void reset()
		{
			m_BoardSize = 9;
			m_LADType = LADType.LAD_COMMENT;
			m_answer = string.Empty;
			m_comment = string.Empty;
			m_listSetPiece.clear();
			m_listReferencePoint.clear();
			m_sente = StoneColor.SC_NONE;
			m_listExplainPoint.clear ();
		}
		
		
		//判断文件的头两位字节(BOM标记)来确定编码
		public void GetFileEncodeType(string filename)
		{
			// Picks an encoding from the first two bytes, then decodes the whole file into
			// m_strData; nothing here splits it into records or sets m_bInit. Exceptions are not
			// caught, and an empty file makes the ss[0] read throw IndexOutOfRangeException.
			System.IO.FileStream fs = new System.IO.FileStream(filename,System.IO.FileMode.Open, 
			                                                   System.IO.FileAccess.Read);
			System.IO.BinaryReader r = new System.IO.BinaryReader(fs);
			byte[] ss = r.ReadBytes(2);
			System.Text.Encoding encoding;
			if(ss[0] >= 0xEF) /////notepad 创建的 含bom的utf-8
			{
				if(ss[0] == 0xEF && ss[1] == 0xBB)//BOM
					encoding = System.Text.Encoding.UTF8;
				else if(ss[0] == 0xFE && ss[1] == 0xFF)
					encoding = System.Text.Encoding.BigEndianUnicode;
				else if(ss[0] == 0xFF && ss[1] == 0xFE)
					encoding = System.Text.Encoding.Unicode;
				else
					encoding = System.Text.Encoding.Default;
			}else{
				encoding = System.Text.Encoding.Default;
			}
			// Rewinds past the two bytes already read so the whole file is decoded.
			fs.Position = 0;
			int length = (int)fs.Length;
			byte[] buffer = new byte[length];
			int count = fs.Read(buffer,0,buffer.Length);
			fs.Close();
			m_strData = encoding.GetString(buffer);
		}
		
		
		private bool OpenFile(string strFullName)
		{
			try
			{
				// Reads the whole file in one call and decodes it as UTF-8 whatever its real
				// encoding. An IOException, including a missing file, returns false and leaves
				// m_strData unchanged; other exceptions reach the caller.
				FileStream fileStream = new FileStream(strFullName, FileMode.Open, FileAccess.Read);
				int length = (int)fileStream.Length;
				byte[] buffer = new byte[length];
				
				int count = fileStream.Read(buffer,0,buffer.Length);
				fileStream.Close();
				
				m_strData = System.Text.Encoding.UTF8.GetString(buffer);
				
				return true;
			}catch(IOException){
			}
			
			return false;			
		}
		
		public void InitEngine(string strFullName)
		{
			// A new path forces a reload; the same path reloads only if the previous attempt
			// failed or quick boot has run since.
			if(m_fileName != strFullName)
			{
				m_bInit = false;
			}
			
		    if(m_bInit)
		    {
			    return;
		    }
		    
		    // On a failed open, m_fileName keeps its old value and m_bInit stays false, so the
		    // next call with this path tries again.
		    if(OpenFile(strFullName))
		    {
			    m_fileName = strFullName;
			    // Records must be split before m_bInit is set, because later calls skip straight
			    // to the early return.
			    SpliteLADs(m_strData);
			    m_bInit = true;
		    }
		}

		/// <summary>
		/// Clears m_bInit so InitEngine reloads its file; sets no m_fileName and does not reset m_CurrentLAD.
		/// </summary>
		public void InitEngineWithQuickBoot() 
		{				
		    // Built-in records in the same "(;...)" format as a loaded file, used instead of
		    // reading one.
		    string strData = "(;SZ[9]C[[2f5446]•围棋棋子分黑白两色，[-][966232]黑先白后[-][2f5446]，轮流在棋盘[-][966232]交叉点[-][2f5446]上落子，棋子落下后不能移动。\r\n\r\n•下面为您讲解一些基础的围棋技术，请您[-][966232]在棋盘上落子[-][2f5446]，进入这深邃奥秘的黑白世界。[-]]SE[w]AB[cg]EX[cg:该处已有子, 请在其它处落子!])\r\n\r\n\r\n(;SZ[9]C[[2f5446]•棋子四周的[-][966232]空白交叉点[-][2f5446]称为这个棋子的[-][966232]“气”[-][2f5446]。当前黑色棋子的“气”如“×”所示。\r\n•[-][966232]相连[-][2f5446]的同色棋子作为整体来判断有多少“气”，同生共死。下方的三个黑子有3气。而白棋“△”二子并不相连，不共同计算气。[-]]AB[aa][dd][af][gi][fi][ei]AW[hc][gd][eh][di][dh]\r\nTR[gd][hc]MA[ba][ab][ed][dc][cd][de][ag][bf][ae][gh][hi][fh]SE[b])\r\n\r\n\r\n(;SZ[9]AQ[4]C[[2f5446]•图中黑棋三子有几“气”？\r\n\r\n•请在您点中棋盘上代表正确答案的数字。[-]\r\n\r\n]AB[dc][ec][fc]AW[gd][gc][gb][cb][cc][cd][db][fb]LB[hg:3][fg:4][dg:5][bg:6]SE[b]EX[fg:黑棋共有4气，答对了！][dg:请再试一次][bg:再试一次][hg:再试一次啦!])\r\n\r\n\r\n(;SZ[9]C[[2f5446]•如果一个棋子[-][966232]没有气[-][2f5446]，就要从棋盘上[-][966232]拿走它[-][2f5446]。\r\n•比如，黑棋只要在A位落子，就可拿走这一个白子，因为这个白子已经没有“气”了。\r\n•白棋不能在B位落子，因为白棋落子后，已经没有“气”。[-]]AB[cc][bd][dd][fd][gc][hd][ge]AW[cd]LB[ce:A][gd:B])\r\n\r\n\r\n(;SZ[9]C[[2f5446]•注意[-][966232]落子时[-][2f5446]棋子可以处于无气状态\r\n\r\n•白棋可以在A位落子，虽然暂时处于无气状态，但两颗黑子因为无气而被提掉后，形成如右图的图形，白棋2子就有气了[-]]AB[ac][ad][ae][af][bf][bc][ce][cd][gc][fc][fd][fe][ff][gf]AW[cc][dc][dd][de][df][cf][bd][hc][ic][id][ie][if][hf][gd][ge]LB[be:A])\r\n\r\n\r\n(;SZ[9]AQ[ ]C[[2f5446]•黑先\r\n\r\n•请问黑棋下在哪里即可吃掉全部的白棋？[-]\r\n\r\n\r\n]AB[bf][bg][bh][ch][dh][eh][fh][gh][hh][hg][hf][he][bd][be][de][ee][fe][ff][df][gc][gb][fb][db][cb][cc][bc][hd][hc][ea]\r\nAW[cg][dg][eg][fg][gg][ce][cf][ge][gf][cd][dd][ed][fd][gd][dc][ec][fc][eb]LB[ef: ]SE[b]EX[jj:请专心下棋哦!)\r\n\r\n\r\n(;SZ[9]C[[2f5446]•在本图中，黑下A位提掉白B，白下B位提掉黑A，循环往复。不是没完没了了吗？\r\n•这种现象在围棋中称之为[-][966232]“劫”[-][2f5446]。当黑提掉白棋一子之后，白不能立即回提，需要[-][966232]隔一回合[-][2f5446]方能回提，反之亦然。[-]]AB[cb][bc][cd][ff][eg][fh][gg]AW[db][ec][dd][gh][hg][gf][cc]\r\nLB[dc:A][fg:B][gg:A][cc:B])\r\n\r\n\r\n(;SZ[9]C[[2f5446]•几个子围成一个点，对方没有“气”，无法在这个点落子，称为[-][966232]“眼”[-][2f5446]。图中A位都是“眼”。\r\n•白棋吃不掉右下的黑棋，因为黑棋有[-][966232]2个眼[-][2f5446]，有2气。白棋则不能往眼里下子，一块棋有两个眼，就是[-][966232]活棋[-][2f5446]。[-]]AB[ba][bb][ab][da][db][eb][fb][fa][cd][dd][de][df][cf][bf][be][hf][if][hg][hi][ih][hh]\r\nAW[gi][gh][gg][gf][ge][he][ie]LB[ea:A][aa:A][ce:A][ig:A][ii:A])\r\n\r\n\r\n(;SZ[9]AQ[ ]C[[2f5446]•黑先\r\n\r\n•黑棋已经被白棋围住，请问黑棋下一步棋走在哪里，可保黑子活棋？\r\n\r\n•提示：做出两只眼就能活棋。[-]]AB[dd][ed][fd][gd][ge][ff][ef][df][cf][ce]AW[bd][be][bf][bg][cg][dg][eg][fg][gg][hf][he][hc][hd][gc][fc][ec][dc][cc][gf][cd]LB[de:A][fe:A][ee: ]SE[b]EX[ee: 黑棋成功做出两只眼，答对了！][de:黑棋还剩1口气！当黑棋在A位落子后，黑棋只剩下1只眼，成为死棋！请再试一次！][fe:黑棋还剩1口气！当黑棋在A位落子后，黑棋只剩下1只眼，成为死棋！请再试一次！])\r\n\r\n\r\n(;SZ[9]C[[2f5446]•当双方均认为棋盘上没有其它可争夺的地方时，棋局结束，点击[-][966232]“申请点目”[-][2f5446]计算胜负。\r\n\r\n•由于黑棋先行，计算胜负时要扣除一些目数作为补偿，一般为6.5目或7.5目。[-]]AB[ba][bb][cb][cc][ee][fd][gc][hc][ic][id][ie][if][ig][hg][hh][hi][dg][eg][ef][cf][cg][gi][dd][ce][fc][db]\r\nAW[aa][ab][ac][bc][bd][cd][ff][fe][hd][gd][he][hf][gg][gh][fg][eh][dh][ch][bh][bg][bf][fi][be][dc])\r\n\r\n\r\n(;SZ[9]C[[2f5446]•目数计算方式为：自己领地内空白交叉点数+提子数+对方死子数×2=总目数。本局黑22目，白14目，请试着计算（△为提子处）。\r\n\r\n•计算目数需要多次对局方能掌握，尽可能吃掉对方棋子就能赢棋！[-]]AB[ba][bb][cb][cc][dd][ce][cf][cg][dg][eg][ef][ee][fd][fc][gc][hc][ic][id][ie][if][ig][hg][hh][hi][gi][db]\r\nAW[gg][gh][fg][ff][fe][gd][hd][he][hf][fi][eh][ch][bh][dh][bg][bf][be][bd][bc][ac][ab][aa][cd][dc]\r\nTR[de][df][fh])\r\n\r\n\r\n(;SZ[9]AQ[ ]C[[2f5446]•铭记[-][966232]口诀[-][2f5446]：\n    \r\"星位天元，棋路纵横，黑先白后，地多者胜，无气提走，有气不动，相连棋子，同存共终，单子互提，即为劫争，交换一手，提回便能，一眼则死，两眼则生，做眼破眼，乐在其中，多下多练，棋力有成，围棋有趣，享受为重！\"\r\n\n•请在中央天元处落子，结束教学！[-]]AW[aa][ba][ca][da][ea][fa][ga][ha][ia][ib][hb][gb][fb][eb][db][cb][bb][ab][ac][bd][cd][dd][ed][fd][gd][id][ic][hc][gc][fc][ec][dc][cc][bc][ad][be][bf][ae][af][ag][ah][ai][bi][bh][bg][ce][cf][cg][ch][dh][di][ci][dg][df][de][ef][eg][eh][ei][fi][fh][fg][ff][fe][ge][gf][gg][gh][gi][hi][hh][hg][hf][ie][if][ig][ih][ii][he][hd]LB[ee: ]SE[b])\r\n";

		   m_bInit = false;
		   // Replaces m_LADList with the built-in records; m_strData and m_fileName keep what the
		   // last load left.
		   SpliteLADs(strData);
		}
		public void SetCurrentLADIndex(int index)
		{
			// No bounds check here. After an out-of-range index, GetCurrentLAD leaves the previous
			// record's values in place, and GetNextLAD and GetPreLAD compare against the index as
			// it is.
			m_CurrentLAD = index;
		}
		
		public int GetCurrentLADIndex()
		{
			return m_CurrentLAD;
		}
		
		public int GetMAXLADIndex()
		{
			// With 5 records this is 4. An empty list gives -1, so GetNextLAD then refuses any
			// move.
			return m_LADList.Length - 1;
		}
		
		public bool GetCurrentLAD(ref LADType type, ref string answer, ref string strComment, ref vector<SetPiece> setpiecelist, ref vector<ReferencePoint> referencelist, ref vector<ExplainPoint> explainlist, ref StoneColor stoneColor)
		{
			// Re-parses the record at m_CurrentLAD on each call without moving the index.
			return GetLADByIndex(ref type,ref answer, ref strComment, ref setpiecelist, ref referencelist,ref explainlist, ref stoneColor, m_CurrentLAD);
		}
		
		/// <summary>
		/// Shorter overload: explanations and first-move colour are parsed into the fields but not
		/// returned.
		/// </summary>
		public bool GetCurrentLAD(ref LADType type, ref string answer, ref string strComment, ref vector<SetPiece> setpiecelist, ref vector<ReferencePoint> referencelist)
		{
			return GetLADByIndex(ref type,ref answer, ref strComment, ref setpiecelist, ref referencelist, m_CurrentLAD);

		}
		
		
		public bool GetPreLAD(ref LADType type, ref string answer, ref string strComment, ref vector<SetPiece> setpiecelist, ref vector<ReferencePoint> referencelist, ref vector<ExplainPoint> explainlist, ref StoneColor stoneColor)
		{
			// At the first record nothing is parsed and the outputs are untouched. Otherwise the
			// index is decremented before the parse and stays moved.
			if(m_CurrentLAD == 0)
			{
				return false;
			}
			return GetLADByIndex(ref type,ref answer, ref strComment, ref setpiecelist, ref referencelist ,ref explainlist , ref stoneColor ,--m_CurrentLAD);

		}
		
		public bool GetPreLAD(ref LADType type, ref string answer, ref string strComment, ref vector<SetPiece> setpiecelist, ref vector<ReferencePoint> referencelist)
		{
			if(m_CurrentLAD == 0)
			{
				return false;
			}
			return GetLADByIndex(ref type,ref answer, ref strComment, ref setpiecelist, ref referencelist, --m_CurrentLAD);
		}
		
		public bool GetNextLAD(ref LADType type, ref string answer, ref string strComment, ref vector<SetPiece> setpiecelist, ref vector<ReferencePoint> referencelist, ref vector<ExplainPoint> explainlist, ref StoneColor stoneColor)
		{
			// Refuses to move past the last record. The pre-increment stores the new index before
			// parsing, so a negative m_CurrentLAD still steps up one record.
			if(m_CurrentLAD >= GetMAXLADIndex() )
			{
				return false;
			}
			return GetLADByIndex(ref type,ref answer, ref strComment, ref setpiecelist, ref referencelist , ref explainlist ,ref stoneColor ,++m_CurrentLAD);
		}
		
		public bool GetNextLAD(ref LADType type, ref string answer, ref string strComment, ref vector<SetPiece> setpiecelist, ref vector<ReferencePoint> referencelist)
		{
			if(m_CurrentLAD >= GetMAXLADIndex() )
			{
				return false;
			}
			return GetLADByIndex(ref type,ref answer, ref strComment, ref setpiecelist, ref referencelist, ++m_CurrentLAD);
		}
		
		public bool IsCorrect(string strAnswer)
		{
			// Compares with the answer of the most recently parsed record using exact,
			// case-sensitive equality. For AQ[4] only "4" matches; a record without AQ leaves
			// m_answer empty, so only an empty string matches.
			return  m_answer == strAnswer;
		}
		
		private bool GetLADByIndex(ref LADType type, ref string answer,ref string strComment, ref vector<SetPiece> setpiecelist, ref vector<ReferencePoint> referencelist , ref vector<ExplainPoint> explainlist ,ref StoneColor stoneColor ,int index)
		{
			// An out-of-range index parses nothing, so the outputs carry the previous record's
			// values while the method still returns true.
			PaserLADByIndex(index);
			type = m_LADType;
			answer = m_answer;
			strComment = m_comment;
			setpiecelist = m_listSetPiece;
			referencelist = m_listReferencePoint;
			explainlist = m_listExplainPoint;
			stoneColor = m_sente;
			return true;
		}
		private bool GetLADByIndex(ref LADType type, ref string answer,ref string strComment, ref vector<SetPiece> setpiecelist, ref vector<ReferencePoint> referencelist, int index)
		{
			// Same as the longer overload but fills only the first five outputs.
			PaserLADByIndex(index);
			type = m_LADType;
			answer = m_answer;
			strComment = m_comment;
			setpiecelist = m_listSetPiece;
			referencelist = m_listReferencePoint;
			return true;
		}
		
		private string getValueFromMiddle(string strdata)
		{
			char[] splitchar = new char[2];
			splitchar[0] = '[';
			splitchar[1] = ']';
			
			string[] values = strdata.Split(splitchar,2);
			return string.Empty;
		}
		
		private string[] SpliteLADs(string strData)
		{
			// RemoveEmptyEntries drops the empty piece before the first "(;", and each remaining
			// piece runs to the next "(;", trailing line breaks included. Example:
			// "(;SZ[9])\r\n(;SZ[9]AB[cg])" gives "SZ[9])\r\n" and "SZ[9]AB[cg])".
			m_LADList = strData.Split(new string[]{TAG_LAD_START},StringSplitOptions.RemoveEmptyEntries);

			for(int i = 0; i < m_LADList.Length; i++)
			{
				// Cuts at the last ")", removing the closing mark and anything after it. A piece
				// with no ")" gives Substring a length of -1 and throws
				// ArgumentOutOfRangeException.
				m_LADList[i] = m_LADList[i].Substring(0,m_LADList[i].LastIndexOf(TAG_LAD_END));
			}
			
			return m_LADList;
		}
		
		public void PaserLADByIndex(int index)
		{
			// Ignores an index outside m_LADList without error, leaving all parsed fields as they
			// were.
			if(index < 0 || index >= m_LADList.Length)
			{
				return;
			}
			PaserLAD(m_LADList[index]);
		}
		
		public void PaserLAD(string strData)
		{
			// Clears the previous record first, so fields for tags this record lacks fall back to
			// defaults.
			reset();
			// Each entry pairs a tag with its raw bracketed text, e.g. ("AB", "[cg][dd]"). A tag
			// appears at most once, since only its first occurrence was located.
			List<TAG_DATA> datalist = SpliteByTag(strData);
			foreach(TAG_DATA data in datalist)
			{
				if(data.strTag == TAG_SZ)
				{
					m_BoardSize = PaserNumber(data.strData);
				}
				else if(data.strTag == TAG_AQ)
				{
					m_answer = PaserString(data.strData);
				}
				else if(data.strTag == TAG_C)
				{
					m_comment = PaserColorString(data.strData);
				}
				else if(data.strTag == TAG_AB || data.strTag == TAG_AW)
				{
					// Black and white placements share one list; the side set by PaserSetPiece
					// tells them apart.
					m_listSetPiece.arraylist.AddRange(PaserSetPiece(data.strData,data.strTag).arraylist);
				}
				else if(data.strTag == TAG_CR || data.strTag == TAG_MA || data.strTag == TAG_TR || data.strTag == TAG_AQ)
				{
					m_listReferencePoint.arraylist.AddRange(PaserReferencePoints(data.strData,data.strTag).arraylist);
				}
				else if(data.strTag == TAG_LB)
				{
					// Labels join the marks list and are distinguished by RPT_ALPHABET.
					m_listReferencePoint.arraylist.AddRange(PaserLB(data.strData).arraylist);
				}
				else if(data.strTag == TAG_SE)
				{
					m_sente = ParseSenteColor(data.strData);
				}
				else if(data.strTag == TAG_EX)
				{
					m_listExplainPoint.arraylist.AddRange(PaserEX(data.strData).arraylist);
				}
			}
			
			// Any AQ value left after bracket splitting makes the record a question, even a single
			// space as in AQ[ ].
			if(m_answer != string.Empty)
			{
				m_LADType = LADType.LAD_AQ;
			}
		}
		
		/// <summary>
		/// Finds each tag's first position and adds a sentinel at the string's end so the last real
		/// tag has an end point. Example: "SZ[9]AB[cg]SE[w]" yields SZ at 0, AB at 5, SE at 11 and
		/// the sentinel at 16.
		/// </summary>
		private List<INDEX_TAG> GetIndexList(string strData)
		{
			List<INDEX_TAG> list = new List<INDEX_TAG>();
			int index = 0;
			index = strData.IndexOf(TAG_SZ,index);
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_SZ));
			}
			
			// The search for C starts at SZ's position when SZ was found, otherwise at 0.
			index = strData.IndexOf(TAG_C , Math.Max(index, 0));
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_C));
			}
			
			index = strData.IndexOf(TAG_AB);
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_AB));
			}

			index = strData.IndexOf(TAG_AW);
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_AW));
			}
			
			index = strData.IndexOf(TAG_CR);
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_CR));
			}
			
			index = strData.IndexOf(TAG_MA);
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_MA));
			}
			
			index = strData.IndexOf(TAG_TR);
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_TR));
			}
			
			index = strData.IndexOf(TAG_LB);
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_LB));
			}
			
			index = strData.IndexOf(TAG_AQ);
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_AQ));
			}
			
			index = strData.IndexOf(TAG_SE);
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_SE));
			}
			
			index = strData.IndexOf(TAG_EX);
			if(index >= 0)
			{
				list.Add(new INDEX_TAG(index,TAG_EX));
			}
			list.Add(new INDEX_TAG(strData.Length,string.Empty));
			// SpliteByTag reads this list as ascending positions with the sentinel last, so the
			// sort must produce that order.
			list.Sort();
			return list;
		}
		
		private List<TAG_DATA> SpliteByTag(string strData)
		{
			List<INDEX_TAG> list = GetIndexList(strData);
			List<TAG_DATA> datalist = new List<TAG_DATA>();
			for(int i = 0; i < list.Count - 1; i++)
			{
				// Skips the tag name, then takes the text up to the next tag. In the example
				// above, SZ starts at 0 + 2 = 2 with length 5 - 2 = 3, giving "[9]".
				int startIndex = list[i].startIndex + list[i].strTag.Length;
				int length = list[i + 1].startIndex - startIndex ;
				string str = strData.Substring(startIndex,length);
				// Drops anything after the last ']', such as line breaks between tags; a slice
				// with no ']' becomes empty.
				str = str.Substring(0,str.LastIndexOf(']') + 1);
				TAG_DATA data = new TAG_DATA(list[i].strTag,str);
				datalist.Add(data);
			}
			return datalist;
		}
		
		private StoneColor ParseSenteColor(string tempData )
		{
			// Only the exact values [B], [b], [W] and [w] are recognised; anything else, including
			// added spaces, gives SC_NONE.
			if(tempData == "[B]" ||tempData == "[b]")
			{
				return StoneColor.SC_BLACK;
			}
			else if(tempData == "[W]" ||tempData == "[w]")
			{
				return StoneColor.SC_WHITE;
			}
			return StoneColor.SC_NONE;
		}
		
		private string PaserColorString(string tempData)
		{
			// Removes just the outer brackets, so "[a[x]b]" becomes "a[x]b" and inner bracketed
			// markup stays in the comment. Input shorter than two characters throws.
			string coment = tempData.Substring(1,tempData.Length - 2);
			return coment;
		}
		
		private string PaserString(string strData)
		{
			// Returns the first bracketed value: "[4]" gives "4" and "[ ]" gives " ". With no
			// non-empty value, values[0] throws IndexOutOfRangeException.
			string[] values = strData.Split(new string[]{"[","][","]"},StringSplitOptions.RemoveEmptyEntries);
			return values[0];
		}
		private vector<SetPiece> PaserSetPiece(string strData , string tag)
		{
			vector<SetPiece> list = new vector<SetPiece>();
			// Splitting on the bracket pieces with empty entries removed turns "[cg][dd]" into
			// "cg" and "dd", one stone each.
			string[] values = strData.Split(new string[]{"[","][","]"},StringSplitOptions.RemoveEmptyEntries);
			foreach(string data in values)
			{
				SetPiece setpiece = new SetPiece();
				if(tag == TAG_AB)
				{
					setpiece.side = StoneColor.SC_BLACK;
				}
				else if(tag == TAG_AW)
				{
					setpiece.side = StoneColor.SC_WHITE;
				}
				int x = 0;
				int y = 0;
				PaserCoordinate(data,out x , out y);
				setpiece.x = x;
				setpiece.y = y;
				list.push_back (setpiece);
			}
			return list;
		}
		
		private vector<ReferencePoint> PaserReferencePoints(string strData , string tag)
		{
			vector<ReferencePoint> list = new vector<ReferencePoint>();
			string[] values = strData.Split(new string[]{"[","][","]"},StringSplitOptions.RemoveEmptyEntries);
			foreach(string data in values)
			{
				// Starts as RPT_NONE at (-1,-1). A tag other than CR, MA or TR keeps RPT_NONE but
				// still gets the parsed coordinates.
				ReferencePoint point = new ReferencePoint(-1,-1,ReferencePointType.RPT_NONE);
				if(tag == TAG_CR)
				{
					point.type = ReferencePointType.RPT_CIRCLE;
				}
				else if(tag == TAG_MA)
				{
					point.type = ReferencePointType.RPT_X;
				}
				else if(tag == TAG_TR)
				{
					point.type = ReferencePointType.RPT_TRIANGLE;
				}
				int x = 0;
				int y = 0;
				PaserCoordinate(data,out  x, out y);
				point.x = x;
				point.y = y;
				list.push_back(point);
			}
			return list;
		}
		
		
		// 标记 解释点
		private vector<ExplainPoint> PaserEX(string tempData)
		{
			vector<ExplainPoint> list = new vector<ExplainPoint>();
			string[] values = tempData.Split(new string[]{"[","][","]"},StringSplitOptions.RemoveEmptyEntries);
			foreach(string data in values)
			{
				ExplainPoint point = new ExplainPoint(-1,-1,string.Empty,ReferencePointType.RPT_NONE);
				// Splits on every colon, so "fg:text" gives coordinate "fg" and context "text".
				// Only the piece between the first and second colon is kept, and a value without a
				// colon throws at infos[1].
				string[] infos = data.Split(new char[]{':'});
				
				point.type = ReferencePointType.RPT_EXPLAIN;
				
				int x = 0;
				int y = 0;
				PaserCoordinate(infos[0],out  x, out y);
				point.x = x;
				point.y = y;
				
				point.context = infos[1];
				
				list.push_back(point);
			}
			return list;
		}
		
		private vector<ReferencePoint> PaserLB(string strData )
		{
			vector<ReferencePoint> list = new vector<ReferencePoint>();
			string[] values = strData.Split(new string[]{"[","][","]"},StringSplitOptions.RemoveEmptyEntries);
			foreach(string data in values)
			{
				ReferencePoint point = new ReferencePoint(-1,-1,ReferencePointType.RPT_NONE);
				// A value such as "hg:3" splits into the coordinate "hg" and the label "3"; a
				// value without a colon throws at infos[1].
				string[] infos = data.Split(new char[]{':'});
				point.type = ReferencePointType.RPT_ALPHABET;
				int x = 0;
				int y = 0;
				PaserCoordinate(infos[0],out  x, out y);
				point.x = x;
				point.y = y;
				// Keeps only the label's first character: "3" gives '3' and " " gives a space. An
				// empty label throws at index 0.
				point.character = infos[1].ToCharArray()[0];
				list.push_back(point);
			}
			return list;
		}
		
		private void PaserLoacationWithString(string strData,ref int x, ref int y)
		{
		}
		private void PaserCoordinate(string strData, out int x , out int y)
		{
			// Maps two lowercase letters to zero-based column and row, so "cg" gives x = 2, y = 6.
			// There is no range check: letters past the board size give coordinates beyond it, and
			// a value shorter than two characters throws.
			x = strData[0] - 'a';
			y = strData[1] - 'a';
		}
		
		private int PaserNumber(string strData)
		{
			string[] values = strData.Split(new string[]{"[","][","]"},StringSplitOptions.RemoveEmptyEntries);
			// Uses the first bracketed value, so "[9]" gives 9; non-numeric text makes int.Parse
			// throw FormatException.
			return int.Parse(values[0]);
		}
	}
}
