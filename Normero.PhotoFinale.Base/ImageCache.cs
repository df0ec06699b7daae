using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// The photos' thumbnails: made once (with System.Drawing; movies and web photos through
	/// Thumbnail), kept as JPEG files in the cache directory (named after the photo's path and the
	/// time its file was written, so a changed file gets a new one) and held in memory while they
	/// are shown.
	/// </summary>
	public class ImageCache
	{
		/// <summary>
		/// The box a cached thumbnail fits in.
		/// </summary>
		private static readonly Size ThumbnailSize = new Size(256, 256);

		/// <summary>
		/// How many thumbnails are held in memory.
		/// </summary>
		private const int MemoryLimit = 200;

		private static readonly object _lock = new object();
		private static string _cacheDirectory;
		private static Dictionary<string, Bitmap> _memory = new Dictionary<string, Bitmap>();
		private static LinkedList<string> _memoryOrder = new LinkedList<string>();

		public static void Initialize(string cacheDirectory)
		{
			lock (_lock)
			{
				_cacheDirectory = Path.GetFullPath(cacheDirectory);
				if (!_cacheDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					_cacheDirectory += Path.DirectorySeparatorChar;
				}
				Directory.CreateDirectory(_cacheDirectory);
			}
		}

		public static void UnInitialize()
		{
			Flush();
			lock (_lock)
			{
				_cacheDirectory = null;
			}
		}

		/// <summary>
		/// Deletes every thumbnail, on disk and in memory.
		/// </summary>
		public static void Delete()
		{
			lock (_lock)
			{
				Flush();
				if (_cacheDirectory != null && Directory.Exists(_cacheDirectory))
				{
					Directory.Delete(_cacheDirectory, true);
				}
			}
		}

		/// <summary>
		/// Lets go of the thumbnails held in memory; they stay on disk.
		/// </summary>
		public static void Flush()
		{
			lock (_lock)
			{
				foreach (Bitmap bitmap in _memory.Values)
				{
					bitmap.Dispose();
				}
				_memory.Clear();
				_memoryOrder.Clear();
			}
		}

		/// <summary>
		/// Makes the photo's thumbnail when it has none (when the cache is open).
		/// </summary>
		public static void CacheThumbnail(PhotoInfo photoInfo)
		{
			if (_cacheDirectory == null)
			{
				return;
			}
			bool cached;
			Thumbnail(photoInfo, out cached);
		}

		/// <summary>
		/// The photo's file has changed: its thumbnail is made again when next needed.
		/// </summary>
		public static void MarkAsDirty(PhotoInfo photoInfo)
		{
			if (photoInfo == null || photoInfo.Remote)
			{
				return;
			}
			lock (_lock)
			{
				string prefix = PathHash(photoInfo.FileInfo.FullName);
				foreach (string key in new List<string>(_memory.Keys))
				{
					if (key.StartsWith(prefix))
					{
						_memory[key].Dispose();
						_memory.Remove(key);
						_memoryOrder.Remove(key);
					}
				}
				if (_cacheDirectory != null && Directory.Exists(_cacheDirectory))
				{
					foreach (string file in Directory.GetFiles(_cacheDirectory, prefix + "*.jpg"))
					{
						File.Delete(file);
					}
				}
			}
		}

		/// <summary>
		/// A copy of the photo's thumbnail, for the caller to dispose; null when none can be made.
		/// </summary>
		public static Bitmap GetThumbnail(PhotoInfo photoInfo)
		{
			bool cached;
			lock (_lock)
			{
				Bitmap thumbnail = Thumbnail(photoInfo, out cached);
				return thumbnail == null ? null : new Bitmap(thumbnail);
			}
		}

		/// <summary>
		/// The photo fitted into the size (not enlarged), for the caller to dispose: from its
		/// thumbnail when that is large enough, else from the file.
		/// </summary>
		public static Image GetPhoto(PhotoInfo photoInfo, Size size)
		{
			Size fitted = ImageUtil.FitRectangleInside(size, new Size(photoInfo.Width, photoInfo.Height));
			if (fitted.Width <= ThumbnailSize.Width && fitted.Height <= ThumbnailSize.Height)
			{
				bool cached;
				lock (_lock)
				{
					Bitmap thumbnail = Thumbnail(photoInfo, out cached);
					if (thumbnail != null)
					{
						return ImageUtil.Copy(thumbnail, fitted);
					}
				}
			}
			return Create(photoInfo, size);
		}

		/// <summary>
		/// Draws the photo's thumbnail fitted into iconSize with its top left corner at location.
		/// autoCropSize is the size drawn; thumbnailCached is false when the thumbnail had to be
		/// made first, which takes a while.
		/// </summary>
		public static void DrawThumbnail(PhotoInfo photoInfo, Size iconSize, Bitmap buffer, Graphics g, Point location, out Size autoCropSize, out bool includeExtraInAutoCrop, out bool thumbnailCached)
		{
			includeExtraInAutoCrop = false;
			autoCropSize = ImageUtil.FitRectangleWithAspectRatio(iconSize, new Size(Math.Max(1, photoInfo.Width), Math.Max(1, photoInfo.Height)));
			lock (_lock)
			{
				Bitmap thumbnail = Thumbnail(photoInfo, out thumbnailCached);
				if (thumbnail == null)
				{
					g.FillRectangle(Brushes.LightGray, new Rectangle(location, autoCropSize));
					return;
				}
				InterpolationMode interpolation = g.InterpolationMode;
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(thumbnail, new Rectangle(location, autoCropSize));
				g.InterpolationMode = interpolation;
			}
		}

		/// <summary>
		/// The thumbnail from memory, else from disk, else made and stored; null when the photo
		/// cannot be read. cached tells whether it was already there.
		/// </summary>
		private static Bitmap Thumbnail(PhotoInfo photoInfo, out bool cached)
		{
			cached = true;
			string key = Key(photoInfo);
			Bitmap thumbnail;
			lock (_lock)
			{
				if (_memory.TryGetValue(key, out thumbnail))
				{
					_memoryOrder.Remove(key);
					_memoryOrder.AddFirst(key);
					return thumbnail;
				}

				string file = _cacheDirectory == null ? null : _cacheDirectory + key + ".jpg";
				if (file != null && File.Exists(file))
				{
					using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
					using (Image image = Image.FromStream(stream))
					{
						thumbnail = new Bitmap(image);
					}
				}
				else
				{
					cached = false;
					thumbnail = Create(photoInfo, ThumbnailSize);
					if (thumbnail == null)
					{
						return null;
					}
					if (file != null)
					{
						thumbnail.Save(file, ImageFormat.Jpeg);
					}
				}

				_memory[key] = thumbnail;
				_memoryOrder.AddFirst(key);
				while (_memoryOrder.Count > MemoryLimit)
				{
					string oldest = _memoryOrder.Last.Value;
					_memoryOrder.RemoveLast();
					_memory[oldest].Dispose();
					_memory.Remove(oldest);
				}
				return thumbnail;
			}
		}

		/// <summary>
		/// The photo scaled to fit inside the size (not enlarged); null when it cannot be read.
		/// </summary>
		private static Bitmap Create(PhotoInfo photoInfo, Size size)
		{
			if (photoInfo.Remote || FileFormat.FromPath(photoInfo.FileInfo.FullName).Video)
			{
				return Base.Thumbnail.Create(photoInfo, size);
			}
			try
			{
				using (FileStream stream = new FileStream(photoInfo.FileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (Image image = Image.FromStream(stream))
				{
					Size fitted = ImageUtil.FitRectangleInside(size, image.Size);
					Bitmap bitmap = new Bitmap(fitted.Width, fitted.Height, PixelFormat.Format24bppRgb);
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						g.Clear(Color.White);
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.PixelOffsetMode = PixelOffsetMode.HighQuality;
						g.DrawImage(image, new Rectangle(0, 0, fitted.Width, fitted.Height));
					}
					return bitmap;
				}
			}
			catch (Exception exception)
			{
				Log.Trace("Thumbnail of " + photoInfo.FileInfo.FullName + ": " + exception.Message);
				return null;
			}
		}

		/// <summary>
		/// The thumbnail's name: the hash of the photo's path, then the time its file was written.
		/// </summary>
		private static string Key(PhotoInfo photoInfo)
		{
			if (photoInfo.Remote)
			{
				return "remote" + photoInfo.RemotePhotoKey;
			}
			photoInfo.FileInfo.Refresh();
			return PathHash(photoInfo.FileInfo.FullName) + "-" + photoInfo.FileInfo.LastWriteTimeUtc.Ticks;
		}

		private static string PathHash(string path)
		{
			using (MD5 md5 = MD5.Create())
			{
				byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(path));
				StringBuilder text = new StringBuilder();
				foreach (byte b in hash)
				{
					text.Append(b.ToString("x2"));
				}
				return text.ToString();
			}
		}
	}
}
