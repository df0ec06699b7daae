/*
 * Checks PFImage against GDI+ bitmaps: each test draws a synthetic picture with Picture, writes it
 * into a temporary folder that the constructor makes and Dispose removes, loads it as a PFImage
 * and compares pixels with Bitmap.GetPixel or with another PFImage. JPEG checks allow bounded
 * per-channel differences, PNG checks demand exact equality, and region tests compare raw pixel
 * words masked to their low three bytes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;
using QuareTor;
using Xunit;

namespace PhotoFinale.Tests.QuareTor
{
	public unsafe class PFImageTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "pf-image-" + Guid.NewGuid().ToString("N"));

		public PFImageTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// A photo-like picture: a diagonal colour gradient with a dark square and a white bar.
		/// </summary>
		private static Bitmap Picture(int width, int height)
		{
			// 24-bit RGB with no alpha, so every pixel read back is opaque.
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, width, height), Color.FromArgb(200, 60, 20), Color.FromArgb(30, 90, 220), 45f))
			{
				g.FillRectangle(brush, 0, 0, width, height);
				// The black square and white bar put sharp edges into the smooth gradient, where
				// decoders disagree most.
				g.FillRectangle(Brushes.Black, width / 4, height / 4, width / 4, height / 4);
				g.FillRectangle(Brushes.White, width / 2, height / 2, width / 3, height / 8);
			}
			return bitmap;
		}

		private string Jpeg(string name, Bitmap bitmap)
		{
			string path = Path.Combine(dir, name);
			bitmap.Save(path, ImageFormat.Jpeg);
			return path;
		}

		/// <summary>
		/// Largest of the three channel differences, so one channel far off is enough to count.
		/// </summary>
		private static int Difference(PixelData* pixel, Color color)
		{
			return Math.Max(Math.Abs(pixel->Red - color.R), Math.Max(Math.Abs(pixel->Green - color.G), Math.Abs(pixel->Blue - color.B)));
		}

		/// <summary>
		/// Job: a JPEG loaded into a PFImage has the file's size and pixels.
		/// </summary>
		[Fact]
		public void JpegLoadsWithTheFilesSizeAndPixels()
		{
			string path;
			using (Bitmap picture = Picture(120, 80))
			{
				path = Jpeg("photo.jpg", picture);
			}
			using (Bitmap decoded = new Bitmap(path))
			{
				PFImage image = new PFImage(path);
				Assert.Equal(120, image.Width);
				Assert.Equal(80, image.Height);
				// decoders differ a little where colours change sharply, nowhere else
				int worst = 0;
				long total = 0;
				for (int y = 0; y < 80; y++)
				{
					for (int x = 0; x < 120; x++)
					{
						int difference = Difference(image.PixelAt(x, y), decoded.GetPixel(x, y));
						worst = Math.Max(worst, difference);
						total += difference;
					}
				}
				// The sum over all 9600 pixels must stay under 2 per pixel on average, that is
				// below 19200, while a single edge pixel may still differ by up to 32.
				Assert.True(total < 2 * 120 * 80, "mean channel difference " + total / (120.0 * 80));
				Assert.True(worst <= 32, "largest channel difference " + worst);
				image.Dispose();
			}
		}

		/// <summary>
		/// Job: a loaded JPEG saved again reads back the same within JPEG loss.
		/// </summary>
		[Fact]
		public void JpegSavedAgainReadsBackWithinJpegLoss()
		{
			string path;
			using (Bitmap picture = Picture(160, 100))
			{
				path = Jpeg("photo.jpg", picture);
			}
			string saved = Path.Combine(dir, "saved.jpg");
			PFImage image = new PFImage(path);
			// Quality 95 keeps the second encoding close enough for the mean bound below.
			image.Save(saved, path, ImageFileFormat.Jpg, 95);

			using (Bitmap before = new Bitmap(path))
			using (Bitmap after = new Bitmap(saved))
			{
				Assert.Equal(before.Size, after.Size);
				long total = 0;
				for (int y = 0; y < before.Height; y++)
				{
					for (int x = 0; x < before.Width; x++)
					{
						Color a = before.GetPixel(x, y), b = after.GetPixel(x, y);
						total += Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B);
					}
				}
				// Divides by three channels per pixel, so 2.0 bounds the mean per channel, not per
				// pixel.
				double mean = total / (3.0 * before.Width * before.Height);
				Assert.True(mean < 2.0, "mean channel difference " + mean);
			}
			image.Dispose();
		}

		/// <summary>
		/// Saved as JPEG, the image takes the EXIF data of the source file it came from.
		/// </summary>
		[Fact]
		public void JpegSaveKeepsTheSourcesExif()
		{
			string path;
			using (Bitmap picture = Picture(40, 30))
			{
				path = Jpeg("photo.jpg", picture);
			}
			string source = Path.Combine(dir, "source.jpg");
			// The source is the plain JPEG with an EXIF description spliced in, so only a copy
			// taken from the source can put the text into the saved file.
			File.WriteAllBytes(source, WithExifDescription(File.ReadAllBytes(path), "Lake at dawn"));

			string saved = Path.Combine(dir, "saved.jpg");
			PFImage image = new PFImage(source);
			image.Save(saved, source, ImageFileFormat.Jpg, 90);
			image.Dispose();

			using (Bitmap bitmap = new Bitmap(saved))
			{
				PropertyItem description = bitmap.GetPropertyItem(0x010E);
				// The ASCII value ends in a null byte, which is trimmed before comparing.
				Assert.Equal("Lake at dawn", Encoding.ASCII.GetString(description.Value).TrimEnd('\0'));
			}
		}

		/// <summary>
		/// JPEG data with an EXIF segment holding an image description, put after the start of image.
		/// </summary>
		private static byte[] WithExifDescription(byte[] jpeg, string text)
		{
			// The terminating null is counted in the value's length, as the TIFF ASCII type
			// requires.
			byte[] value = Encoding.ASCII.GetBytes(text + "\0");
			MemoryStream tiff = new MemoryStream();
			BinaryWriter w = new BinaryWriter(tiff);
			// A little-endian TIFF header: byte order, the number 42, then offset 8 of the first
			// directory, which starts right after these 8 bytes.
			w.Write(Encoding.ASCII.GetBytes("II"));
			w.Write((ushort)42);
			w.Write(8u);
			// One 12-byte directory entry: tag, type 2 for ASCII, count, and the offset of the
			// value.
			w.Write((ushort)1);
			w.Write((ushort)0x010E);
			w.Write((ushort)2);
			w.Write((uint)value.Length);
			// The value lies at 26: header 8, entry count 2, entry 12, next-directory offset 4.
			w.Write(26u);
			// A next-directory offset of zero ends the chain.
			w.Write(0u);
			w.Write(value);
			byte[] body = tiff.ToArray();

			MemoryStream result = new MemoryStream();
			// Keeps the first two bytes, the start-of-image marker, so the APP1 segment is the
			// first one after it.
			result.Write(jpeg, 0, 2);
			// The length counts its own 2 bytes and the 6-byte Exif identifier; for "Lake at dawn"
			// the body is 26 + 13 = 39 bytes, so the length is 47.
			int length = 2 + 6 + body.Length;
			// Marker FF E1, then the length big-endian; the cast to byte keeps only the low 8
			// bits.
			result.Write(new byte[] { 0xFF, 0xE1, (byte)(length >> 8), (byte)length }, 0, 4);
			result.Write(Encoding.ASCII.GetBytes("Exif\0\0"), 0, 6);
			result.Write(body, 0, body.Length);
			// The rest of the original file follows unchanged.
			result.Write(jpeg, 2, jpeg.Length - 2);
			return result.ToArray();
		}

		/// <summary>
		/// PNG goes through without loss, both ways.
		/// </summary>
		[Fact]
		public void PngLoadsAndSavesWithoutLoss()
		{
			string path = Path.Combine(dir, "photo.png");
			using (Bitmap picture = Picture(50, 40))
			{
				picture.Save(path, ImageFormat.Png);
			}
			PFImage image = new PFImage(path);
			string saved = Path.Combine(dir, "saved.png");
			image.Save(saved);
			image.Dispose();

			using (Bitmap before = new Bitmap(path))
			using (Bitmap after = new Bitmap(saved))
			{
				for (int y = 0; y < 40; y++)
				{
					for (int x = 0; x < 50; x++)
					{
						// Exact ARGB equality with no tolerance, since PNG is lossless.
						Assert.Equal(before.GetPixel(x, y).ToArgb(), after.GetPixel(x, y).ToArgb());
					}
				}
			}
		}

		/// <summary>
		/// Job: a region copied out of an image and drawn onto another image lands where asked.
		/// </summary>
		[Fact]
		public void CopiedRegionDrawnOntoAnotherImageLandsWhereAsked()
		{
			string path;
			using (Bitmap picture = Picture(100, 60))
			{
				path = Jpeg("photo.jpg", picture);
			}
			PFImage source = new PFImage(path);
			// A 30 by 25 copy whose top-left is source pixel (20, 10).
			PFImage region = new PFImage(source, 20, 10, 30, 25);
			// A new image is expected to be black wherever nothing is drawn, which the 0 below
			// checks.
			PFImage target = new PFImage(80, 70);
			target.DrawImage(region, 40, 35);

			Assert.Equal(30, region.Width);
			Assert.Equal(25, region.Height);
			for (int y = 0; y < 70; y++)
			{
				for (int x = 0; x < 80; x++)
				{
					// The region covers target columns 40 to 69 and rows 35 to 59.
					bool inside = x >= 40 && x < 70 && y >= 35 && y < 60;
					// Maps back to the source: target (40, 35) is region (0, 0), which is source
					// (20, 10). The mask compares only the low three bytes of each 4-byte read.
					uint expected = inside ? *(uint*)source.PixelAt(x - 40 + 20, y - 35 + 10) & 0xFFFFFF : 0;
					Assert.Equal(expected, *(uint*)target.PixelAt(x, y) & 0xFFFFFF);
				}
			}
			source.Dispose();
			region.Dispose();
			target.Dispose();
		}

		/// <summary>
		/// A region reaching past the image's edge keeps its asked size; the part outside the
		/// image stays black.
		/// </summary>
		[Fact]
		public void RegionPastTheEdgeStaysBlackOutsideTheImage()
		{
			string path;
			using (Bitmap picture = Picture(100, 60))
			{
				path = Jpeg("photo.jpg", picture);
			}
			PFImage source = new PFImage(path);
			// At (90, 50) in a 100 by 60 image only tile columns 0 to 9 and rows 0 to 9 fall
			// inside.
			PFImage tile = new PFImage(source, 90, 50, 32, 32);

			Assert.Equal(32, tile.Width);
			Assert.Equal(32, tile.Height);
			// Tile (5, 5) is source (95, 55), inside the image.
			Assert.Equal(*(uint*)source.PixelAt(95, 55) & 0xFFFFFF, *(uint*)tile.PixelAt(5, 5) & 0xFFFFFF);
			// Tile (10, 5) would be source column 100, one past the last.
			Assert.Equal(0u, *(uint*)tile.PixelAt(10, 5) & 0xFFFFFF);
			Assert.Equal(0u, *(uint*)tile.PixelAt(5, 10) & 0xFFFFFF);
			source.Dispose();
			tile.Dispose();
		}
	}
}
