using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;
using QuareTor;
using Xunit;

namespace PhotoFinale.Tests.Imaging
{
	/// <summary>
	/// The picture jobs of ImageOperations, each run on a photo file the test draws and loads.
	/// </summary>
	public unsafe class ImageOperationsTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "pf-imageops-" + Guid.NewGuid().ToString("N"));

		public ImageOperationsTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Draws a picture, saves it in the format the file name gives and loads it as the
		/// program does.
		/// </summary>
		private PFImage Photo(string name, int width, int height, Action<Graphics> draw)
		{
			string path = SaveFile(name, width, height, draw);
			return new PFImage(path);
		}

		private string SaveFile(string name, int width, int height, Action<Graphics> draw)
		{
			string path = Path.Combine(dir, name);
			using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					draw(g);
				}
				bitmap.Save(path, name.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
			}
			return path;
		}

		/// <summary>
		/// 40x30, its quarters red (top left), lime (top right), blue (bottom left) and white.
		/// </summary>
		private PFImage Quarters()
		{
			return Photo("quarters.png", 40, 30, g =>
			{
				g.FillRectangle(Brushes.Red, 0, 0, 20, 15);
				g.FillRectangle(Brushes.Lime, 20, 0, 20, 15);
				g.FillRectangle(Brushes.Blue, 0, 15, 20, 15);
				g.FillRectangle(Brushes.White, 20, 15, 20, 15);
			});
		}

		private static Color At(PFImage image, int x, int y)
		{
			PixelData* p = image.PixelAt(x, y);
			return Color.FromArgb(p->Red, p->Green, p->Blue);
		}

		private static void Near(Color expected, Color actual, int tolerance)
		{
			Assert.True(Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance && Math.Abs(expected.B - actual.B) <= tolerance, "expected " + expected + ", got " + actual);
		}

		/// <summary>
		/// Jobs: rotate left, rotate right, mirror, flip and straighten (half a turn here): the
		/// quarter that lands top left, and the size.
		/// </summary>
		[Theory]
		[InlineData("RotateLeft90", 30, 40, "Lime")]
		[InlineData("RotateRight90", 30, 40, "Blue")]
		[InlineData("Mirror", 40, 30, "Lime")]
		[InlineData("Flip", 40, 30, "Blue")]
		[InlineData("RotateImage3", 40, 30, "White")]
		public void TurnsAndFlipsMoveTheQuarters(string operation, int width, int height, string topLeft)
		{
			PFImage image = Quarters();
			PFImage result;
			switch (operation)
			{
				case "RotateLeft90": result = ImageOperations.RotateLeft90(image); break;
				case "RotateRight90": result = ImageOperations.RotateRight90(image); break;
				case "Mirror": result = ImageOperations.Mirror(image); break;
				case "Flip": result = ImageOperations.Flip(image); break;
				default: result = ImageOperations.RotateImage3(image, 180); break;
			}

			Assert.Equal(width, result.Width);
			Assert.Equal(height, result.Height);
			Near(Color.FromName(topLeft), At(result, 3, 3), 8);
		}

		/// <summary>
		/// Job: crop. The area's right and bottom are the last column and row kept, so the
		/// selection (10, 5) to (29, 19) gives 20x15 pixels starting at (10, 5).
		/// </summary>
		[Fact]
		public void CropKeepsTheAreaUpToItsLastRowAndColumn()
		{
			PFImage image = Photo("ramp.png", 40, 30, g =>
			{
				for (int x = 0; x < 40; x++)
				{
					for (int y = 0; y < 30; y++)
					{
						using (SolidBrush brush = new SolidBrush(Color.FromArgb(x * 6, y * 8, 0)))
						{
							g.FillRectangle(brush, x, y, 1, 1);
						}
					}
				}
			});

			PFImage cropped = ImageOperations.Crop(image, new Rectangle(10, 5, 19, 14));

			Assert.Equal(20, cropped.Width);
			Assert.Equal(15, cropped.Height);
			Assert.Equal(Color.FromArgb(60, 40, 0), At(cropped, 0, 0));
			Assert.Equal(Color.FromArgb(29 * 6, 19 * 8, 0), At(cropped, 19, 14));
		}

		/// <summary>
		/// Job: resize, in memory and of a file; the file keeps its format.
		/// </summary>
		[Fact]
		public void ResizeScalesTheImageAndTheFile()
		{
			PFImage resized = ImageOperations.Resize(Quarters(), new Size(20, 15));
			Assert.Equal(20, resized.Width);
			Assert.Equal(15, resized.Height);
			Near(Color.Red, At(resized, 4, 3), 8);
			Near(Color.White, At(resized, 15, 11), 8);

			string path = SaveFile("wide.jpg", 80, 40, g => g.Clear(Color.Orange));
			ImageOperations.ResizeFile(path, new Size(30, 30), true);
			using (Image file = Image.FromFile(path))
			{
				Assert.Equal(new Size(30, 15), file.Size);
				Assert.Equal(ImageFormat.Jpeg.Guid, file.RawFormat.Guid);
			}
		}

		/// <summary>
		/// Jobs: black and white, and sepia, on a red and a grey pixel.
		/// </summary>
		[Fact]
		public void BlackAndWhiteAndSepiaRetoneThePhoto()
		{
			PFImage grey = ImageOperations.BlackAndWhite(Quarters());
			Near(Color.FromArgb(76, 76, 76), At(grey, 5, 5), 1);
			Near(Color.FromArgb(150, 150, 150), At(grey, 25, 5), 1);

			PFImage sepia = ImageOperations.Sepia(Photo("grey.png", 10, 10, g => g.Clear(Color.FromArgb(128, 128, 128))));
			Near(Color.FromArgb(173, 154, 120), At(sepia, 5, 5), 1);
		}

		/// <summary>
		/// Jobs: soft focus and sharpen at a black and white edge: soft focus eases the step,
		/// sharpen steepens it; both change the image they are given.
		/// </summary>
		[Fact]
		public void SoftFocusEasesAndSharpenSteepensAnEdge()
		{
			Action<Graphics> edge = g =>
			{
				g.Clear(Color.FromArgb(60, 60, 60));
				g.FillRectangle(new SolidBrush(Color.FromArgb(200, 200, 200)), 20, 0, 20, 20);
			};
			PFImage soft = Photo("soft.png", 40, 20, edge);
			Assert.Same(soft, ImageOperations.SoftFocus(soft));
			Assert.InRange(At(soft, 19, 10).R, 61, 199);
			Assert.InRange(At(soft, 20, 10).R, 61, 199);

			PFImage sharp = ImageOperations.Sharpen(Photo("sharp.png", 40, 20, edge));
			Assert.True(At(sharp, 19, 10).R < 60, "dark side " + At(sharp, 19, 10));
			Assert.True(At(sharp, 20, 10).R > 200, "light side " + At(sharp, 20, 10));
			Assert.Equal(60, At(sharp, 5, 10).R);
		}

		/// <summary>
		/// Job: remove dust and scratches. A speck of dust goes; a patch larger than the 3x3
		/// neighbourhood is the photo's own and stays.
		/// </summary>
		[Fact]
		public void RemoveNoiseTakesOutSpecksButKeepsDetail()
		{
			PFImage image = Photo("dust.png", 30, 30, g =>
			{
				g.Clear(Color.FromArgb(100, 120, 140));
				g.FillRectangle(Brushes.White, 5, 5, 1, 1);
				g.FillRectangle(Brushes.White, 15, 15, 6, 6);
			});

			ImageOperations.RemoveNoise(image);

			Assert.Equal(Color.FromArgb(100, 120, 140), At(image, 5, 5));
			Assert.Equal(Color.FromArgb(255, 255, 255), At(image, 17, 17));
		}

		/// <summary>
		/// Jobs: auto light and auto fix brighten a dull dark photo.
		/// </summary>
		[Fact]
		public void AutoLightAndAutoFixBrightenADarkPhoto()
		{
			Action<Graphics> dull = g =>
			{
				g.Clear(Color.FromArgb(30, 30, 30));
				g.FillRectangle(new SolidBrush(Color.FromArgb(90, 90, 90)), 0, 0, 30, 40);
			};
			PFImage light = ImageOperations.AutoContrast(Photo("dull.png", 60, 40, dull));
			Assert.Equal(Color.FromArgb(255, 255, 255), At(light, 10, 10));
			Assert.Equal(Color.FromArgb(0, 0, 0), At(light, 50, 10));

			PFImage image = Photo("dark.jpg", 60, 40, dull);
			int before = At(image, 10, 10).G;
			Assert.Same(image, ImageOperations.AutoFix(image));
			Assert.True(At(image, 10, 10).G > before, before + " -> " + At(image, 10, 10).G);
		}

		/// <summary>
		/// Job: automatic red eye removal: the red pupils are found and lose their red, the
		/// skin keeps its colour.
		/// </summary>
		[Fact]
		public void AutoRedEyeFindsAndFixesRedPupils()
		{
			PFImage image = Photo("eyes.jpg", 240, 180, g =>
			{
				g.Clear(Color.FromArgb(224, 172, 140));
				g.FillEllipse(new SolidBrush(Color.FromArgb(70, 50, 40)), 52, 42, 26, 26);
				g.FillEllipse(new SolidBrush(Color.FromArgb(210, 30, 35)), 58, 48, 14, 14);
			});
			PFRedEye redEye = new PFRedEye(image.BytesPerPixel);
			Color skin = At(image, 20, 20);

			Rectangle found = ImageOperations.AutoRedEyeDetect(image, redEye);
			ImageOperations.AutoRedEye(image, redEye);

			Assert.True(found.Contains(new Rectangle(58, 48, 14, 14)), "found " + found);
			Color pupil = At(image, 65, 55);
			Assert.True(pupil.R < 2 * Math.Max(pupil.G, pupil.B), "pupil " + pupil);
			Assert.Equal(skin, At(image, 20, 20));
		}

		/// <summary>
		/// Job: add text, clip art or a picture: the graphic is blended over its area at the
		/// given opacity, its own transparent parts and the rest of the photo are left.
		/// </summary>
		[Fact]
		public void AddGraphicBlendsTheGraphicIntoItsArea()
		{
			PFImage image = Photo("black.png", 40, 40, g => g.Clear(Color.Black));
			using (Bitmap graphic = new Bitmap(10, 10, PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(graphic))
				{
					g.Clear(Color.Transparent);
					g.FillRectangle(Brushes.White, 0, 0, 10, 5);
				}
				ImageOperations.AddGraphic(image, graphic, 0.5f, new Rectangle(10, 10, 20, 20));
			}

			Near(Color.FromArgb(128, 128, 128), At(image, 15, 12), 2);
			Assert.Equal(Color.FromArgb(0, 0, 0), At(image, 15, 25));
			Assert.Equal(Color.FromArgb(0, 0, 0), At(image, 5, 5));
		}

		/// <summary>
		/// Job: convert a file's type: the photo is written beside it with the new extension and
		/// the original is removed; a type that cannot be written is refused.
		/// </summary>
		[Fact]
		public void ConvertWritesTheNewTypeAndRemovesTheOriginal()
		{
			string path = SaveFile("photo.png", 20, 10, g => g.Clear(Color.Green));

			string converted = ImageOperations.Convert(path, ImageFileFormat.Jpg, true);

			Assert.Equal(Path.Combine(dir, "photo.jpg"), converted);
			Assert.False(File.Exists(path));
			using (Image file = Image.FromFile(converted))
			{
				Assert.Equal(ImageFormat.Jpeg.Guid, file.RawFormat.Guid);
				Assert.Equal(new Size(20, 10), file.Size);
			}
			Assert.Throws<ArgumentException>(() => ImageOperations.Convert(converted, ImageFileFormat.AdobePhotoShopPsd, true));
		}

		/// <summary>
		/// Job: the lossless turn of a JPEG file in the thumbnails: the file is turned in place; a
		/// file that cannot be turned is reported.
		/// </summary>
		[Fact]
		public void LosslessTransformTurnsTheFileInPlace()
		{
			string path = SaveFile("turn.jpg", 40, 20, g =>
			{
				g.Clear(Color.Blue);
				g.FillRectangle(Brushes.Red, 0, 0, 20, 20);
			});

			ImageOperations.LosslessTransform(path, LosslessTransform.RotateRight);

			PFImage turned = new PFImage(path);
			Assert.Equal(20, turned.Width);
			Assert.Equal(40, turned.Height);
			Near(Color.Red, At(turned, 10, 5), 40);
			Near(Color.Blue, At(turned, 10, 35), 40);
			Assert.Throws<ApplicationException>(() => ImageOperations.LosslessTransform(Path.Combine(dir, "missing.jpg"), LosslessTransform.Flip));
		}
	}
}
