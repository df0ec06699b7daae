using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Normero.PhotoFinale.Imaging;
using QuareTor;
using Xunit;

namespace PhotoFinale.Tests.QuareTor
{
	public unsafe class CorrectionTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "pf-correct-" + Guid.NewGuid().ToString("N"));

		public CorrectionTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// A face-coloured picture with two red pupils in dark irises and, away from them, a large
		/// red patch (a red shirt), saved as a JPEG and loaded.
		/// </summary>
		private PFImage Portrait()
		{
			string path = Path.Combine(dir, "portrait.jpg");
			using (Bitmap bitmap = new Bitmap(240, 180, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				using (SolidBrush skin = new SolidBrush(Color.FromArgb(224, 172, 140)))
				using (SolidBrush iris = new SolidBrush(Color.FromArgb(70, 50, 40)))
				using (SolidBrush pupil = new SolidBrush(Color.FromArgb(210, 30, 35)))
				using (SolidBrush shirt = new SolidBrush(Color.FromArgb(200, 20, 25)))
				{
					g.FillRectangle(skin, 0, 0, 240, 180);
					g.FillEllipse(iris, 52, 42, 26, 26);
					g.FillEllipse(iris, 132, 42, 26, 26);
					g.FillEllipse(pupil, 58, 48, 14, 14);
					g.FillEllipse(pupil, 138, 48, 14, 14);
					g.FillRectangle(shirt, 0, 120, 240, 60);
				}
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			return new PFImage(path);
		}

		private static bool Red(PixelData* p)
		{
			return p->Red > 2 * Math.Max(p->Green, p->Blue);
		}

		/// <summary>
		/// Job: red-eye detection and correction run over a real photo: both pupils are found and
		/// lose their red; the skin and the red shirt keep their colour.
		/// </summary>
		[Fact]
		public void RedEyesAreFoundAndCorrectedLeavingOtherRedAlone()
		{
			PFImage image = Portrait();
			PFRedEye redEye = new PFRedEye(image.BytesPerPixel);

			Rectangle found = redEye.Detect(image);
			Assert.True(found.Contains(new Rectangle(58, 48, 14, 14)), "found " + found);
			Assert.True(found.Contains(new Rectangle(138, 48, 14, 14)), "found " + found);
			Assert.True(found.Bottom < 120, "found " + found);

			PFImage output = new PFImage(image);
			redEye.Correct(output);
			Assert.True(Red(image.PixelAt(65, 55)));
			Assert.False(Red(output.PixelAt(65, 55)));
			Assert.False(Red(output.PixelAt(145, 55)));
			Assert.True(Red(output.PixelAt(120, 150)));
			Assert.Equal(*(uint*)image.PixelAt(20, 20) & 0xFFFFFF, *(uint*)output.PixelAt(20, 20) & 0xFFFFFF);
			image.Dispose();
			output.Dispose();
		}

		/// <summary>
		/// A photo without red eyes gives an empty area, and correcting it changes nothing.
		/// </summary>
		[Fact]
		public void PhotoWithoutRedEyesIsLeftAsItIs()
		{
			string path = Path.Combine(dir, "plain.jpg");
			using (Bitmap bitmap = new Bitmap(120, 90, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.FromArgb(224, 172, 140));
					g.FillEllipse(Brushes.DarkBlue, 30, 30, 14, 14);
				}
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			PFImage image = new PFImage(path);
			PFImage copy = new PFImage(image);
			PFRedEye redEye = new PFRedEye(image.BytesPerPixel);

			Assert.True(redEye.Detect(image).IsEmpty);
			redEye.Correct(image);
			for (int y = 0; y < image.Height; y++)
			{
				for (int x = 0; x < image.Width; x++)
				{
					Assert.Equal(*(uint*)copy.PixelAt(x, y) & 0xFFFFFF, *(uint*)image.PixelAt(x, y) & 0xFFFFFF);
				}
			}
			image.Dispose();
			copy.Dispose();
		}

		/// <summary>
		/// Job: auto fix runs over a real photo: a dark photo with a blue cast comes out brighter,
		/// with its tones spread and its cast taken out; the source is left as it was.
		/// </summary>
		[Fact]
		public void AutoFixBrightensADarkPhotoAndTakesOutItsCast()
		{
			string path = Path.Combine(dir, "dark.jpg");
			using (Bitmap bitmap = new Bitmap(160, 120, PixelFormat.Format24bppRgb))
			{
				for (int y = 0; y < 120; y++)
				{
					for (int x = 0; x < 160; x++)
					{
						int v = 10 + (x + y) * 60 / 280;
						bitmap.SetPixel(x, y, Color.FromArgb(v, v + 5, v + 35));
					}
				}
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			PFImage source = new PFImage(path);
			PFImage target = new PFImage(source.Width, source.Height);
			uint untouched = *(uint*)source.PixelAt(80, 60);

			PFAutoFix.Execute(source, target);

			double[] before = Means(source), after = Means(target);
			Assert.True(Luma(after) > Luma(before) + 40, "luminance " + Luma(before) + " -> " + Luma(after));
			Assert.True(Math.Abs(after[0] - after[2]) < Math.Abs(before[0] - before[2]) / 2, "blue - red " + (before[0] - before[2]) + " -> " + (after[0] - after[2]));
			Assert.Equal(untouched, *(uint*)source.PixelAt(80, 60));
			source.Dispose();
			target.Dispose();
		}

		/// <summary>
		/// Mean blue, green and red of an image.
		/// </summary>
		private static double[] Means(PFImage image)
		{
			double[] sum = new double[3];
			for (int y = 0; y < image.Height; y++)
			{
				for (int x = 0; x < image.Width; x++)
				{
					PixelData* p = image.PixelAt(x, y);
					sum[0] += p->Blue;
					sum[1] += p->Green;
					sum[2] += p->Red;
				}
			}
			for (int c = 0; c < 3; c++)
			{
				sum[c] /= image.Width * image.Height;
			}
			return sum;
		}

		private static double Luma(double[] bgr)
		{
			return 0.114 * bgr[0] + 0.587 * bgr[1] + 0.299 * bgr[2];
		}
	}
}
