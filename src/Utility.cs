using System;
using System.IO;
using System.Text;

/// <summary>
/// Helpers for the name checks, the millisecond clock and the small per-device data file.
/// </summary>
public class Utility
{
	public static long GetMillSecondsTimeStamp()
	{
		return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
	}

	/// <summary>
	/// 0 when the file holds the line key, -1 when it does not, -1000 when the file is missing or
	/// cannot be read.
	/// </summary>
	public static int IsGameDateExist(string fileName, string key)
	{
		try
		{
			if (!File.Exists(fileName))
			{
				return -1000;
			}
			foreach (string line in File.ReadAllLines(fileName))
			{
				if (line.Trim() == key)
				{
					return 0;
				}
			}
			return -1;
		}
		catch (Exception exception)
		{
			Log.Info("IsGameDateExist failed: " + exception.Message);
			return -1000;
		}
	}

	/// <summary>
	/// A name may hold letters (any script), digits and '_'; anything else is special.
	/// </summary>
	private static bool IsSpecial(char c)
	{
		return !char.IsLetterOrDigit(c) && c != '_';
	}

	public static bool CheckSpecial(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return false;
		}
		foreach (char c in text)
		{
			if (IsSpecial(c))
			{
				return true;
			}
		}
		return false;
	}

	public static string FilterSpecial(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return string.Empty;
		}
		StringBuilder sb = new StringBuilder();
		foreach (char c in text)
		{
			if (!IsSpecial(c))
			{
				sb.Append(c);
			}
		}
		return sb.ToString();
	}
}
