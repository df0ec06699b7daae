/*
 * Checks that ImageCache writes a thumbnail file once, draws later requests from that file, and
 * deletes the file when the photo is marked dirty. The cache is closed in finally, so a failed
 * assertion still leaves it uninitialized for the next test.
 */
using System;
using System.Drawing;
using System.IO;
using Normero.PhotoFinale.Base;
using Xunit;

namespace PhotoFinale.Tests.Base
{
	[Collection("PhotoArchive")]
	public class ImageCacheTests
	{
		[Fact]
		public void MakesAThumbnailOnceAndKeepsItInTheCache()
		{
			TestPhotos.NewArchive();
			string cache = TestPhotos.NewDirectory("cache");
			string folderPath = TestPhotos.NewDirectory("thumbs");
			TestPhotos.Jpeg(folderPath, "wide.jpg", 400, 300, Color.Orange);
			PhotoFolder folder = new PhotoFolder(folderPath);
			ImageCache.Initialize(cache);
			try
			{
				using (Bitmap thumbnail = ImageCache.GetThumbnail(folder[0]))
				{
					// A 400×300 photo scales by 0.64 to 256×192, which keeps its 4:3 shape.
					Assert.Equal(new Size(256, 192), thumbnail.Size);
					Color middle = thumbnail.GetPixel(128, 96);
					// JPEG changes colours slightly, so the middle pixel is only checked against
					// rough orange bounds.
					Assert.True(middle.R > 200 && middle.G > 100 && middle.B < 60, middle.ToString());
				}
				Assert.Single(Directory.GetFiles(cache, "*.jpg"));

				using (Bitmap buffer = new Bitmap(200, 200))
				using (Graphics g = Graphics.FromImage(buffer))
				{
					Size drawn;
					bool extra, cached;
					// Flush comes before drawing, so cached being true means the thumbnail came
					// from the file written earlier.
					ImageCache.Flush();
					ImageCache.DrawThumbnail(folder[0], new Size(100, 100), buffer, g, new Point(10, 10), out drawn, out extra, out cached);
					Assert.True(cached);
					// Fitting 400×300 into a 100×100 box limits the width: 300 × 100 / 400 = 75
					// gives 100×75.
					Assert.Equal(new Size(100, 75), drawn);
				}

				ImageCache.MarkAsDirty(folder[0]);
				// Marking the photo dirty deletes its file from the cache directory.
				Assert.Empty(Directory.GetFiles(cache, "*.jpg"));
			}
			finally
			{
				ImageCache.UnInitialize();
			}
		}
	}
}
