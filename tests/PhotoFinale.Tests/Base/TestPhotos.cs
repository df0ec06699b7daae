using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Normero.PhotoFinale.Base;

namespace PhotoFinale.Tests.Base
{
	/// <summary>
	/// Temporary folders and JPEG files for the catalogue's tests, made at run time.
	/// </summary>
	internal static class TestPhotos
	{
		public static string NewDirectory(string name)
		{
			string path = Path.Combine(Path.GetTempPath(), "pf-base-tests", name + "-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// Opens a new, empty catalogue.
		/// </summary>
		public static string NewArchive()
		{
			string archive = NewDirectory("archive");
			PhotoArchive.Initialize(archive);
			return archive;
		}

		public static string Jpeg(string directory, string name, int width, int height, Color color)
		{
			string path = Path.Combine(directory, name);
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(color);
				}
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			return path;
		}

		/// <summary>
		/// A JPEG whose EXIF segment holds the camera's make and model, the date taken, the
		/// exposure time, the F number and the ISO speed. (System.Drawing under Mono cannot set
		/// property items on a new bitmap, so the segment is written here.)
		/// </summary>
		public static string JpegWithExif(string directory, string name, string make, string model, string dateTaken)
		{
			MemoryStream jpeg = new MemoryStream();
			using (Bitmap bitmap = new Bitmap(64, 48))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.SteelBlue);
				}
				bitmap.Save(jpeg, ImageFormat.Jpeg);
			}
			byte[] image = jpeg.ToArray();
			byte[] tiff = ExifTiff(make, model, dateTaken);
			byte[] header = Encoding.ASCII.GetBytes("Exif\0\0");
			int length = 2 + header.Length + tiff.Length;

			string path = Path.Combine(directory, name);
			using (FileStream file = new FileStream(path, FileMode.Create))
			{
				file.Write(image, 0, 2);
				file.Write(new byte[] { 0xFF, 0xE1, (byte)(length >> 8), (byte)length }, 0, 4);
				file.Write(header, 0, header.Length);
				file.Write(tiff, 0, tiff.Length);
				file.Write(image, 2, image.Length - 2);
			}
			return path;
		}

		/// <summary>
		/// A little-endian TIFF block: IFD0 (Make, Model, pointer to the EXIF IFD) and the EXIF IFD
		/// (ExposureTime 1/125, FNumber 2.8, ISOSpeedRatings 200, DateTimeOriginal).
		/// </summary>
		private static byte[] ExifTiff(string make, string model, string dateTaken)
		{
			byte[] makeBytes = Encoding.ASCII.GetBytes(make + "\0");
			byte[] modelBytes = Encoding.ASCII.GetBytes(model + "\0");
			byte[] dateBytes = Encoding.ASCII.GetBytes(dateTaken + "\0");

			int ifd0 = 8;
			int ifd0Size = 2 + 3 * 12 + 4;
			int makeOffset = ifd0 + ifd0Size;
			int modelOffset = makeOffset + makeBytes.Length;
			int exifIfd = modelOffset + modelBytes.Length;
			int exifIfdSize = 2 + 4 * 12 + 4;
			int exposureOffset = exifIfd + exifIfdSize;
			int fNumberOffset = exposureOffset + 8;
			int dateOffset = fNumberOffset + 8;

			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(Encoding.ASCII.GetBytes("II"));
			writer.Write((ushort)42);
			writer.Write((uint)ifd0);

			writer.Write((ushort)3);
			Entry(writer, 0x010F, 2, makeBytes.Length, makeOffset);
			Entry(writer, 0x0110, 2, modelBytes.Length, modelOffset);
			Entry(writer, 0x8769, 4, 1, exifIfd);
			writer.Write((uint)0);
			writer.Write(makeBytes);
			writer.Write(modelBytes);

			writer.Write((ushort)4);
			Entry(writer, 0x829A, 5, 1, exposureOffset);
			Entry(writer, 0x829D, 5, 1, fNumberOffset);
			Entry(writer, 0x8827, 3, 1, 200);
			Entry(writer, 0x9003, 2, dateBytes.Length, dateOffset);
			writer.Write((uint)0);
			writer.Write((uint)1);
			writer.Write((uint)125);
			writer.Write((uint)28);
			writer.Write((uint)10);
			writer.Write(dateBytes);
			return stream.ToArray();
		}

		private static void Entry(BinaryWriter writer, int tag, int type, int count, int valueOrOffset)
		{
			writer.Write((ushort)tag);
			writer.Write((ushort)type);
			writer.Write((uint)count);
			writer.Write((uint)valueOrOffset);
		}
	}
}
