/*
 * Identifies an image format from a file's leading bytes by testing fixed signatures in order. The
 * first match wins, and ImageType.Null is returned for null input, short input or no match.
 */
namespace ImageHelper
{
	public class ImageTypeHelper
	{
		public static ImageType GetImageType(byte[] header)
		{
			ImageType result = ImageType.Null;
			// At least eight bytes are required even though only the first test reads all eight;
			// the Jpg and Bmp tests compare just two.
			if (header == null || header.Length < 8)
			{
				return ImageType.Null;
			}
			if (header[0] == 137 && header[1] == 80 && header[2] == 78 && header[3] == 71 && header[4] == 13 && header[5] == 10 && header[6] == 26 && header[7] == 10)
			{
				result = ImageType.Png;
			}
			else if (header[0] == 255 && header[1] == 216)
			{
				result = ImageType.Jpg;
			}
			else if (header[0] == 71 && header[1] == 73 && header[2] == 70 && header[3] == 56 && (header[4] == 57 || header[4] == 55) && header[5] == 97)
			{
				result = ImageType.Gif;
			}
			else if (header[0] == 66 && header[1] == 77)
			{
				result = ImageType.Bmp;
			}
			return result;
		}
	}
}
