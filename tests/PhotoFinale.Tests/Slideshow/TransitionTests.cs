/*
 * Renders each listed transition between a red and a blue JPEG on a Direct3D hardware device bound
 * to a 160x100 form, saving frames 0 through 12 as bitmaps. The device and background colour reach
 * the transitions through BaseDXTransition's static fields, so they are set before
 * TransitionProvider creates a transition. The first and last frames are then sampled at two
 * points.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using Normero.PhotoFinale.Slideshow;
using Normero.PhotoFinale.Slideshow.Transitions;
using Xunit;

namespace PhotoFinale.Tests.Slideshow
{
	[Collection("Slideshow")]
	public class TransitionTests
	{
		/// <summary>
		/// Job: each transition renders its frames from start to end. The first frame shows the
		/// first photo (red) and the last frame the second (blue).
		/// </summary>
		[Theory]
		[InlineData(TransitionType.BoxOut)]
		[InlineData(TransitionType.CoverRightUp)]
		[InlineData(TransitionType.PushRight)]
		[InlineData(TransitionType.FadeSmoothly)]
		[InlineData(TransitionType.Flips)]
		[InlineData(TransitionType.CameraShutter)]
		[InlineData(TransitionType.DissolvingFlyThrough)]
		[InlineData(TransitionType.TurningPage)]
		public void TransitionRendersFramesFromFirstPhotoToSecond(TransitionType type)
		{
			// The type name and a new GUID keep each theory case in its own folder.
			string dir = Path.Combine(Path.GetTempPath(), "pf-transition-" + type + "-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string first = SolidJpeg(dir, "first.jpg", Color.Red);
			string second = SolidJpeg(dir, "second.jpg", Color.Blue);

			using (Form window = new Form())
			{
				window.ClientSize = new Size(160, 100);
				PresentParameters pp = new PresentParameters();
				pp.Windowed = true;
				pp.SwapEffect = SwapEffect.Discard;
				// The device needs a window, hence the form, which is never shown.
				Device device = new Device(0, DeviceType.Hardware, window, CreateFlags.SoftwareVertexProcessing, pp);
				// Culling is off so faces turned away still draw, lighting is off so colours come
				// straight from the photos, and the depth test is on.
				device.RenderState.CullMode = Cull.None;
				device.RenderState.Lighting = false;
				device.RenderState.ZBufferEnable = true;
				BaseDXTransition.DXDevice = device;
				BaseDXTransition.BackColor = Color.Black;

				Rectangle rc = new Rectangle(0, 0, 160, 100);
				IPhotoTransition transition = new TransitionProvider().GetTransition(type);
				Assert.Equal(type, transition.TransitionType);
				Assert.True(transition.InitTransition(rc, first, second, false));

				const int frameCount = 12;
				// The loop includes frameCount, so 13 frames are saved, frame0 to frame12.
				for (int frame = 0; frame <= frameCount; ++frame)
				{
					Assert.True(transition.SaveTransitionFrame(Path.Combine(dir, "frame" + frame + ".bmp"), rc, frame, frameCount));
				}
				((IDisposable)transition).Dispose();
				device.Dispose();
			}

			using (Bitmap start = new Bitmap(Path.Combine(dir, "frame0.bmp")))
			using (Bitmap end = new Bitmap(Path.Combine(dir, "frame12.bmp")))
			{
				// One point lies in the left half and one in the right, both at mid-height. A
				// transition that has changed only one side by the last frame therefore fails.
				foreach (Point pt in new Point[] { new Point(40, 50), new Point(120, 50) })
				{
					Color c0 = start.GetPixel(pt.X, pt.Y), c1 = end.GetPixel(pt.X, pt.Y);
					// The margins allow for JPEG compression: red above 200 with blue under 60 at
					// the start, and the other way round at the end.
					Assert.True(c0.R > 200 && c0.B < 60, type + " frame 0 at " + pt + " is " + c0);
					Assert.True(c1.B > 200 && c1.R < 60, type + " last frame at " + pt + " is " + c1);
				}
			}
			// A failed assertion leaves the folder and its frames in place.
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Writes a 64x48 JPEG filled with one colour and returns its path.
		/// </summary>
		private static string SolidJpeg(string dir, string name, Color color)
		{
			string path = Path.Combine(dir, name);
			using (Bitmap bmp = new Bitmap(64, 48))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(color);
				}
				bmp.Save(path, ImageFormat.Jpeg);
			}
			return path;
		}
	}
}
