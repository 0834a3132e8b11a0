using System;
using System.IO;
using System.IO.Compression;
using System.Text;

/// <summary>
/// Small conversions shared by the views and commands: unix seconds to and from local time,
/// gzip text, and the value of an optional protobuf field (its default when it is absent).
/// </summary>
public class Common
{
	private static readonly DateTime s_unixStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static DateTime UnixToDataTime(long seconds)
	{
		return s_unixStart.AddSeconds(seconds).ToLocalTime();
	}

	public static long DataTimeToUnixNow()
	{
		return (long)(DateTime.UtcNow - s_unixStart).TotalSeconds;
	}

	public static string GzpDecompress(byte[] data)
	{
		using (GZipStream gzip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
		using (MemoryStream output = new MemoryStream())
		{
			gzip.CopyTo(output);
			return Encoding.UTF8.GetString(output.ToArray());
		}
	}

	public static T Value<T>(T? value) where T : struct
	{
		return value.HasValue ? value.Value : default(T);
	}

	public static T Value<T>(T value) where T : class
	{
		return value;
	}
}
