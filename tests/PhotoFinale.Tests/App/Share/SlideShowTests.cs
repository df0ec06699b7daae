using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Slideshow;
using PhotoFinale.Tests.Order;
using Xunit;
using static PhotoFinale.Tests.Base.TestPhotos;
using static PhotoFinale.Tests.Share.ShareTestSupport;

namespace PhotoFinale.Tests.Share
{
	/// <summary>
	/// View > Slide Show as the program starts it (SlideShow.Start): the choice of slide show, its
	/// options dialog, and the player they reach.
	/// </summary>
	public class SlideShowTests : IDisposable
	{
		private readonly string dir = NewDirectory("slideshow");

		public SlideShowTests()
		{
			OrderUser.StartProgramData(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Job: the user chooses the 3D slide show (and to be asked no more), then one second a
		/// photo, the "Push Right" transition, no Ken Burns effect and the controls shown. The player
		/// gets these options, shows the JPEG photos in order a second apart (the other file is
		/// left out), and the options are kept for next time.
		/// </summary>
		[Fact]
		public void TheOptionsChosenReachThePlayer()
		{
			PhotoCollection photos = new PhotoCollection();
			photos.Add(new PhotoInfo(Jpeg(dir, "one.jpg", 80, 60, Color.Red)));
			string png = Path.Combine(dir, "chart.png");
			using (Bitmap bitmap = new Bitmap(80, 60))
			{
				bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			}
			photos.Add(new PhotoInfo(png));
			photos.Add(new PhotoInfo(Jpeg(dir, "two.jpg", 80, 60, Color.Blue)));

			SlideShowData played = null;
			List<string> captions = new List<string>();
			List<DateTime> times = new List<DateTime>();
			using (Form owner = new Form())
			using (new Answers(window =>
			{
				if (window is SlideShowChoose)
				{
					OrderUser.Field<RadioButton>(window, "directX").Checked = true;
					OrderUser.Field<CheckBox>(window, "remember").Checked = true;
					Click(window, "ok");
				}
				else if (window is SlideShowOptions)
				{
					OrderUser.Field<NumericUpDown>(window, "delaySeconds").Value = 1;
					DataComboBox transitions = OrderUser.Field<DataComboBox>(window, "transitionList");
					transitions.SelectedIndex = transitions.FindStringExact("Push Right");
					OrderUser.Field<CheckBox>(window, "kenBurns").Checked = false;
					OrderUser.Field<CheckBox>(window, "showControls").Checked = true;
					Click(window, "Start");
				}
				else if (window is SlideShowForm)
				{
					SlideShowForm show = (SlideShowForm)window;
					played = OrderUser.Field<SlideShowLoader>(show, "m_loader").SlideShowData;
					// the player captions each slide as it shows it; the options always loop the
					// show, so the user ends it once both photos were seen
					Timer watch = new Timer();
					watch.Interval = 20;
					watch.Tick += delegate
					{
						if (captions.Count == 0 || captions[captions.Count - 1] != show.Text)
						{
							captions.Add(show.Text);
							times.Add(DateTime.Now);
						}
						if (show.Text.Contains("(2 of 2)"))
						{
							watch.Stop();
							show.Close();
						}
					};
					watch.Start();
				}
			}))
			{
				owner.Show();
				SlideShow.Start(owner, photos);
			}

			Assert.NotNull(played);
			Assert.Equal(1000, played.Delay);
			Assert.Equal(TransitionType.PushRight, played.Transition);
			Assert.False(played.KenBurnsEffect);
			Assert.False(played.FullScreen);
			Assert.Equal(2, played.PhotoCollection.Count);

			int first = captions.FindIndex(c => c.Contains("one.jpg (1 of 2)"));
			int second = captions.FindIndex(c => c.Contains("two.jpg (2 of 2)"));
			Assert.True(first >= 0 && second > first, string.Join(" | ", captions));
			Assert.True(times[second] - times[first] >= TimeSpan.FromMilliseconds(1000));

			Assert.True((bool)Config.GetValue("Slideshow Use DirectX"));
			Assert.True((bool)Config.GetValue("Remember Slideshow Option"));
			Assert.Equal(1000, (int)Config.GetValue("Slideshow Delay"));
			Assert.Equal((int)TransitionType.PushRight, (int)Config.GetValue("Slideshow Transition"));
		}
	}
}
