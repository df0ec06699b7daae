/*
 * Checks how PhotoInfo reads a JPEG: from its EXIF block when it has one, and from the file itself
 * when it has none. Each test starts a fresh archive and its own folder through TestPhotos. Both
 * sit in the PhotoArchive collection, so they run one at a time with the other tests that share
 * the archive.
 */
using System;
using Normero.PhotoFinale.Base;
using Xunit;

namespace PhotoFinale.Tests.Base
{
	[Collection("PhotoArchive")]
	public class PhotoInfoExifTests
	{
		[Fact]
		public void ReadsAPhotosPropertiesFromItsExif()
		{
			TestPhotos.NewArchive();
			string folderPath = TestPhotos.NewDirectory("exif");
			string path = TestPhotos.JpegWithExif(folderPath, "camera.jpg", "TestCam", "TC-1", "2005:06:07 08:09:10");

			PhotoInfo photoInfo = new PhotoInfo(path);

			Assert.Equal("TestCam", photoInfo.Make);
			Assert.Equal("TC-1", photoInfo.Model);
			Assert.Equal(new DateTime(2005, 6, 7, 8, 9, 10), photoInfo.DateTaken);
			// Exposure, aperture, ISO and pixel size are not passed to JpegWithExif, so these
			// expected values rest on what that helper writes into every such file.
			Assert.Equal("1/125 sec", photoInfo.ExposureTimeString);
			Assert.Equal("f/2.8", photoInfo.FNumberString);
			Assert.Equal(200, photoInfo.ISOSpeed);
			Assert.Equal(64, photoInfo.Width);
			Assert.Equal(48, photoInfo.Height);
		}

		[Fact]
		public void APhotoWithoutExifIsDatedByItsFileAndHasNoDateTakenText()
		{
			TestPhotos.NewArchive();
			string folderPath = TestPhotos.NewDirectory("plain");
			string path = TestPhotos.Jpeg(folderPath, "plain.jpg", 8, 8, System.Drawing.Color.Black);
			// The JPEG has no EXIF date, so this write time is the date the photo is expected to
			// fall back to.
			System.IO.File.SetLastWriteTime(path, new DateTime(2001, 2, 3, 4, 5, 6));

			PhotoInfo photoInfo = new PhotoInfo(path);

			// The date text stays empty while DateTaken still carries the file's time, so code
			// that shows the text cannot tell the two cases apart by DateTaken alone.
			Assert.Equal("", photoInfo.DateTakenString);
			Assert.Equal(new DateTime(2001, 2, 3, 4, 5, 6), photoInfo.DateTaken);
			Assert.Equal("", photoInfo.Make);
		}
	}
}
