using System;
using System.Text;
using UnityEngine;

/// <summary>
/// Text helpers for names and amounts. Lengths are display lengths: a character outside ASCII
/// (e.g. Chinese) counts 2, an ASCII character 1.
/// </summary>
public class StringHelper
{
	private static int CharLength(char c)
	{
		return c < 128 ? 1 : 2;
	}

	public static int TrueLength(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return 0;
		}
		int length = 0;
		foreach (char c in text)
		{
			length += CharLength(c);
		}
		return length;
	}

	/// <summary>
	/// The text cut to at most maxLength display units, with suffix added when it was cut.
	/// </summary>
	public static string GetTruthString(string text, int maxLength, string suffix)
	{
		if (string.IsNullOrEmpty(text) || TrueLength(text) <= maxLength)
		{
			return text ?? string.Empty;
		}
		StringBuilder sb = new StringBuilder();
		int length = 0;
		foreach (char c in text)
		{
			length += CharLength(c);
			if (length > maxLength)
			{
				break;
			}
			sb.Append(c);
		}
		return sb.ToString() + suffix;
	}

	public static string GetNickName(string nickName, int maxLength)
	{
		return GetTruthString(nickName, maxLength, "...");
	}

	/// <summary>
	/// The length of a C string in a fixed byte buffer: the bytes before the first 0.
	/// </summary>
	public static int GetByteArrayLenth(byte[] bytes)
	{
		if (bytes == null)
		{
			return 0;
		}
		int index = Array.IndexOf(bytes, (byte)0);
		return index < 0 ? bytes.Length : index;
	}

	/// <summary>
	/// The first length bytes (all when length is 0 or more than there are), cut at the first 0
	/// byte, so that the text decoded from them has no trailing garbage.
	/// </summary>
	public static byte[] FliterInvalidString(byte[] bytes, int length)
	{
		if (bytes == null)
		{
			return new byte[0];
		}
		int count = (length <= 0 || length > bytes.Length) ? bytes.Length : length;
		int end = Array.IndexOf(bytes, (byte)0, 0, count);
		if (end >= 0)
		{
			count = end;
		}
		byte[] result = new byte[count];
		Array.Copy(bytes, result, count);
		return result;
	}

	/// <summary>
	/// 12345 → "1.2万", 123456789 → "1.2亿"; below 10000 the plain number. withSign adds "+" to
	/// a positive amount.
	/// </summary>
	public static string FormatMoneyWithSuffix(long money, bool withSign = false)
	{
		long abs = Math.Abs(money);
		string text;
		if (abs >= 100000000L)
		{
			text = (abs / 100000000.0).ToString("0.#") + "亿";
		}
		else if (abs >= 10000L)
		{
			text = (abs / 10000.0).ToString("0.#") + "万";
		}
		else
		{
			text = abs.ToString();
		}
		return Sign(money, withSign) + text;
	}

	/// <summary>
	/// 1234567 → "1,234,567"; withSign adds "+" to a positive amount.
	/// </summary>
	public static string FormatMoneyWithComma(long money, bool withSign)
	{
		return Sign(money, withSign) + Math.Abs(money).ToString("#,0");
	}

	private static string Sign(long money, bool withSign)
	{
		if (money < 0)
		{
			return "-";
		}
		return (withSign && money > 0) ? "+" : string.Empty;
	}

	/// <summary>
	/// A negative balance shows red, any other white.
	/// </summary>
	public static Color FormatMoneyColor(long money)
	{
		return money < 0 ? Color.red : Color.white;
	}
}
