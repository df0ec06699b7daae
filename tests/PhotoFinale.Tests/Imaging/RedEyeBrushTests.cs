using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale.Imaging;
using QuareTor;
using Xunit;

namespace PhotoFinale.Tests.Imaging
{
	/// <summary>
	/// The red eye brush on a photo with a red pupil: strokes, partial undo and undo through the
	/// command stack.
	/// </summary>
	[Collection("PhotoArchive")]
	public unsafe class RedEyeBrushTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "pf-brush-" + Guid.NewGuid().ToString("N"));
		private readonly MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
		private static readonly Color Skin = Color.FromArgb(224, 172, 140);
		private static readonly Color Pupil = Color.FromArgb(210, 30, 35);

		/// <summary>
		/// The command a stroke is recorded as; the brush does the painting itself.
		/// </summary>
		private class StrokeCommand : GridCommand
		{
			public override void Action()
			{
			}

			public override AppCommand CreateInstance()
			{
				return new StrokeCommand();
			}
		}

		public RedEyeBrushTests()
		{
			Directory.CreateDirectory(dir);
			CommandStack.Clear();
		}

		public void Dispose()
		{
			CommandStack.Clear();
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// 60x60 of skin with a red pupil of radius 5 about (30, 30).
		/// </summary>
		private PFImage Eye()
		{
			string path = Path.Combine(dir, "eye.png");
			using (Bitmap bitmap = new Bitmap(60, 60, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				using (SolidBrush pupil = new SolidBrush(Pupil))
				{
					g.Clear(Skin);
					g.FillEllipse(pupil, 25, 25, 10, 10);
				}
				bitmap.Save(path, ImageFormat.Png);
			}
			return new PFImage(path);
		}

		private static Color At(PFImage image, int x, int y)
		{
			PixelData* p = image.PixelAt(x, y);
			return Color.FromArgb(p->Red, p->Green, p->Blue);
		}

		private void Stroke(RedEyeBrush brush, Point point, Keys keys)
		{
			brush.StartStroke(point, click, keys);
			brush.Draw(point, click, keys);
			brush.EndStroke(point, click, keys);
		}

		/// <summary>
		/// Job: red eye brush. A stroke over the pupil takes its red out and leaves the skin
		/// around it; Undo through the command stack brings the pupil back.
		/// </summary>
		[Fact]
		public void StrokeTakesTheRedOutAndUndoBringsItBack()
		{
			PFImage image = Eye();
			RedEyeBrush brush = new RedEyeBrush(10, 4, new PFImage(image), image, new StrokeCommand());

			Stroke(brush, new Point(30, 30), Keys.None);

			Color pupil = At(image, 30, 30);
			Assert.True(pupil.R <= Math.Max(pupil.G, pupil.B) + 5, "pupil " + pupil);
			Assert.Equal(Skin, At(image, 24, 30));
			Assert.Equal(1, CommandStack.UndoLevelsAvailable);

			AppCommandResult result = CommandStack.Undo(new AppCommandArgs(image));

			Assert.Same(image, result.PFImage);
			Assert.Equal(Pupil, At(image, 30, 30));
			brush.Dispose();
		}

		/// <summary>
		/// Holding Control brushes the untouched pixels back: a partial undo of earlier strokes.
		/// </summary>
		[Fact]
		public void ControlBrushesTheOriginalBack()
		{
			PFImage image = Eye();
			RedEyeBrush brush = new RedEyeBrush(10, 4, new PFImage(image), image, new StrokeCommand());
			Stroke(brush, new Point(30, 30), Keys.None);

			Stroke(brush, new Point(30, 30), Keys.Control);

			Assert.Equal(Pupil, At(image, 30, 30));
			Assert.Equal(2, CommandStack.UndoLevelsAvailable);
			brush.Dispose();
		}
	}
}
