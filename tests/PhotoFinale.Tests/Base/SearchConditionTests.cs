/*
 * These tests check how SearchCondition matches photos. Each test builds a fresh catalogue and a
 * temporary folder of generated images, then builds conditions from an object, an operator and a
 * content value. Most tests call Match on each photo directly. One test runs a full catalogue
 * query, and for that it puts its own handler in place of the catalogue's static one for the
 * duration of the query.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Xunit;

namespace PhotoFinale.Tests.Base
{
	/// <summary>
	/// xUnit runs the classes in this collection one at a time, because they share the static
	/// PhotoArchive state.
	/// </summary>
	[Collection("PhotoArchive")]
	public class SearchConditionTests
	{
		/// <summary>
		/// The tests index the photos as cake (0), dog (1) and sea (2). Cake gets a title and
		/// rating 5. Dog is the only wide photo (30x10), has rating 3 and is the only one in a
		/// category. Sea keeps no extra data.
		/// </summary>
		private static PhotoFolder Folder()
		{
			TestPhotos.NewArchive();
			string folderPath = TestPhotos.NewDirectory("search");
			TestPhotos.Jpeg(folderPath, "cake.jpg", 10, 10, Color.White);
			TestPhotos.Jpeg(folderPath, "dog.jpg", 30, 10, Color.Brown);
			TestPhotos.Jpeg(folderPath, "sea.jpg", 10, 10, Color.Blue);
			PhotoFolder folder = new PhotoFolder(folderPath);
			// The folder is added to the catalogue so that PhotoArchive.Query can find its photos.
			PhotoArchive.AddFolder(folder);
			folder[0].Title = "Birthday cake";
			folder[0].Rating = 5;
			folder[1].Rating = 3;
			folder[1].AddCategory((int)SpecialCategory.People);
			return folder;
		}

		private static SearchCondition Condition(ConditionObject what, ConditionOperator how, object content)
		{
			SearchCondition condition = new SearchCondition();
			condition.Object = what;
			condition.Operator = how;
			condition.SetContent(content);
			return condition;
		}

		[Fact]
		public void AQueryKeepsThePhotosThatMeetTheConditions()
		{
			PhotoFolder folder = Folder();
			SearchCondition caption = Condition(ConditionObject.Caption, ConditionOperator.Contains, "CAKE");
			SearchCondition rating = Condition(ConditionObject.Rating, ConditionOperator.IsInTheRatingRange, new RatingRange { Start = 2, End = 4 });
			// Cake matches the caption because "Birthday cake" contains "CAKE" in another case.
			// Dog matches because its rating of 3 lies in 2..4. Sea matches neither, so two photos
			// are expected.
			PhotoArchive.QueryItemHandler search = p => caption.Match(p) || rating.Match(p);
			// A main window that another test of the collection started keeps its own handlers,
			// whose answers would join this query's: the query runs with the test's handler alone.
			FieldInfo handlers = typeof(PhotoArchive).GetField("QueryItem", BindingFlags.Static | BindingFlags.NonPublic);
			object others = handlers.GetValue(null);
			handlers.SetValue(null, search);
			try
			{
				// Sorting by file name keeps the expected order stable.
				PhotoArchive.QueryItems.SortField = SortField.FileName;
				PhotoArchive.Query();
			}
			finally
			{
				// The earlier handlers are put back even if Query throws, so later tests see the
				// catalogue unchanged.
				handlers.SetValue(null, others);
			}

			Assert.Equal(new[] { "cake.jpg", "dog.jpg" }, PhotoArchive.QueryItems.Select(p => p.FileName).ToArray());
		}

		[Fact]
		public void NoCategoryMatchesThePhotosInNoCategoryAndAllPhotosMatchesEvery()
		{
			PhotoFolder folder = Folder();
			SearchCondition none = Condition(ConditionObject.CategoryId, ConditionOperator.ContainsAnd, (int)SpecialCategory.NoCategory);
			SearchCondition all = Condition(ConditionObject.CategoryId, ConditionOperator.ContainsAnd, (int)SpecialCategory.AllPhotos);

			// Only dog has a category, so only it fails the NoCategory test.
			Assert.Equal(new[] { true, false, true }, folder.Select(p => none.Match(p)).ToArray());
			Assert.True(folder.All(p => all.Match(p)));
		}

		[Fact]
		public void MatchesFolderWidthAndDateInTheLast()
		{
			PhotoFolder folder = Folder();
			SearchCondition inFolder = Condition(ConditionObject.Directory, ConditionOperator.Equals, new DirectoryInfo(folder.Directory));
			// The content is a long. Only dog's width of 30 exceeds 20.
			SearchCondition wide = Condition(ConditionObject.Width, ConditionOperator.IsHeightGreaterThan, 20L);
			// Sea is moved 40 days back, outside the 30-day window. The other photos still fall
			// inside it, as the assertion expects.
			folder[2].DateTaken = DateTime.Now.AddDays(-40);
			SearchCondition lastMonth = Condition(ConditionObject.Date, ConditionOperator.IsInTheLast, TimeSpan.FromDays(30));

			Assert.True(folder.All(p => inFolder.Match(p)));
			Assert.Equal(new[] { false, true, false }, folder.Select(p => wide.Match(p)).ToArray());
			Assert.Equal(new[] { true, true, false }, folder.Select(p => lastMonth.Match(p)).ToArray());
		}

		/// <summary>
		/// The type list offers "video" beside each readable format: picking bmp finds the bitmaps,
		/// and video finds none of them.
		/// </summary>
		[Fact]
		public void ATypeConditionForBitmapsMatchesTheBitmapsAndNotTheVideos()
		{
			TestPhotos.NewArchive();
			string folderPath = TestPhotos.NewDirectory("search");
			TestPhotos.Jpeg(folderPath, "cake.jpg", 10, 10, Color.White);
			using (Bitmap bitmap = new Bitmap(10, 10))
			{
				bitmap.Save(Path.Combine(folderPath, "logo.bmp"), ImageFormat.Bmp);
			}
			PhotoFolder folder = new PhotoFolder(folderPath);
			// The enum value is cast to int, as the other id contents are.
			SearchCondition bitmaps = Condition(ConditionObject.Type, ConditionOperator.TypeIs, (int)ImageFileFormat.Bmp);
			SearchCondition videos = Condition(ConditionObject.Type, ConditionOperator.TypeIs, (int)ImageFileFormat.Video);

			Assert.Equal(new[] { "logo.bmp" }, folder.Where(p => bitmaps.Match(p)).Select(p => p.FileName).ToArray());
			Assert.False(folder.Any(p => videos.Match(p)));
		}
	}
}
