using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Slideshow;
using PhotoFinale.Tests.Order;
using Xunit;

namespace PhotoFinale.Tests.Slideshow
{
	[Collection("Slideshow")]
	public class SlideShowTests
	{
		/// <summary>
		/// Job: a slide show over chosen photos runs from the first to the last slide, in their
		/// order and each held for the delay its options set, and ends by itself.
		/// </summary>
		[Fact]
		public void SlideShowPlaysEachPhotoInOrderForItsDelayAndEnds()
		{
			string dir = Path.Combine(Path.GetTempPath(), "pf-slideshow-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string[] names = { "one.jpg", "two.jpg", "three.jpg" };
			Color[] colors = { Color.Red, Color.Green, Color.Blue };

			SlideShowData data = new SlideShowData();
			for (int i = 0; i < names.Length; ++i)
			{
				data.PhotoCollection.Add(new PhotoInfo(SolidJpeg(Path.Combine(dir, names[i]), colors[i])));
			}
			data.Delay = 1000;
			data.Loop = false;
			data.KenBurnsEffect = false;
			data.Transition = TransitionType.PushRight;

			List<string> captions = new List<string>();
			List<DateTime> times = new List<DateTime>();
			bool ended = false;
			using (SlideShowForm form = new SlideShowForm(new SlideShowLoader(data)))
			{
				// a small window keeps the software renderer quick
				form.WindowState = FormWindowState.Normal;
				form.ClientSize = new Size(160, 120);
				form.TextChanged += delegate
				{
					captions.Add(form.Text);
					times.Add(DateTime.Now);
				};
				form.FormClosed += delegate { ended = true; };
				// a show that never ends fails the test instead of hanging it
				Timer guard = new Timer();
				guard.Interval = 60000;
				guard.Tick += delegate { guard.Stop(); form.Close(); };
				guard.Start();
				DateTime start = DateTime.Now;
				form.ShowDialog();
				guard.Stop();
				Assert.True(ended);
				Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(50), "the show did not end by itself");
			}

			List<int> slides = new List<int>();
			for (int i = 0; i < captions.Count; ++i)
			{
				for (int n = 0; n < names.Length; ++n)
				{
					if (captions[i].Contains(names[n]) && captions[i].Contains("(" + (n + 1) + " of 3)"))
					{
						slides.Add(i);
					}
				}
			}
			Assert.Equal(3, slides.Count);
			Assert.Contains(names[0], captions[slides[0]]);
			Assert.Contains(names[1], captions[slides[1]]);
			Assert.Contains(names[2], captions[slides[2]]);
			Assert.True(times[slides[1]] - times[slides[0]] >= TimeSpan.FromMilliseconds(data.Delay));
			Assert.True(times[slides[2]] - times[slides[1]] >= TimeSpan.FromMilliseconds(data.Delay));
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Job: a photo that can no longer be read (its file was overwritten after it was chosen)
		/// does not stop the show, which still ends by itself.
		/// </summary>
		[Fact]
		public void AShowWithAnUnreadablePhotoStillEnds()
		{
			string dir = Path.Combine(Path.GetTempPath(), "pf-slideshow-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			SlideShowData data = new SlideShowData();
			foreach (string name in new[] { "one.jpg", "two.jpg", "three.jpg" })
			{
				data.PhotoCollection.Add(new PhotoInfo(SolidJpeg(Path.Combine(dir, name), Color.Red)));
			}
			File.WriteAllText(Path.Combine(dir, "two.jpg"), "not a picture");
			data.Delay = 1000;
			data.Loop = false;
			data.KenBurnsEffect = false;
			data.Transition = TransitionType.PushRight;

			bool stuck = false;
			using (SlideShowForm form = new SlideShowForm(new SlideShowLoader(data)))
			{
				form.WindowState = FormWindowState.Normal;
				form.ClientSize = new Size(160, 120);
				// a show still playing after 30 s is stuck: its playback thread, which closing the
				// window waits for, is stopped so that the test fails instead of hanging
				Timer guard = new Timer();
				guard.Interval = 30000;
				guard.Tick += delegate
				{
					guard.Stop();
					stuck = true;
					OrderUser.Field<System.Threading.Thread>(form, "m_thPlayback").Abort();
					form.Close();
				};
				guard.Start();
				form.ShowDialog();
				guard.Stop();
			}
			Assert.False(stuck, "the show did not end by itself");
			Directory.Delete(dir, true);
		}

		private static string SolidJpeg(string path, Color color)
		{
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
