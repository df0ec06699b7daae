// Stands in for the PolyImageProLib Utilities2 COM class (no COM under Mono): file-level work on
// image files with System.Drawing: rotate and flip a file, read a file's size, format and
// metadata, and write one file's EXIF and IPTC records into another. Members no caller uses are
// not supported.
namespace PolyImageProLib
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Text;

	[ClassInterface(ClassInterfaceType.None)]
	public class Utilities2Class : IUtilities2, Utilities2
	{
		/// <summary>
		/// The quality of the JPEG files that Rotate writes.
		/// </summary>
		private const int RotateJpegQuality = 95;

		/// <summary>
		/// Rotates or flips the image of InputFile and writes it in the same format to OutputFile,
		/// or back to InputFile when no output is named. False when the input can't be read or
		/// the output can't be written.
		/// </summary>
		public virtual bool Rotate(string InputFile, string OutputFile, RotateType RotateOp, bool AllowCropping)
		{
			if (InputFile == null || !File.Exists(InputFile))
				return false;
			ImageFormat format;
			using (Image image = ImageFiles.Open(InputFile))
			{
				if (image == null)
					return false;
				format = ImageFiles.Format(ImageFiles.FormatOf(image), InputFile);
			}
			if (format == null)
				return false;

			using (Bitmap bitmap = ImageFiles.Load(InputFile, 0))
			{
				switch (RotateOp)
				{
					case RotateType.RotateClockwise:
						bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
						break;
					case RotateType.RotateCounterClockwise:
						bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
						break;
					case RotateType.Flip:
						bitmap.RotateFlip(RotateFlipType.RotateNoneFlipY);
						break;
					case RotateType.Mirror:
						bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
						break;
				}
				return ImageFiles.Save(bitmap, OutputFile ?? InputFile, format, RotateJpegQuality);
			}
		}

		/// <summary>
		/// Reads the metadata records of a file: the EXIF record when it has one, and the IPTC
		/// record of a JPEG's Photoshop segment. False when the file can't be read.
		/// </summary>
		private static bool ReadRecords(string path, out EXIF_ObjectInfoClass exif, out IPTC_ObjectInfoClass iptc)
		{
			exif = null;
			iptc = null;
			using (Image image = ImageFiles.Open(path))
			{
				if (image == null)
					return false;
				byte[] exifSegment = null;
				byte[] iptcSegment = null;
				bool bigEndian = false;
				if (image.RawFormat.Guid == ImageFormat.Jpeg.Guid)
				{
					exifSegment = ImageFiles.FindSegment(path, ImageFiles.APP1, ImageFiles.ExifHeader);
					iptcSegment = ImageFiles.FindSegment(path, ImageFiles.APP13, ImageFiles.PhotoshopHeader);
					bigEndian = exifSegment != null && exifSegment.Length > 10 && exifSegment[10] == (byte)'M';
				}
				else if (image.RawFormat.Guid == ImageFormat.Tiff.Guid)
				{
					using (FileStream file = File.OpenRead(path))
						bigEndian = file.ReadByte() == 'M';
				}
				EXIF_ObjectInfoClass record = new EXIF_ObjectInfoClass(image, exifSegment, bigEndian);
				if (record.HasRecord)
					exif = record;
				if (iptcSegment != null)
					iptc = new IPTC_ObjectInfoClass(iptcSegment);
			}
			return true;
		}

		/// <summary>
		/// The text of the EXIF user comment, whose first eight bytes name its character code.
		/// </summary>
		private static string UserComment(Image image)
		{
			foreach (PropertyItem item in image.PropertyItems)
			{
				if (item.Id != 0x9286 || item.Value == null || item.Value.Length <= 8)
					continue;
				string code = Encoding.ASCII.GetString(item.Value, 0, 8);
				string text = code.StartsWith("UNICODE") ? Encoding.Unicode.GetString(item.Value, 8, item.Value.Length - 8) : Encoding.ASCII.GetString(item.Value, 8, item.Value.Length - 8);
				return text.TrimEnd('\0', ' ');
			}
			return "";
		}

		/// <summary>
		/// A file's format, size, bits per pixel, page count, description, comment, camera (make
		/// and model) and date taken, with its IPTC and EXIF records (null when it has none).
		/// False when the file can't be read.
		/// </summary>
		public virtual bool GetImageInfo(string ImageName, bool FavorPhotoshopIPTC, out FormatType Format, out int Width, out int Height, out short BitsPerPixel, out short PageCount, out string Description, out string Comments, out string Camera_Info, out string Camera_Date, out object IPTC_Info, out object EXIF_Info)
		{
			Format = FormatType.UNKNOWN;
			Width = 0;
			Height = 0;
			BitsPerPixel = 0;
			PageCount = 0;
			Description = "";
			Comments = "";
			Camera_Info = "";
			Camera_Date = "";
			IPTC_Info = null;
			EXIF_Info = null;

			EXIF_ObjectInfoClass exif;
			IPTC_ObjectInfoClass iptc;
			if (!ReadRecords(ImageName, out exif, out iptc))
				return false;
			using (Image image = ImageFiles.Open(ImageName))
			{
				Format = ImageFiles.FormatOf(image);
				Width = image.Width;
				Height = image.Height;
				BitsPerPixel = (short)Image.GetPixelFormatSize(image.PixelFormat);
				PageCount = (short)image.GetFrameCount(new FrameDimension(image.FrameDimensionsList[0]));
				Comments = UserComment(image);
			}
			if (exif != null)
			{
				Description = exif.Text(0x010E) ?? "";
				Camera_Info = ((exif.Text(0x010F) ?? "") + " " + (exif.Text(0x0110) ?? "")).Trim();
				Camera_Date = exif.Text(0x9003) ?? exif.Text(0x0132) ?? "";
			}
			IPTC_Info = iptc;
			EXIF_Info = exif;
			return true;
		}

		/// <summary>
		/// The EXIF record of a file, null when it has none. False when the file can't be read.
		/// </summary>
		public virtual bool GetImageEXIF_Info(string ImageName, out object EXIF_Info)
		{
			EXIF_ObjectInfoClass exif;
			IPTC_ObjectInfoClass iptc;
			bool read = ReadRecords(ImageName, out exif, out iptc);
			EXIF_Info = exif;
			return read;
		}

		/// <summary>
		/// The IPTC record of a file, null when it has none. False when the file can't be read.
		/// </summary>
		public virtual bool GetImageIPTC_Info(string ImageName, bool FavorPhotoshopIPTC, out object IPTC_Info)
		{
			EXIF_ObjectInfoClass exif;
			IPTC_ObjectInfoClass iptc;
			bool read = ReadRecords(ImageName, out exif, out iptc);
			IPTC_Info = iptc;
			return read;
		}

		/// <summary>
		/// Writes InputFile to OutputFile with the given EXIF and IPTC records in place of its own.
		/// A JPEG's records are its segments, which are replaced without decoding the image; a
		/// file of another format has no place for them here and is copied as it is. False when
		/// the input can't be read or the output written.
		/// </summary>
		public virtual bool MergeMetadata(object EXIF_Object, object IPTC_Object, string InputFile, string OutputFile)
		{
			EXIF_ObjectInfoClass exif = EXIF_Object as EXIF_ObjectInfoClass;
			IPTC_ObjectInfoClass iptc = IPTC_Object as IPTC_ObjectInfoClass;
			try
			{
				if (ImageFiles.ReplaceSegments(InputFile, OutputFile, exif == null ? null : exif.Segment, iptc == null ? null : iptc.Segment))
					return true;
				if (!string.Equals(Path.GetFullPath(InputFile), Path.GetFullPath(OutputFile)))
					File.Copy(InputFile, OutputFile, true);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public virtual bool Print(string FileName, int hDC, int Left, int Top, int Right, int Bottom, bool Interpolate, bool MinimizeTransfer) { throw new NotSupportedException(); }
		public virtual bool MergeCameraInfo(string RawCameraInfoFile, string JPEGFile, string OutputFile) { throw new NotSupportedException(); }
		public virtual bool MergeComment(string Comment, string JPEGFile, string OutputFile) { throw new NotSupportedException(); }
		public virtual bool GetImageCameraInfo(string ImageName, out string Camera_Info, out string Camera_Date) { throw new NotSupportedException(); }
		public virtual bool GetImageComments(string ImageName, out string Comments) { throw new NotSupportedException(); }
		public virtual bool GetImageInfoEx(string ImageName, bool FavorPhotoshopIPTC, out FormatType Format, out int Width, out int Height, out short BitsPerPixel, out short PageCount, out string Description, out string Comments, out string Camera_Info, out string Camera_Date, out object IPTC_Info, out object EXIF_Info, out short HBlockSize, out short VBlockSize) { throw new NotSupportedException(); }
		public virtual bool SaveImageCameraInfo(string ImageName, string InfoSaveName) { throw new NotSupportedException(); }
		public virtual bool IsSupportedImageFile(string FileName, bool VerifyContents) { throw new NotSupportedException(); }
		public virtual bool RotateEx(string InputFile, string OutputFile, RotateType RotateOp, bool AllowCropping, bool UseOrientation, bool NormalizeOrientation) { throw new NotSupportedException(); }
		public virtual object GetSupportedFileExtensions() { throw new NotSupportedException(); }
		public virtual int GetLoadedDLLState() { throw new NotSupportedException(); }
		public virtual void UnloadDLLs(int Mask) { throw new NotSupportedException(); }
		public virtual bool GetImageICCProfile_Info(string ImageName, out string ProfileName, out object ICCProfile) { throw new NotSupportedException(); }
		public virtual object LoadCameraRaw(string ImageName, bool HighestQuality) { throw new NotSupportedException(); }
	}
}
