/*
 * Maps file extensions and image formats to entries of one fixed table and builds the file dialog
 * filter strings from it. FromPath and FromType scan the table in order and return a clone of the
 * first match, or a new Unsupported entry with every flag false. ReadableFormats filters the table
 * once and caches the result in a static field. ReadableFilter and WritableFilter both go through
 * MakeFilter, which merges rows with the same description into one entry, so the order and
 * descriptions of the rows decide what the dialogs show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// The file types the program knows, found by extension or by image format, and the file dialog
	/// filters made from them.
	/// </summary>
	public class FileFormat
	{
		/// <summary>
		/// Rows are scanned in order, so the first row of a format is the one FromType returns (Jpg
		/// gives ".jpg", Tiff ".tif", Mpg ".mpg"), and the first row of a description sets where
		/// that entry sits in a filter. Extensions are lowercase with the leading dot, the form
		/// FromPath compares against. Every row is readable; only .jpg, .jpeg, .bmp, .gif, .png and
		/// .tif are writable.
		/// </summary>
		private static readonly FileFormatInfo[] _formats = {
			//                 extension  description                     format                           read   write  order  share
			new FileFormatInfo(".jpg",  "JPEG Image",                     ImageFileFormat.Jpg,              true,  true,  true,  true),
			new FileFormatInfo(".jpeg", "JPEG Image",                     ImageFileFormat.Jpg,              true,  true,  true,  true),
			new FileFormatInfo(".jpe",  "JPEG Image",                     ImageFileFormat.Jpg,              true,  false, true,  true),
			new FileFormatInfo(".bmp",  "Windows Bitmap",                 ImageFileFormat.Bmp,              true,  true,  false, false),
			new FileFormatInfo(".gif",  "GIF Image",                      ImageFileFormat.Gif,              true,  true,  false, true),
			new FileFormatInfo(".png",  "PNG Image",                      ImageFileFormat.Png,              true,  true,  false, true),
			new FileFormatInfo(".tif",  "TIFF Image",                     ImageFileFormat.Tiff,             true,  true,  true,  false),
			new FileFormatInfo(".tiff", "TIFF Image",                     ImageFileFormat.Tiff,             true,  false, true,  false),
			new FileFormatInfo(".psd",  "Adobe Photoshop Image",          ImageFileFormat.AdobePhotoShopPsd, true, false, false, false),
			new FileFormatInfo(".psp",  "Paint Shop Pro Image",           ImageFileFormat.PaintShopPsp,     true,  false, false, false),
			new FileFormatInfo(".pct",  "Apple PICT Image",               ImageFileFormat.ApplePict,        true,  false, false, false),
			new FileFormatInfo(".fpx",  "FlashPix Image",                 ImageFileFormat.FlashPixFpx,      true,  false, false, false),
			new FileFormatInfo(".ico",  "Windows Icon",                   ImageFileFormat.IconIco,          true,  false, false, false),
			new FileFormatInfo(".tga",  "Targa Image",                    ImageFileFormat.TargaTga,         true,  false, false, false),
			new FileFormatInfo(".wmf",  "Windows Metafile",               ImageFileFormat.WindowsMetaFileWmf, true, false, false, false),
			new FileFormatInfo(".wbmp", "Wireless Bitmap",                ImageFileFormat.WBmp,             true,  false, false, false),
			new FileFormatInfo(".jp2",  "JPEG 2000 Image",                ImageFileFormat.Jpg2000,          true,  false, false, false),
			new FileFormatInfo(".dng",  "Adobe Digital Negative",         ImageFileFormat.AdobeDng,         true,  false, false, false),
			new FileFormatInfo(".crw",  "Canon RAW Image",                ImageFileFormat.CanonCrw,         true,  false, false, false),
			new FileFormatInfo(".raf",  "Fuji RAW Image",                 ImageFileFormat.FujiRaf,          true,  false, false, false),
			new FileFormatInfo(".dcr",  "Kodak RAW Image",                ImageFileFormat.KodakDCS,         true,  false, false, false),
			new FileFormatInfo(".rwl",  "Leica RAW Image",                ImageFileFormat.LeicaRaw,         true,  false, false, false),
			new FileFormatInfo(".mrw",  "Minolta RAW Image",              ImageFileFormat.MinoltaMrw,       true,  false, false, false),
			new FileFormatInfo(".nef",  "Nikon RAW Image",                ImageFileFormat.NikonNef,         true,  false, false, false),
			new FileFormatInfo(".orf",  "Olympus RAW Image",              ImageFileFormat.OlympusOrf,       true,  false, false, false),
			new FileFormatInfo(".pef",  "Pentax RAW Image",               ImageFileFormat.PentaxPef,        true,  false, false, false),
			new FileFormatInfo(".srf",  "Sony RAW Image",                 ImageFileFormat.SonySrf,          true,  false, false, false),
			new FileFormatInfo(".raw",  "RAW Image",                      ImageFileFormat.Raw,              true,  false, false, false),
			new FileFormatInfo(".avi",  "AVI Movie",                      ImageFileFormat.Avi,              true,  false, false, false),
			new FileFormatInfo(".mpg",  "MPEG Movie",                     ImageFileFormat.Mpg,              true,  false, false, false),
			new FileFormatInfo(".mpeg", "MPEG Movie",                     ImageFileFormat.Mpg,              true,  false, false, false),
			new FileFormatInfo(".wmv",  "Windows Media Movie",            ImageFileFormat.Wmv,              true,  false, false, false),
			new FileFormatInfo(".mov",  "QuickTime Movie",                ImageFileFormat.Mov,              true,  false, false, false),
			new FileFormatInfo(".mp4",  "MPEG-4 Movie",                   ImageFileFormat.Mp4,              true,  false, false, false),
			new FileFormatInfo(".pff",  "Photo Finale Web Proof",         ImageFileFormat.Pfx,              true,  false, false, false)
		};

		/// <summary>
		/// Null until the first read of ReadableFormats fills it, then reused.
		/// </summary>
		private static FileFormatInfo[] _readableFormats;

		/// <summary>
		/// The format of a file, by its extension; an extension the program does not know gives
		/// ImageFileFormat.Unsupported. Each call returns a new FileFormatInfo the caller may change.
		/// </summary>
		public static FileFormatInfo FromPath(string path)
		{
			// GetExtension keeps the dot, so "Photo.JPG" becomes ".jpg" and matches the first row;
			// a name without an extension matches no row, and a null path yields null and fails on
			// ToLower.
			string extension = Path.GetExtension(path).ToLower();
			foreach (FileFormatInfo info in _formats)
			{
				if (info.Extension == extension)
				{
					// A clone, so a caller that changes the result leaves the shared table as it
					// was.
					return info.Clone();
				}
			}
			// The unknown extension stays on the entry, with every flag false, so callers can
			// still show it.
			return new FileFormatInfo(extension, "Unsupported File", ImageFileFormat.Unsupported, false, false, false, false);
		}

		/// <summary>
		/// The first listed format of the given image format.
		/// </summary>
		public static FileFormatInfo FromType(ImageFileFormat imageFileFormat)
		{
			foreach (FileFormatInfo info in _formats)
			{
				if (info.ImageFileFormat == imageFileFormat)
				{
					return info.Clone();
				}
			}
			return new FileFormatInfo("", "Unsupported File", ImageFileFormat.Unsupported, false, false, false, false);
		}

		/// <summary>
		/// Every format the program opens, photos and movies.
		/// </summary>
		public static FileFormatInfo[] ReadableFormats
		{
			get
			{
				// Built once; later reads return the same array.
				if (_readableFormats == null)
				{
					List<FileFormatInfo> list = new List<FileFormatInfo>();
					foreach (FileFormatInfo info in _formats)
					{
						// Every row of the table is readable, so the cached array holds the whole
						// table.
						if (info.Readable)
						{
							list.Add(info);
						}
					}
					_readableFormats = list.ToArray();
				}
				return _readableFormats;
			}
		}

		/// <summary>
		/// Open dialog filter: all readable files first, then each format.
		/// </summary>
		public static string ReadableFilter
		{
			get { return MakeFilter("All Photos and Movies", true, false); }
		}

		/// <summary>
		/// Save dialog filter: one entry for each format the program writes, JPEG first.
		/// </summary>
		public static string WritableFilter
		{
			// With no combined title and only writable rows this gives "JPEG Image
			// (*.jpg;*.jpeg)|*.jpg;*.jpeg|Windows Bitmap (*.bmp)|*.bmp|GIF Image (*.gif)|*.gif|PNG
			// Image (*.png)|*.png|TIFF Image (*.tif)|*.tif"; .jpe and .tiff drop out because they
			// are not writable.
			get { return MakeFilter(null, false, true); }
		}

		public static string JpgFilter
		{
			// Same text as the JPEG entry MakeFilter builds for WritableFilter; a change to the
			// writable JPEG rows must be made here too.
			get { return "JPEG Image (*.jpg;*.jpeg)|*.jpg;*.jpeg"; }
		}

		/// <summary>
		/// The save dialog filter entries that have options (compression): the JPEG one.
		/// </summary>
		public static string JpgFilterOptions
		{
			get { return JpgFilter; }
		}

		/// <summary>
		/// Filter to pick a program (external editor).
		/// </summary>
		public static string AppFilter
		{
			get { return "Programs (*.exe)|*.exe|All Files (*.*)|*.*"; }
		}

		/// <summary>
		/// allTitle adds a first entry holding every pattern; readable and writable each drop rows
		/// without that flag, and with both false every row is kept.
		/// </summary>
		private static string MakeFilter(string allTitle, bool readable, bool writable)
		{
			// Formats sharing a description (".jpg", ".jpeg") are one filter entry.
			List<string> descriptions = new List<string>();
			// Keyed by description to join patterns; the descriptions list keeps first-seen order,
			// which the dictionary does not promise.
			Dictionary<string, string> patterns = new Dictionary<string, string>();
			StringBuilder all = new StringBuilder();
			foreach (FileFormatInfo info in _formats)
			{
				if ((readable && !info.Readable) || (writable && !info.Writable))
				{
					continue;
				}
				string pattern = "*" + info.Extension;
				if (patterns.ContainsKey(info.Description))
				{
					patterns[info.Description] += ";" + pattern;
				}
				else
				{
					descriptions.Add(info.Description);
					patterns[info.Description] = pattern;
				}
				// The combined list gets every kept pattern, separated by ";" with none before the
				// first.
				all.Append(all.Length > 0 ? ";" : "").Append(pattern);
			}
			StringBuilder filter = new StringBuilder();
			// Without a title the filter starts with the first description, as for WritableFilter.
			if (allTitle != null)
			{
				filter.Append(allTitle).Append('|').Append(all);
			}
			foreach (string description in descriptions)
			{
				// Adds '|' only between entries, so the filter never starts with one.
				if (filter.Length > 0)
				{
					filter.Append('|');
				}
				// Each entry is "description (patterns)|patterns", e.g. "JPEG Image
				// (*.jpg;*.jpeg;*.jpe)|*.jpg;*.jpeg;*.jpe" for ReadableFilter.
				filter.Append(description).Append(" (").Append(patterns[description]).Append(")|").Append(patterns[description]);
			}
			return filter.ToString();
		}
	}
}
