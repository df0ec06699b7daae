/*
 * Tests PhotoArchive on its own, with no window: adding folders, queries, edits kept through a
 * restart, stacks, calendar counts and notes, and moving a photo. Each test starts a new archive
 * with TestPhotos and builds its photo files before handing the folder to the archive.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Normero.PhotoFinale.Base;
using Xunit;

namespace PhotoFinale.Tests.Base
{
	[Collection("PhotoArchive")]
	public class PhotoArchiveTests
	{
		/// <summary>
		/// A query filter that accepts every photo.
		/// </summary>
		private static bool All(PhotoInfo photoInfo)
		{
			return true;
		}

		[Fact]
		public void AddsAFolderOfPhotosAndListsThemInAQuery()
		{
			TestPhotos.NewArchive();
			string folderPath = TestPhotos.NewDirectory("beach");
			TestPhotos.Jpeg(folderPath, "b.jpg", 40, 30, Color.Red);
			TestPhotos.Jpeg(folderPath, "a.jpg", 30, 40, Color.Green);
			// A non-image file in the folder must not become a photo; PhotoCount of 2 checks this.
			File.WriteAllText(Path.Combine(folderPath, "notes.txt"), "not a photo");

			PhotoFolder folder = new PhotoFolder(folderPath);
			PhotoArchive.AddFolder(folder);

			PhotoArchive.QueryItemHandler all = All;
			PhotoArchive.QueryItem += all;
			try
			{
				PhotoArchive.QueryItems.SortField = SortField.FileName;
				PhotoArchive.Query();
			}
			finally
			{
				// The handler is removed in finally, so later queries in the shared archive are
				// not filtered through it.
				PhotoArchive.QueryItem -= all;
			}

			// a.jpg was written after b.jpg, so this order comes from sorting by file name, not
			// from when the files were created.
			Assert.Equal(new[] { "a.jpg", "b.jpg" }, PhotoArchive.QueryItems.Select(p => p.FileName).ToArray());
			Assert.Equal(2, PhotoArchive.PhotoCount);
			Assert.Same(folder, PhotoArchive.FindFolder(folderPath));
			Assert.Equal(30, PhotoArchive.QueryItems[0].Width);
			// a.jpg was made 30 wide and 40 high, so both sides are read the right way round.
			Assert.Equal(40, PhotoArchive.QueryItems[0].Height);
		}

		[Fact]
		public void KeepsRatingCaptionDateTakenAndDescriptionAcrossARestart()
		{
			string archive = TestPhotos.NewArchive();
			string folderPath = TestPhotos.NewDirectory("party");
			string photo = TestPhotos.Jpeg(folderPath, "cake.jpg", 20, 20, Color.White);
			PhotoArchive.AddFolder(new PhotoFolder(folderPath));

			// As the Set Caption and Set Date Taken commands do: through a PhotoInfo of their own.
			PhotoInfo edit = new PhotoInfo(photo);
			edit.Title = "Birthday cake";
			edit.Description = "Candles and all";
			edit.Rating = 4;
			edit.DateTaken = new DateTime(2004, 3, 5, 18, 30, 0);

			PhotoArchive.UnInitialize();
			PhotoArchive.Initialize(archive);

			PhotoInfo reread = PhotoArchive.FindFolder(folderPath)[0];
			Assert.Equal("Birthday cake", reread.Title);
			// With a title set, Name returns that title.
			Assert.Equal("Birthday cake", reread.Name);
			Assert.Equal("Candles and all", reread.Description);
			Assert.Equal(4, reread.Rating);
			Assert.Equal(new DateTime(2004, 3, 5, 18, 30, 0), reread.DateTaken);
		}

		[Fact]
		public void StacksPhotosWithTheFirstOnTop()
		{
			TestPhotos.NewArchive();
			string folderPath = TestPhotos.NewDirectory("stack");
			foreach (string name in new[] { "1.jpg", "2.jpg", "3.jpg" })
				TestPhotos.Jpeg(folderPath, name, 10, 10, Color.Blue);
			PhotoFolder folder = new PhotoFolder(folderPath);
			PhotoArchive.AddFolder(folder);
			PhotoInfo one = folder[0], two = folder[1], three = folder[2];

			int stackId = PhotoArchive.CreateStack(new PhotoCollection(folder));
			Assert.Same(one, PhotoArchive.GetTopOfStack(stackId));
			// CreateStack puts the first photo on top and numbers the levels 1 to 3 in collection
			// order.
			Assert.Equal(new[] { 1, 2, 3 }, new[] { one.StackLevel, two.StackLevel, three.StackLevel });
			// A stack shows as one item, so the folder displays 1 of its 3 photos.
			Assert.Equal(1, folder.DisplayCount);

			PhotoArchive.MoveToTopOfStack(stackId, three);
			// Moving a photo to the top puts it first and keeps the others in their earlier order.
			Assert.Equal(new[] { three, one, two }, PhotoArchive.GetStackPhotos(stackId).ToArray());

			PhotoCollection removed = new PhotoCollection();
			removed.Add(one);
			PhotoArchive.RemovePhotosFromStack(stackId, removed);
			Assert.Equal(0, one.StackId);
			Assert.Equal(new[] { three, two }, PhotoArchive.GetStackPhotos(stackId).ToArray());

			PhotoArchive.RemoveStack(stackId);
			Assert.Equal(0, PhotoArchive.GetStackPhotos(stackId).Count);
			// After RemoveStack the id finds nothing, and all three photos count for display
			// again.
			Assert.Equal(3, folder.DisplayCount);
		}

		[Fact]
		public void ALastPhotoLeftInAStackIsUnstacked()
		{
			TestPhotos.NewArchive();
			string folderPath = TestPhotos.NewDirectory("pair");
			TestPhotos.Jpeg(folderPath, "1.jpg", 10, 10, Color.Blue);
			TestPhotos.Jpeg(folderPath, "2.jpg", 10, 10, Color.Blue);
			PhotoFolder folder = new PhotoFolder(folderPath);
			PhotoArchive.AddFolder(folder);

			int stackId = PhotoArchive.CreateStack(new PhotoCollection(folder));
			PhotoCollection removed = new PhotoCollection();
			removed.Add(folder[1]);
			PhotoArchive.RemovePhotosFromStack(stackId, removed);

			// With one of the two photos removed, the other is unstacked as well: both its StackId
			// and its StackLevel go back to 0.
			Assert.Equal(0, folder[0].StackId);
			Assert.Equal(0, folder[0].StackLevel);
		}

		[Fact]
		public void CountsPhotosByDayAndMonthForTheCalendar()
		{
			TestPhotos.NewArchive();
			string folderPath = TestPhotos.NewDirectory("trip");
			PhotoFolder folder = new PhotoFolder(folderPath);
			for (int i = 0; i < 3; i++)
				TestPhotos.Jpeg(folderPath, i + ".jpg", 10, 10, Color.Gray);
			// The files were written after the folder was built, so Sync has it pick them up
			// before it is added.
			folder.Sync();
			PhotoArchive.AddFolder(folder);
			folder[0].DateTaken = new DateTime(2006, 7, 1, 9, 0, 0);
			folder[1].DateTaken = new DateTime(2006, 7, 1, 17, 0, 0);
			folder[2].DateTaken = new DateTime(2006, 8, 20);
			// The dates changed after the folder was added, so the cached date range is cleared
			// before it is read.
			PhotoArchive.InvalidateDateRange();

			// Two photos taken at different hours on 1 July count for the same day.
			Assert.Equal(2, PhotoArchive.DayHasPhotos(2006, 7, 1));
			Assert.Equal(0, PhotoArchive.DayHasPhotos(2006, 7, 2));
			Assert.Equal(2, PhotoArchive.MonthHasPhotos(2006, 7));
			Assert.Equal(1, PhotoArchive.MonthHasPhotos(2006, 8));
			Assert.Equal(new DateTime(2006, 7, 1), PhotoArchive.DateRange.Start);
			Assert.Equal(new DateTime(2006, 8, 20), PhotoArchive.DateRange.End);

			PhotoArchive.SetDailyNote(new DateTime(2006, 7, 1), "Arrived");
			Assert.Equal("Arrived", PhotoArchive.GetDailyNote(2006, 7, 1));
			// A day without a note gives "", whereas a day that is no holiday gives null.
			Assert.Equal("", PhotoArchive.GetDailyNote(2006, 7, 2));
			Assert.Equal("Independence Day", PhotoArchive.DayIsHoliday(2006, 7, 4));
			Assert.Equal("Thanksgiving Day", PhotoArchive.DayIsHoliday(2006, 11, 23));
			Assert.Null(PhotoArchive.DayIsHoliday(2006, 7, 5));
		}

		[Fact]
		public void MovesAPhotoToAnotherFolderWithWhatIsKnownOfIt()
		{
			TestPhotos.NewArchive();
			string fromPath = TestPhotos.NewDirectory("from");
			string toPath = TestPhotos.NewDirectory("to");
			TestPhotos.Jpeg(fromPath, "dog.jpg", 10, 10, Color.Brown);
			PhotoFolder from = new PhotoFolder(fromPath);
			PhotoFolder to = new PhotoFolder(toPath);
			PhotoArchive.AddFolder(from);
			PhotoArchive.AddFolder(to);
			from[0].Rating = 5;

			// MovePhoto moves the file on disk and the catalogue entry together.
			PhotoArchive.MovePhoto(from[0], to);

			Assert.False(File.Exists(Path.Combine(fromPath, "dog.jpg")));
			Assert.Equal(0, from.Count);
			Assert.Equal(1, to.Count);
			// The rating set before the move is kept by the photo in its new folder.
			Assert.Equal(5, to[0].Rating);
			Assert.Equal(Path.Combine(toPath, "dog.jpg"), to[0].FileInfo.FullName);
		}
	}
}
