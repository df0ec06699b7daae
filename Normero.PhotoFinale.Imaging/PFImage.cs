#region

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Normero.PhotoFinale.Utility;
using QuareTor;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// The in-memory photo every command works on: a 32-bit top-down DIB (PFImageBase) loaded
	/// from and saved to image files. JPEG goes through the QuareTor codec, other formats through
	/// System.Drawing.
	/// </summary>
	public unsafe class PFImage : PFImageBase
	{
		private const uint SRCCOPY = 0x00CC0020;

		/// <summary>
		/// Loads the photo in the file.
		/// </summary>
		public PFImage(string fileName)
		{
			byte[] data = File.ReadAllBytes(fileName);
			if (data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8)
			{
				ReadJpeg(data);
				return;
			}
			using (MemoryStream stream = new MemoryStream(data))
			using (Bitmap bitmap = new Bitmap(stream))
			{
				ResetImageSize(bitmap.Width, bitmap.Height, 32);
				BitmapData locked = bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				try
				{
					// the colours are taken as they are; the image is opaque
					for (int y = 0; y < Height; y++)
					{
						uint* source = (uint*)((byte*)locked.Scan0 + y * locked.Stride);
						uint* target = (uint*)(pBits + y * ScanLineWidth);
						for (int x = 0; x < Width; x++)
						{
							target[x] = source[x] | 0xFF000000;
						}
					}
				}
				finally
				{
					bitmap.UnlockBits(locked);
				}
			}
		}

		/// <summary>
		/// A black image of the given size.
		/// </summary>
		public PFImage(int width, int height) : base(width, height, 32)
		{
		}

		/// <summary>
		/// The image's width and height.
		/// </summary>
		public Size Size
		{
			get { return new Size(Width, Height); }
		}

		/// <summary>
		/// A copy of the image.
		/// </summary>
		public PFImage(PFImage image) : base(image.Width, image.Height, image.BytesPerPixel * 8)
		{
			DrawImage(image, 0, 0);
		}

		/// <summary>
		/// A copy of the area of image at (x, y) of the given size. Where the area reaches past
		/// the image's edge the copy stays black there.
		/// </summary>
		public PFImage(PFImage image, int x, int y, int width, int height) : base(width, height, image.BytesPerPixel * 8)
		{
			HDC__* hdcDesktop = JPeg.GetDC(null);
			HDC__* hdcSource = JPeg.CreateCompatibleDC(hdcDesktop);
			void* oldSource = JPeg.SelectObject(hdcSource, image.hBitmap);
			HDC__* hdcTarget = JPeg.CreateCompatibleDC(hdcDesktop);
			void* oldTarget = JPeg.SelectObject(hdcTarget, hBitmap);

			JPeg.BitBlt(hdcTarget, 0, 0, width, height, hdcSource, x, y, SRCCOPY);

			JPeg.SelectObject(hdcTarget, oldTarget);
			JPeg.DeleteDC(hdcTarget);
			JPeg.SelectObject(hdcSource, oldSource);
			JPeg.DeleteDC(hdcSource);
			JPeg.ReleaseDC(null, hdcDesktop);
			JPeg.GdiFlush();
		}

		/// <summary>
		/// Saves the image over fileName in the format its extension names, keeping the file's
		/// EXIF and IPTC data when it is a JPEG.
		/// </summary>
		public void Save(string fileName)
		{
			ImageFileFormat format;
			switch (Path.GetExtension(fileName).ToLower())
			{
				case ".bmp":
					format = ImageFileFormat.Bmp;
					break;
				case ".png":
					format = ImageFileFormat.Png;
					break;
				case ".gif":
					format = ImageFileFormat.Gif;
					break;
				case ".tif":
				case ".tiff":
					format = ImageFileFormat.Tiff;
					break;
				default:
					format = ImageFileFormat.Jpg;
					break;
			}
			Save(fileName, fileName, format, 95);
		}

		/// <summary>
		/// Saves the image to fileName as BMP, PNG, GIF or TIFF, or else as JPEG at quality
		/// compression (1 to 100). A JPEG takes the EXIF and IPTC data of sourceFile, when that
		/// is a JPEG.
		/// </summary>
		public void Save(string fileName, string sourceFile, ImageFileFormat format, int compression)
		{
			ImageFormat imageFormat = null;
			switch (format)
			{
				case ImageFileFormat.Bmp:
					imageFormat = ImageFormat.Bmp;
					break;
				case ImageFileFormat.Png:
					imageFormat = ImageFormat.Png;
					break;
				case ImageFileFormat.Gif:
					imageFormat = ImageFormat.Gif;
					break;
				case ImageFileFormat.Tiff:
				case ImageFileFormat.TiffLzw:
				case ImageFileFormat.TiffZip:
					imageFormat = ImageFormat.Tiff;
					break;
			}
			if (imageFormat != null)
			{
				using (Bitmap pixels = new Bitmap(Width, Height, ScanLineWidth, PixelFormat.Format32bppRgb, (IntPtr)pBits))
				using (Bitmap bitmap = pixels.Clone(new Rectangle(0, 0, Width, Height), PixelFormat.Format24bppRgb))
				using (FileStream stream = File.Create(fileName))
				{
					bitmap.Save(stream, imageFormat);
				}
				return;
			}

			byte[] metadata = null;
			if (sourceFile != null && File.Exists(sourceFile))
			{
				metadata = JpegMetadata(File.ReadAllBytes(sourceFile));
			}
			byte[] jpeg = WriteJpeg(compression);
			using (FileStream stream = File.Create(fileName))
			{
				if (metadata == null)
				{
					stream.Write(jpeg, 0, jpeg.Length);
				}
				else
				{
					// the metadata goes after the start of image and the JFIF segment
					int offset = 2;
					if (jpeg[2] == 0xFF && jpeg[3] == 0xE0)
					{
						offset = 4 + (jpeg[4] << 8 | jpeg[5]);
					}
					stream.Write(jpeg, 0, offset);
					stream.Write(metadata, 0, metadata.Length);
					stream.Write(jpeg, offset, jpeg.Length - offset);
				}
			}
		}

		/// <summary>
		/// The EXIF (APP1) and IPTC (APP13) segments of JPEG file data, or null when it has none
		/// or is not a JPEG.
		/// </summary>
		private static byte[] JpegMetadata(byte[] jpeg)
		{
			if (jpeg.Length < 4 || jpeg[0] != 0xFF || jpeg[1] != 0xD8)
			{
				return null;
			}
			MemoryStream segments = new MemoryStream();
			int position = 2;
			// segments run up to the start of scan (FFDA)
			while (position + 4 <= jpeg.Length && jpeg[position] == 0xFF && jpeg[position + 1] != 0xDA)
			{
				int marker = jpeg[position + 1];
				int length = 2 + (jpeg[position + 2] << 8 | jpeg[position + 3]);
				if (position + length > jpeg.Length)
				{
					break;
				}
				if (marker == 0xE1 || marker == 0xED)
				{
					segments.Write(jpeg, position, length);
				}
				position += length;
			}
			return segments.Length == 0 ? null : segments.ToArray();
		}
	}
}
