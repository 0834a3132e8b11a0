using System;

/// <summary>
/// Texts and numbers that several views show the same way: grades, handicaps, live-room status,
/// and the recent-results conditions for moving up or down a grade.
/// Grade codes: 0..17 are 18级..1级, 18 and up are 1段, 2段...; 100 and up are the professional
/// P1段, P2段... (a professional's level plus 82).
/// A recent-results string holds one character per game, newest last: '+' or '1' a win, '-' or
/// '0' a loss.
/// </summary>
public class UIHelper
{
	/// <summary>
	/// Over the last basic games, up1 wins move up two grades and up2 wins one; down2 losses move
	/// down one grade and down1 losses two.
	/// </summary>
	public class GradeConditon
	{
		public int basic;

		public int up1;

		public int up2;

		public int down1;

		public int down2;
	}

	public static string GetGradeString(int grade)
	{
		if (grade >= 100)
		{
			return "P" + (grade - 99) + "段";
		}
		if (grade >= 18)
		{
			return (grade - 17) + "段";
		}
		return (18 - grade) + "级";
	}

	public static string GetHandicapString(int handicap)
	{
		return handicap <= 1 ? "分先" : ("让" + handicap + "子");
	}

	/// <summary>
	/// Live rooms: 0 not begun, 3, 4 and 14 finished, any other status playing.
	/// </summary>
	public static string GetRoomStatus(int status)
	{
		if (status == 0)
		{
			return "未开始";
		}
		if (status == 3 || status == 4 || status == 14)
		{
			return "已结束";
		}
		return "直播中";
	}

	/// <summary>
	/// The room title shown when a live room has none of its own.
	/// </summary>
	public static string GetGameType(int siteType)
	{
		return "围棋直播";
	}

	/// <summary>
	/// A viewer sees the nickname of a player from the same country, else the username.
	/// </summary>
	public static bool UseNickName(int viewerCountry, int playerCountry)
	{
		return viewerCountry == playerCountry;
	}

	private static int Count(string recent, char a, char b)
	{
		int count = 0;
		if (recent != null)
		{
			foreach (char c in recent)
			{
				if (c == a || c == b)
				{
					count++;
				}
			}
		}
		return count;
	}

	public static int GetRecentWin(string recent)
	{
		return Count(recent, '+', '1');
	}

	public static int GetRecentLost(string recent)
	{
		return Count(recent, '-', '0');
	}

	/// <summary>
	/// Copies the recent results into the fixed buffer as '+' and '-', the rest filled with 0.
	/// </summary>
	public static void GetRecentPerf(string perf, ref char[] szRecent)
	{
		if (szRecent == null)
		{
			szRecent = new char[64];
		}
		Array.Clear(szRecent, 0, szRecent.Length);
		int n = 0;
		if (perf != null)
		{
			foreach (char c in perf)
			{
				if (n >= szRecent.Length)
				{
					break;
				}
				if (c == '1' || c == '+')
				{
					szRecent[n++] = '+';
				}
				else if (c == '0' || c == '-')
				{
					szRecent[n++] = '-';
				}
			}
		}
	}

	public static GradeConditon GetGradeConditon(int grade)
	{
		GradeConditon condition = new GradeConditon();
		if (grade < 18)
		{
			condition.basic = 5;
			condition.up1 = 5;
			condition.up2 = 3;
			condition.down1 = 5;
			condition.down2 = 4;
		}
		else
		{
			condition.basic = 10;
			condition.up1 = 9;
			condition.up2 = 7;
			condition.down1 = 9;
			condition.down2 = 7;
		}
		return condition;
	}

	/// <summary>
	/// How many more games of the kind c ('1' win, '0' loss) are needed within the last basic
	/// games to reach target: 0 when reached.
	/// </summary>
	public static short GetUpDownNum(string recent, int basic, int target, char c)
	{
		if (recent == null)
		{
			recent = string.Empty;
		}
		string last = recent.Length > basic ? recent.Substring(recent.Length - basic) : recent;
		char other = c == '1' ? '+' : '-';
		int have = Count(last, c, other);
		return (short)Math.Max(0, target - have);
	}

	public static short GetUpDownTwoGrade(string recent, int basic, int target, char c)
	{
		return GetUpDownNum(recent, basic, target, c);
	}

	/// <summary>
	/// Fills the four conditions (two grades up, one up, one down, two down) for a player of this
	/// grade from the recent results; a professional (occupation above 0) or a grade of 27 and up
	/// has none.
	/// </summary>
	public static void GetCurrentGradeConditon(int grade, int recentWin, int recentLost, string perf, ref short[] nCondition, int occupation)
	{
		if (nCondition == null)
		{
			nCondition = new short[4];
		}
		if (grade >= 27 || occupation > 0)
		{
			nCondition[0] = 0;
			nCondition[1] = 0;
			nCondition[2] = 0;
			nCondition[3] = 0;
			return;
		}
		GradeConditon condition = GetGradeConditon(grade);
		nCondition[0] = grade == 26 ? (short)0 : GetUpDownTwoGrade(perf, condition.basic, condition.up1, '1');
		nCondition[1] = grade == 26 ? (short)0 : GetUpDownNum(perf, condition.basic, condition.up2, '1');
		nCondition[2] = GetUpDownNum(perf, condition.basic, condition.down2, '0');
		nCondition[3] = GetUpDownTwoGrade(perf, condition.basic, condition.down1, '0');
	}
}
