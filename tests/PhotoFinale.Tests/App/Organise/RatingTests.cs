/*
 * Checks the star panel of the main window, which writes the rating clicked to every selected
 * thumbnail and to none when nothing is selected. ClickStar fetches a star by its field name and
 * calls its OnClick directly, so no mouse input is needed.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using PhotoFinale.Tests.Order;
using Xunit;

namespace PhotoFinale.Tests.Organise
{
	[Collection("PhotoArchive")]
	public class RatingTests
	{
		[Fact]
		public void TheStarsClickedRateTheSelectedPhotos()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				ThumbBrowser browser = mainForm._thumbBrowser;
				RatingPanel stars = OrderUser.Field<RatingPanel>(mainForm, "ratingControl");
				PhotoFolder folder = OrganiseApp.AddFolder("rating", 3);
				PhotoInfo a = OrganiseApp.Photo(folder, "a.jpg");
				PhotoInfo b = OrganiseApp.Photo(folder, "b.jpg");
				PhotoInfo c = OrganiseApp.Photo(folder, "c.jpg");

				browser.SelectNone();
				// Only a and c are selected, so b is the control that must keep rating 0.
				OrganiseApp.Call(browser, "AddPhotoToSelection", a);
				OrganiseApp.Call(browser, "AddPhotoToSelection", c);
				ClickStar(stars, 4);
				Assert.Equal(4, stars.Rating);
				Assert.Equal(4, a.Rating);
				Assert.Equal(0, b.Rating);
				Assert.Equal(4, c.Rating);

				// the first star clicked twice takes the stars away
				ClickStar(stars, 1);
				Assert.Equal(1, a.Rating);
				ClickStar(stars, 1);
				Assert.Equal(0, a.Rating);
				Assert.Equal(0, c.Rating);
			});
		}

		[Fact]
		public void StarsClickedWithNoPhotoSelectedRateNothing()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				RatingPanel stars = OrderUser.Field<RatingPanel>(mainForm, "ratingControl");
				PhotoFolder folder = OrganiseApp.AddFolder("unrated", 2);
				// With the selection emptied first, clicking five stars must leave all the
				// folder's photos unrated.
				mainForm._thumbBrowser.SelectNone();

				ClickStar(stars, 5);
				foreach (PhotoInfo photoInfo in folder)
				{
					Assert.Equal(0, photoInfo.Rating);
				}
			});
		}

		private static void ClickStar(RatingPanel stars, int star)
		{
			// The stars are fields named "star1" to "star5", so star must be 1 to 5.
			PictureBox picture = OrderUser.Field<PictureBox>(stars, "star" + star);
			OrganiseApp.Call(picture, "OnClick", EventArgs.Empty);
		}
	}
}
