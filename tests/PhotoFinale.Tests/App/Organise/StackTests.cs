/*
 * Stacks and unstacks photos from the main window's menus and from a StackView opened on an
 * existing stack. Confirmation boxes are answered ahead of each click with AnswerMessageBox, and
 * the stack view is scripted with WhenShown before its menu item is clicked. Results are checked
 * on the photos' StackId, where 0 means no stack, and on PhotoArchive.GetTopOfStack and
 * GetStackPhotos.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using PhotoFinale.Tests.Order;
using Xunit;

namespace PhotoFinale.Tests.Organise
{
	[Collection("PhotoArchive")]
	public class StackTests
	{
		[Fact]
		public void StacksTheSelectedPhotosShowsTheStackAndUnstacksIt()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				ThumbBrowser browser = mainForm._thumbBrowser;
				PhotoFolder folder = OrganiseApp.AddFolder("stack", 3);
				PhotoInfo a = OrganiseApp.Photo(folder, "a.jpg");
				PhotoInfo b = OrganiseApp.Photo(folder, "b.jpg");
				PhotoInfo c = OrganiseApp.Photo(folder, "c.jpg");

				// stack
				browser.SelectNone();
				OrganiseApp.Call(browser, "AddPhotoToSelection", a);
				OrganiseApp.Call(browser, "AddPhotoToSelection", b);
				OrganiseApp.AnswerMessageBox(DialogResult.OK);
				OrganiseApp.Click(mainForm, "menuItem_StackSelectedPhotos");
				// The stack gets a nonzero id that both photos share, and c stays at 0.
				Assert.NotEqual(0, a.StackId);
				Assert.Equal(a.StackId, b.StackId);
				Assert.Equal(0, c.StackId);
				Assert.Same(a, PhotoArchive.GetTopOfStack(a.StackId));
				// After stacking, the selection shrinks to the top photo a.
				Assert.Equal(new[] { a }, browser.SelectedPhotos.ToArray());

				// the stack shows only its top photo, so of the two photos shown c is the last
				OrganiseApp.Click(mainForm, "menuItem_SortFilename");
				OrganiseApp.Click(mainForm, "menuItem_SortOrder_Ascending");
				// The stack is shown only by its top photo a. Sorted by name ascending, the view
				// holds a and c, so the last one is c rather than b.
				Assert.Same(c, browser.GetSpecialPositionPhoto(SelectedThumbPosition.Last, false));

				// the stack view shows both photos; its top photo can be changed there
				OrganiseApp.WhenShown<StackView>(delegate(StackView view)
				{
					ThumbBrowser stacked = OrderUser.Field<ThumbBrowser>(view, "thumbBrowser");
					// The stack view lists both members in stack order, and its label counts them.
					Assert.Equal(new[] { a, b }, stacked.Photos.ToArray());
					Assert.Equal("2 items", OrderUser.Field<Label>(view, "message").Text);
					stacked.SetSingleSelectedPhoto(b, false);
					OrganiseApp.Click(view, "setTopPhoto");
					// Choosing b and clicking setTopPhoto updates the archive at once, while the
					// view is still open.
					Assert.Same(b, PhotoArchive.GetTopOfStack(a.StackId));
					OrganiseApp.Click(view, "close");
				});
				OrganiseApp.Click(mainForm, "menuItem_ShowStackView");

				// unstack the selection's stack
				OrganiseApp.AnswerMessageBox(DialogResult.OK);
				OrganiseApp.Click(mainForm, "menuItem_UnstackPhotos");
				Assert.Equal(0, a.StackId);
				Assert.Equal(0, b.StackId);
			});
		}

		[Fact]
		public void UnstackAllInTheStackViewUnstacksEveryPhoto()
		{
			OrganiseApp.Run(delegate
			{
				OrganiseApp.Fresh();
				PhotoFolder folder = OrganiseApp.AddFolder("unstack", 3);
				PhotoCollection photos = new PhotoCollection();
				photos.Add(OrganiseApp.Photo(folder, "a.jpg"));
				photos.Add(OrganiseApp.Photo(folder, "b.jpg"));
				photos.Add(OrganiseApp.Photo(folder, "c.jpg"));
				// This stack is built through the archive directly, with no main-window selection
				// involved.
				int stackId = PhotoArchive.CreateStack(photos);

				StackView view = new StackView(stackId);
				view.Show();
				// The button texts are checked before unstackAll is clicked, because that click
				// closes or disposes the view. The list is asserted empty only later, so the
				// unstacking itself still runs.
				string[] blank = new[] { "setTopPhoto", "removeFromStack", "unstackAll", "close" }.Where(button => !Share.ShareTestSupport.DrawsText(OrderUser.Field<Button>(view, button))).ToArray();
				OrganiseApp.Click(view, "unstackAll");

				Assert.Empty(blank);

				// Either outcome counts as the view having closed.
				Assert.True(view.IsDisposed || !view.Visible);
				foreach (PhotoInfo photoInfo in photos)
				{
					Assert.Equal(0, photoInfo.StackId);
				}
				// Once unstacked, the id finds no photos at all.
				Assert.Equal(0, PhotoArchive.GetStackPhotos(stackId).Count);
			});
		}
	}
}
