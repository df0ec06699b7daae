using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Xunit;

namespace PhotoFinale.Tests.Imaging
{
	/// <summary>
	/// The viewer's zoom as the main window drives it: fit, zoom in, zoom out and 1:1.
	/// </summary>
	[Collection("PhotoArchive")]
	public class ViewerTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "pf-viewer-" + Guid.NewGuid().ToString("N"));

		public ViewerTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Jobs: zoom to fit, zoom in, zoom out and 1:1 on an 800x600 photo in a 400x300 viewer.
		/// </summary>
		[Fact]
		public void ZoomFitsZoomsInAndOutAndShowsActualSize()
		{
			string path = Path.Combine(dir, "photo.jpg");
			using (Bitmap bitmap = new Bitmap(800, 600, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.SteelBlue);
				}
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			using (Form form = new Form())
			{
				form.ClientSize = new Size(400, 300);
				Viewer viewer = new Viewer();
				viewer.Dock = DockStyle.Fill;
				form.Controls.Add(viewer);
				form.Show();
				Application.DoEvents();

				viewer.LoadImage(new PhotoInfo(path), new PFImage(path));
				Assert.Equal(0.5f, viewer.Zoom, 3);
				Assert.Equal(new SizeF(400, 300), viewer.ViewerDisplayArea.Size);

				viewer.ZoomMode = ViewerZoomMode.SingleImage;
				viewer.Zoom = viewer.Zoom * 1.25F;
				Assert.Equal(0.625f, viewer.Zoom, 3);

				viewer.Zoom = viewer.Zoom * 0.75F;
				Assert.Equal(0.46875f, viewer.Zoom, 3);

				viewer.ZoomMode = ViewerZoomMode.Actual;
				viewer.Zoom = 1;
				Assert.Equal(1f, viewer.Zoom, 3);
				Assert.True(viewer.ViewerDisplayArea.Width < 400 && viewer.ViewerDisplayArea.Height < 300, "1:1 shows part of the photo, beside the scroll bars: " + viewer.ViewerDisplayArea);

				viewer.ZoomMode = ViewerZoomMode.Fit;
				Assert.Equal(0.5f, viewer.Zoom, 3);
				Assert.Equal(new SizeF(400, 300), viewer.ViewerDisplayArea.Size);
			}
		}

		/// <summary>
		/// Job: a movie chosen in the thumbnails is shown in the viewer as its item, as a photo is.
		/// </summary>
		[Fact]
		public void AMovieShownIsTheViewersItem()
		{
			string path = Path.Combine(dir, "clip.avi");
			File.WriteAllBytes(path, new byte[16]);
			using (Form form = new Form())
			{
				Viewer viewer = new Viewer();
				viewer.Dock = DockStyle.Fill;
				form.Controls.Add(viewer);
				form.Show();
				PhotoInfo shown = null;
				viewer.ContentChanged += p => shown = p;

				PhotoInfo movie = new PhotoInfo(path);
				viewer.LoadImage(movie);
				Assert.True(viewer.ContentLoaded);
				Assert.Same(movie, viewer.PhotoInfo);
				Assert.Same(movie, shown);
			}
		}
	}
}
