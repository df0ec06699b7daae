using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// Text helpers: sizes for display, EXIF dates, file-name-safe and nicely cased names.
	/// </summary>
	public class StringUtil
	{
		/// <summary>
		/// A byte count for display: "512 bytes", "1.5 KB", "2.31 MB", "1.2 GB".
		/// </summary>
		public static string FormatStorageSize(long bytes)
		{
			const double KB = 1024.0;
			const double MB = KB * 1024.0;
			const double GB = MB * 1024.0;
			if (bytes < KB)
			{
				return bytes + " bytes";
			}
			if (bytes < MB)
			{
				return (bytes / KB).ToString("0.#") + " KB";
			}
			if (bytes < GB)
			{
				return (bytes / MB).ToString("0.##") + " MB";
			}
			return (bytes / GB).ToString("0.##") + " GB";
		}

		/// <summary>
		/// The size the text takes drawn in the font, wrapped at the given width.
		/// </summary>
		public static Size Measure(string text, Font font, int width)
		{
			return TextRenderer.MeasureText(text, font, new Size(width, int.MaxValue), TextFormatFlags.WordBreak);
		}

		/// <summary>
		/// Reads an EXIF date ("2006:05:14 10:32:07" or "2006:05:14"); text that is not such a date
		/// gives defaultValue.
		/// </summary>
		public static DateTime ParseExifDateString(string text, DateTime defaultValue)
		{
			if (text == null)
			{
				return defaultValue;
			}
			string[] formats = { "yyyy:MM:dd HH:mm:ss", "yyyy:MM:dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy:MM:dd HH:mm" };
			DateTime result;
			if (DateTime.TryParseExact(text.Trim().TrimEnd('\0'), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
			{
				return result;
			}
			return defaultValue;
		}

		/// <summary>
		/// The text without the characters a file name may not hold.
		/// </summary>
		public static string RemoveInvalidFilenameCharacters(string text)
		{
			StringBuilder result = new StringBuilder();
			foreach (char c in text)
			{
				if (Array.IndexOf(Path.GetInvalidFileNameChars(), c) < 0 && "\\/:*?\"<>|".IndexOf(c) < 0)
				{
					result.Append(c);
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// A camera's all-capitals name ("IMG_0042.JPG") made readable ("Img_0042.jpg"): lower
		/// case with each word's first letter capital. Text that already has lower case letters is
		/// returned as it is.
		/// </summary>
		public static string ToNiceCasing(string text)
		{
			if (text == null || text != text.ToUpper())
			{
				return text;
			}
			char[] chars = text.ToLower().ToCharArray();
			bool wordStart = true;
			int extension = text.LastIndexOf('.');
			for (int i = 0; i < chars.Length; i++)
			{
				if (Char.IsLetter(chars[i]))
				{
					if (wordStart && (extension < 0 || i < extension))
					{
						chars[i] = Char.ToUpper(chars[i]);
					}
					wordStart = false;
				}
				else
				{
					wordStart = Char.IsWhiteSpace(chars[i]) || chars[i] == '_' || chars[i] == '-';
				}
			}
			return new string(chars);
		}
	}
}
