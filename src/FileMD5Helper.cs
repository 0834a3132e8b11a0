using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The MD5 of a file as upper-case hex, or an empty string when the file does not exist.
/// </summary>
public class FileMD5Helper
{
	public static string GenerateFileMD5Upper(string path)
	{
		if (!File.Exists(path))
		{
			return string.Empty;
		}
		using (FileStream stream = File.OpenRead(path))
		using (MD5 md5 = MD5.Create())
		{
			byte[] hash = md5.ComputeHash(stream);
			StringBuilder sb = new StringBuilder();
			foreach (byte b in hash)
			{
				sb.Append(b.ToString("X2"));
			}
			return sb.ToString();
		}
	}
}
