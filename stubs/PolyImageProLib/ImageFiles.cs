// Part of the stand-in for the PolyImageProLib imaging COM server (no COM under Mono): reading
// and writing image files with System.Drawing, and the metadata blocks of JPEG files (the EXIF
// APP1 and the IPTC APP13 segments), which System.Drawing can't write. Paths go through
// Path.GetFullPath, which maps the program's backslashes under MONO_IOMAP (libgdiplus doesn't).
namespace PolyImageProLib
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Text;

	internal static class ImageFiles
	{
		public const byte APP1 = 0xE1;
		public const byte APP13 = 0xED;
		public static readonly byte[] ExifHeader = Encoding.ASCII.GetBytes("Exif\0\0");
		public static readonly byte[] PhotoshopHeader = Encoding.ASCII.GetBytes("Photoshop 3.0\0");

		/// <summary>
		/// Opens the image of a file, which stays open until the image is disposed; null when it
		/// can't be read. (Mono reads a file's property items only when it opens the file itself.)
		/// </summary>
		public static Image Open(string path)
		{
			try
			{
				return Image.FromFile(Path.GetFullPath(path));
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// The given page (frame) of an image file as a 32 bits per pixel bitmap; null when the
		/// file can't be read or has no such page.
		/// </summary>
		public static Bitmap Load(string path, int page)
		{
			using (Image image = Open(path))
			{
				if (image == null)
					return null;
				if (page > 0)
				{
					FrameDimension dimension = new FrameDimension(image.FrameDimensionsList[0]);
					if (page >= image.GetFrameCount(dimension))
						return null;
					image.SelectActiveFrame(dimension, page);
				}
				return Copy(image, image.Width, image.Height, InterpolationMode.HighQualityBicubic);
			}
		}

		/// <summary>
		/// The image drawn at the given size onto a new 32 bits per pixel bitmap.
		/// </summary>
		public static Bitmap Copy(Image image, int width, int height, InterpolationMode mode)
		{
			Bitmap copy = new Bitmap(Math.Max(width, 1), Math.Max(height, 1), PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(copy))
			using (ImageAttributes attributes = new ImageAttributes())
			{
				g.InterpolationMode = mode;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
				g.CompositingMode = CompositingMode.SourceCopy;
				attributes.SetWrapMode(WrapMode.TileFlipXY);
				g.DrawImage(image, new Rectangle(0, 0, copy.Width, copy.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
			return copy;
		}

		public static InterpolationMode Interpolation(ResampleType method)
		{
			switch (method)
			{
				case ResampleType.NearestNeighbor:
				case ResampleType.PreserveBlack:
				case ResampleType.PreserveWhite:
					return InterpolationMode.NearestNeighbor;
				case ResampleType.Bilinear:
					return InterpolationMode.HighQualityBilinear;
				default:
					return InterpolationMode.HighQualityBicubic;
			}
		}

		/// <summary>
		/// The System.Drawing format that writes a file of the given type; for a type this server
		/// can't write, the one its extension names; null when neither is known.
		/// </summary>
		public static ImageFormat Format(FormatType format, string path)
		{
			switch (format)
			{
				case FormatType.JPG:
				case FormatType.JPG_Progressive:
					return ImageFormat.Jpeg;
				case FormatType.PNG:
				case FormatType.PNG_Interlaced:
					return ImageFormat.Png;
				case FormatType.GIF:
				case FormatType.GIF_Interlaced:
					return ImageFormat.Gif;
				case FormatType.BMP_Compressed:
				case FormatType.BMP_FieldMapped:
				case FormatType.BMP_Uncompressed:
				case FormatType.BmpOs2:
				case FormatType.BmpNt:
					return ImageFormat.Bmp;
				case FormatType.TIFF_CCITTFAX3:
				case FormatType.TIFF_CCITTFAX4:
				case FormatType.TIFF_CCITTRLE:
				case FormatType.TIFF_CCITTRLEW:
				case FormatType.TIFF_JPEG:
				case FormatType.TIFF_LZW:
				case FormatType.TIFF_NEXT:
				case FormatType.TIFF_Old_JPEG:
				case FormatType.TIFF_PACKBITS:
				case FormatType.TIFF_THUNDERSCAN:
				case FormatType.TIFF_Uncompressed:
				case FormatType.TIFF_ZIP:
				case FormatType.AdobeTiff:
				case FormatType.TIF2:
				case FormatType.TIF2_ZLIB:
				case FormatType.TIF3:
				case FormatType.TIF3_ZLIB:
				case FormatType.TIF4:
				case FormatType.TIF4_ZLIB:
				case FormatType.TIF5:
				case FormatType.TIF5_ZLIB:
				case FormatType.TIF6:
				case FormatType.TIF6_ZLIB:
					return ImageFormat.Tiff;
			}
			switch (Path.GetExtension(path ?? "").ToLowerInvariant())
			{
				case ".jpg":
				case ".jpeg":
				case ".jpe":
					return ImageFormat.Jpeg;
				case ".png":
					return ImageFormat.Png;
				case ".gif":
					return ImageFormat.Gif;
				case ".bmp":
					return ImageFormat.Bmp;
				case ".tif":
				case ".tiff":
					return ImageFormat.Tiff;
			}
			return null;
		}

		/// <summary>
		/// The type of file System.Drawing read an image from.
		/// </summary>
		public static FormatType FormatOf(Image image)
		{
			Guid raw = image.RawFormat.Guid;
			if (raw == ImageFormat.Jpeg.Guid)
				return FormatType.JPG;
			if (raw == ImageFormat.Png.Guid)
				return FormatType.PNG;
			if (raw == ImageFormat.Gif.Guid)
				return FormatType.GIF;
			if (raw == ImageFormat.Bmp.Guid || raw == ImageFormat.MemoryBmp.Guid)
				return FormatType.BMP_Uncompressed;
			if (raw == ImageFormat.Tiff.Guid)
				return FormatType.TIFF_Uncompressed;
			if (raw == ImageFormat.Icon.Guid)
				return FormatType.ICO;
			if (raw == ImageFormat.Wmf.Guid || raw == ImageFormat.Emf.Guid)
				return FormatType.WMF;
			return FormatType.UNKNOWN;
		}

		/// <summary>
		/// Writes the image in the given format; JPEG at the given quality. Formats without
		/// transparency get the image as 24 bits per pixel.
		/// </summary>
		public static bool Save(Bitmap image, string path, ImageFormat format, int jpegQuality)
		{
			Bitmap output = image;
			try
			{
				if (format.Guid == ImageFormat.Jpeg.Guid || format.Guid == ImageFormat.Bmp.Guid)
				{
					output = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
					using (Graphics g = Graphics.FromImage(output))
					{
						g.Clear(Color.White);
						g.DrawImageUnscaled(image, 0, 0);
					}
				}
				if (format.Guid == ImageFormat.Jpeg.Guid)
				{
					ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
					using (EncoderParameters parameters = new EncoderParameters(1))
					{
						parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(1, Math.Min(100, jpegQuality)));
						output.Save(Path.GetFullPath(path), codec, parameters);
					}
				}
				else
				{
					output.Save(Path.GetFullPath(path), format);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				if (output != image)
					output.Dispose();
			}
		}

		/// <summary>
		/// The segments of a JPEG file before its image data, each as its marker and its bytes
		/// (marker and length included); null when the file is no JPEG.
		/// </summary>
		public static List<KeyValuePair<byte, byte[]>> Segments(byte[] file, out int dataStart)
		{
			dataStart = 0;
			if (file.Length < 4 || file[0] != 0xFF || file[1] != 0xD8)
				return null;
			List<KeyValuePair<byte, byte[]>> segments = new List<KeyValuePair<byte, byte[]>>();
			int i = 2;
			while (i + 4 <= file.Length && file[i] == 0xFF)
			{
				byte marker = file[i + 1];
				if (marker == 0xDA || marker == 0xD9)
					break;
				int length = (file[i + 2] << 8) | file[i + 3];
				if (length < 2 || i + 2 + length > file.Length)
					return null;
				byte[] segment = new byte[2 + length];
				Array.Copy(file, i, segment, 0, segment.Length);
				segments.Add(new KeyValuePair<byte, byte[]>(marker, segment));
				i += segment.Length;
			}
			dataStart = i;
			return segments;
		}

		private static bool Starts(byte[] segment, byte[] header)
		{
			if (segment.Length < 4 + header.Length)
				return false;
			for (int i = 0; i < header.Length; i++)
				if (segment[4 + i] != header[i])
					return false;
			return true;
		}

		/// <summary>
		/// The whole segment (marker and length included) of the given APPn type whose payload
		/// begins with header, read from a JPEG file; null when there is none.
		/// </summary>
		public static byte[] FindSegment(string path, byte marker, byte[] header)
		{
			int dataStart;
			List<KeyValuePair<byte, byte[]>> segments = Segments(File.ReadAllBytes(path), out dataStart);
			if (segments == null)
				return null;
			foreach (KeyValuePair<byte, byte[]> segment in segments)
				if (segment.Key == marker && Starts(segment.Value, header))
					return segment.Value;
			return null;
		}

		/// <summary>
		/// Writes the JPEG input to output with its EXIF and IPTC segments replaced by the given
		/// ones (where given), without decoding the image. False when input is no JPEG.
		/// </summary>
		public static bool ReplaceSegments(string input, string output, byte[] exif, byte[] iptc)
		{
			byte[] file = File.ReadAllBytes(input);
			int dataStart;
			List<KeyValuePair<byte, byte[]>> segments = Segments(file, out dataStart);
			if (segments == null)
				return false;

			if (exif != null)
				segments.RemoveAll(s => s.Key == APP1 && Starts(s.Value, ExifHeader));
			if (iptc != null)
				segments.RemoveAll(s => s.Key == APP13 && Starts(s.Value, PhotoshopHeader));
			// The new segments follow a JFIF APP0 segment, which must stay first.
			int at = segments.Count > 0 && segments[0].Key == 0xE0 ? 1 : 0;
			if (iptc != null)
				segments.Insert(at, new KeyValuePair<byte, byte[]>(APP13, iptc));
			if (exif != null)
				segments.Insert(at, new KeyValuePair<byte, byte[]>(APP1, exif));

			using (MemoryStream result = new MemoryStream())
			{
				result.WriteByte(0xFF);
				result.WriteByte(0xD8);
				foreach (KeyValuePair<byte, byte[]> segment in segments)
					result.Write(segment.Value, 0, segment.Value.Length);
				result.Write(file, dataStart, file.Length - dataStart);
				File.WriteAllBytes(output, result.ToArray());
			}
			return true;
		}
	}
}
