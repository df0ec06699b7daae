/*
 * Covers the thumbnail browser's display modes, its sort menu, and the save prompt shown when the
 * user moves on from an unsaved edit. Detail levels are compared through the browser's computed
 * thumbnail height, and the table view through its virtual list. Sorting runs over four photos
 * built by Photos so that each sort key differs between them. For each sort menu item, Check reads
 * the shown order twice, ascending then descending, through Keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using PhotoFinale.Tests.Base;
using PhotoFinale.Tests.Order;
using Xunit;

namespace PhotoFinale.Tests.Organise
{
	[Collection("PhotoArchive")]
	public class ThumbnailTests
	{
		[Fact]
		public void ShowsThePhotosWithoutDetailWithSomeWithMoreAndAsATable()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				ThumbBrowser browser = mainForm._thumbBrowser;
				OrganiseApp.AddFolder("views", 3);
				Assert.Equal(3, browser.Photos.Count);

				// Each detail level leaves more room under the thumbnails for the text.
				int[] heights = new int[3];
				string[] menuItems = { "menuItem_PhotoOnly", "menuItem_SomeDetail", "menuItem_MoreDetail" };
				for (int i = 0; i < menuItems.Length; i++)
				{
					OrganiseApp.Click(mainForm, menuItems[i]);
					// The three menu items are in the same order as the DisplayDetail values 0, 1
					// and 2, so the index can be cast to the expected level.
					Assert.Equal((DisplayDetail)i, browser.DisplayDetail);
					// Recomputing the layout refreshes _totalThumbHeight, which is read next for
					// the level just chosen.
					OrganiseApp.Call(browser, "CalculateDisplayMetricsPrimaryThread");
					heights[i] = OrderUser.Field<int>(browser, "_totalThumbHeight");
				}
				Assert.True(heights[0] < heights[1] && heights[1] < heights[2]);

				OrganiseApp.Click(mainForm, "menuItem_TableView");
				Assert.Equal(DisplayDetail.TableView, browser.DisplayDetail);
				ListView table = OrderUser.Field<ListView>(browser, "_listViewControl");
				// In table view the browser's own scroll bar is hidden and the list view is used
				// instead.
				Assert.False(browser.Scroll.Visible);
				Assert.Equal(3, table.VirtualListSize);
				for (int row = 0; row < 3; row++)
				{
					PhotoInfo photoInfo = browser.Photos[row];
					Assert.Equal(photoInfo.FileName, table.Items[row].SubItems[0].Text);
					// Column 0 holds the file name and column 2 the dimensions text; column 1 is
					// not checked.
					Assert.Equal(photoInfo.DimensionsString, table.Items[row].SubItems[2].Text);
				}

				OrganiseApp.Click(mainForm, "menuItem_SomeDetail");
				// Going back to a thumbnail level hides the table again.
				Assert.False(table.Visible);

				// The level chosen is written at the exit and read at the next start.
				OrganiseApp.Click(mainForm, "menuItem_MoreDetail");
				Config.SaveSettings();
				// Re-reading the settings from the application data directory stands for a
				// restart, so the value compared is the saved one.
				Config.Initialize(Normero.PhotoFinale.App.Data.ApplicationDataDirectory);
				Assert.Equal(DisplayDetail.MoreDetail, Config.GetValue("Thumbnail View"));
			});
		}

		[Fact]
		public void SortsByEachKeyAscendingAndDescending()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = Photos();

				Check(mainForm, "menuItem_SortFilename", delegate(PhotoInfo p) { return p.FileName; });
				Check(mainForm, "menuItem_SortFileSize", delegate(PhotoInfo p) { return p.FileInfo.Length; });
				Check(mainForm, "menuItem_SortDateTaken", delegate(PhotoInfo p) { return p.DateTaken; });
				Check(mainForm, "menuItem_SortDateChanged", delegate(PhotoInfo p) { return p.FileInfo.LastWriteTime; });
				Check(mainForm, "menuItem_SortCaption", delegate(PhotoInfo p) { return p.Name; });
				Check(mainForm, "menuItem_SortFileFormat", delegate(PhotoInfo p) { return p.Format; });
				Check(mainForm, "menuItem_SortMegapixels", delegate(PhotoInfo p) { return p.MegaPixels; });
				// Photos with no camera model give "" instead of null, so CompareTo always has an
				// object to call on.
				Check(mainForm, "menuItem_SortCameraModel", delegate(PhotoInfo p) { return p.Model ?? ""; });
				// Ascending puts the most stars first.
				Check(mainForm, "menuItem_SortRating", delegate(PhotoInfo p) { return -p.Rating; });
			});
		}

		[Fact]
		public void MovingOnFromAnUnsavedEditAndCancellingKeepsThePhotoSelected()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				ThumbBrowser browser = mainForm._thumbBrowser;
				PhotoFolder folder = OrganiseApp.AddFolder("unsaved", 2);
				PhotoInfo a = OrganiseApp.Photo(folder, "a.jpg");
				browser.SetSingleSelectedPhoto(a);
				OrganiseApp.Click(mainForm, "menuItem_RotateRight");

				// Next asks to save the turned photo; Cancel stays on it
				OrganiseApp.WhenShown<SaveImageConfirm>(form => OrganiseApp.Click(form, "cancel"));
				OrganiseApp.Click(mainForm, "next");
				// The selection is read right after Cancel. Undo afterwards turns the photo back
				// and does not change what was captured.
				PhotoInfo[] selected = browser.SelectedPhotos.ToArray();
				OrganiseApp.Click(mainForm, "editMenu_Undo");
				Assert.Equal(new[] { a }, selected);
			});
		}

		/// <summary>
		/// Four photos whose every sort key differs: the names go a to d, while sizes, dates,
		/// captions, stars, formats and camera models each run in another order.
		/// </summary>
		private static PhotoFolder Photos()
		{
			// a.jpg and c.jpg carry camera and date data, b.jpg is a plain JPEG and d.png a PNG,
			// which gives the file format key two different values.
			string directory = TestPhotos.NewDirectory("sort");
			PhotoFinale.Tests.Base.TestPhotos.JpegWithExif(directory, "a.jpg", "Canon", "Zeta 9", "2004:05:06 07:08:09");
			OrganiseApp.Jpeg(directory, "b.jpg", 200, 150, System.Drawing.Color.Olive);
			PhotoFinale.Tests.Base.TestPhotos.JpegWithExif(directory, "c.jpg", "Nikon", "Alpha 1", "2001:02:03 04:05:06");
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(30, 30))
			{
				bitmap.Save(Path.Combine(directory, "d.png"), System.Drawing.Imaging.ImageFormat.Png);
			}
			// The write times run d, a, c, b, which is not the name order, so sorting by date
			// changed has to move photos around.
			File.SetLastWriteTime(Path.Combine(directory, "a.jpg"), new DateTime(2010, 1, 1));
			File.SetLastWriteTime(Path.Combine(directory, "b.jpg"), new DateTime(2012, 1, 1));
			File.SetLastWriteTime(Path.Combine(directory, "c.jpg"), new DateTime(2011, 1, 1));
			File.SetLastWriteTime(Path.Combine(directory, "d.png"), new DateTime(2009, 1, 1));

			PhotoFolder folder = new PhotoFolder(directory);
			PhotoArchive.AddFolder(folder);
			OrganiseApp.Photo(folder, "a.jpg").Title = "Mountains";
			OrganiseApp.Photo(folder, "b.jpg").Title = "Beach";
			OrganiseApp.Photo(folder, "c.jpg").Title = "Zoo";
			OrganiseApp.Photo(folder, "a.jpg").Rating = 2;
			OrganiseApp.Photo(folder, "b.jpg").Rating = 5;
			OrganiseApp.Photo(folder, "c.jpg").Rating = 1;
			// b and d have no taken date in their files, so one is set here for the date taken
			// sort.
			OrganiseApp.Photo(folder, "b.jpg").DateTaken = new DateTime(2002, 1, 1);
			OrganiseApp.Photo(folder, "d.png").DateTaken = new DateTime(2003, 1, 1);
			// Querying here fills the thumbnails with exactly these four photos before any sort is
			// clicked.
			PhotoArchive.Query();
			Assert.Equal(4, PhotoArchive.QueryItems.Count);
			return folder;
		}

		private static void Check(MainForm mainForm, string menuItem, Func<PhotoInfo, IComparable> key)
		{
			OrganiseApp.Click(mainForm, menuItem);
			OrganiseApp.Click(mainForm, "menuItem_SortOrder_Ascending");
			List<IComparable> ascending = Keys(mainForm, key);
			OrganiseApp.Click(mainForm, "menuItem_SortOrder_Descending");
			List<IComparable> descending = Keys(mainForm, key);

			for (int i = 1; i < ascending.Count; i++)
			{
				// Neighbouring pairs only need ≤ or ≥, since equal keys such as two unset ratings
				// are allowed.
				Assert.True(ascending[i - 1].CompareTo(ascending[i]) <= 0, menuItem + " ascending: " + string.Join(", ", ascending));
				Assert.True(descending[i - 1].CompareTo(descending[i]) >= 0, menuItem + " descending: " + string.Join(", ", descending));
			}
			// The first and last ascending keys must differ, so a key that never varies cannot
			// pass just by being sorted.
			Assert.True(ascending[0].CompareTo(ascending[ascending.Count - 1]) < 0, menuItem + " has no two keys apart");
		}

		/// <summary>
		/// The keys of the photos in the order the thumbnails show them.
		/// </summary>
		private static List<IComparable> Keys(MainForm mainForm, Func<PhotoInfo, IComparable> key)
		{
			List<IComparable> keys = new List<IComparable>();
			foreach (PhotoInfo photoInfo in mainForm._thumbBrowser.Photos)
			{
				keys.Add(key(photoInfo));
			}
			return keys;
		}
	}
}
