using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using PhotoFinale.Tests.Base;
using PhotoFinale.Tests.Order;
using PhotoFinale.Tests.Organise;
using PhotoFinale.Tests.Share;
using Xunit;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Edit
{
	/// <summary>
	/// The Edit menu's commands on the viewer of the main window: undo and redo, and a picture
	/// pasted or dropped on the viewer.
	/// </summary>
	[Collection("PhotoArchive")]
	public class EditMenuTests
	{
		/// <summary>
		/// Job: undo and redo. Rotate Right, Undo, Redo turns the photo again and leaves it in the
		/// viewer, so File > Save writes the turned photo beside the original and shows it.
		/// </summary>
		[Fact]
		public void RedoTurnsThePhotoAgainAndKeepsItInTheViewerToSave()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = OrganiseApp.AddFolder("redo", 1);
				PhotoInfo photo = OrganiseApp.Photo(folder, "a.jpg");
				mainForm._thumbBrowser.SetSingleSelectedPhoto(photo);
				Viewer viewer = OrderUser.Field<Viewer>(mainForm, "_viewer");

				OrganiseApp.Click(mainForm, "menuItem_RotateRight");
				OrganiseApp.Click(mainForm, "editMenu_Undo");
				OrganiseApp.Click(mainForm, "editMenu_Redo");

				Assert.Equal(new Size(15, 20), new Size(viewer.PFImage.Width, viewer.PFImage.Height));
				Assert.NotNull(viewer.PhotoInfo);
				Assert.Equal(photo.FileInfo.FullName, viewer.PhotoInfo.FileInfo.FullName);
				OrganiseApp.Click(mainForm, "menuItem_Save");
				string saved = Path.Combine(folder.Directory, "a changed.jpg");
				Assert.Equal(new Size(15, 20), ShareTestSupport.ImageSize(saved));
				// The viewer shows the saved photo, and no first-photo load is left to an idle pass
				// (which the program runs when started without a file to open).
				Assert.Equal(saved, viewer.PhotoInfo.FileInfo.FullName);
				Assert.False(OrderUser.Field<bool>(mainForm, "_waitingToLoadItem"));
			});
		}

		/// <summary>
		/// Job: paste. A picture dropped on the viewer (Edit > Paste takes the same way) is saved in
		/// My Pictures, made when missing, as "Clipboard (2).png", added to the catalogue and shown.
		/// </summary>
		[Fact]
		public void APictureDroppedOnTheViewerIsSavedInMyPicturesAndShown()
		{
			string pictures = Path.Combine(TestPhotos.NewDirectory("drop"), "Pictures");
			Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", pictures);
			try
			{
				OrganiseApp.Run(delegate
				{
					MainForm mainForm = OrganiseApp.Fresh();
					Viewer viewer = OrderUser.Field<Viewer>(mainForm, "_viewer");
					using (ShareTestSupport.Answers answers = new ShareTestSupport.Answers(delegate { }))
					{
						DataObject data = new DataObject(DataFormats.Bitmap, new Bitmap(30, 20));
						OrganiseApp.Call(viewer, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
						Assert.Empty(answers.Messages);
					}

					string saved = Path.Combine(pictures, "Clipboard (2).png");
					Assert.Equal(new Size(30, 20), ShareTestSupport.ImageSize(saved));
					Assert.Equal(saved, viewer.PhotoInfo.FileInfo.FullName);
					Assert.NotNull(PhotoArchive.FindFolder(viewer.PhotoInfo));
				});
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", null);
			}
		}

		/// <summary>
		/// Job: more adjustments (light and colour), Edit &gt; Correct on the viewer photo. The
		/// dialog, closed with OK, is disposed at once, not left to the finalizer.
		/// </summary>
		[Fact]
		public void MoreAdjustmentsDisposesItsDialogOnceClosed()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = OrganiseApp.AddFolder("light-color", 1);
				mainForm._thumbBrowser.SetSingleSelectedPhoto(OrganiseApp.Photo(folder, "a.jpg"));
				// More Adjustments is a feature of the full editions.
				PFApp.Data.Package = Package.Retail;
				using (OrderUser user = new OrderUser())
				{
					user.OnDialog<LightColor>(dialog => OrderUser.Click(dialog, "ok"));
					OrganiseApp.Click(mainForm, "menuItem_LightColor");
					user.Check();
					Assert.True(Assert.Single(user.Dialogs).IsDisposed);
				}
			});
		}

		/// <summary>
		/// Job: batch on many photos, given up. Edit &gt; Work on Multiple Photos shows the wizard
		/// with its Cancel inside it, and Cancel closes the wizard.
		/// </summary>
		[Fact]
		public void TheBatchWizardsCancelIsInSightAndClosesIt()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = OrganiseApp.AddFolder("batch-cancel", 1);
				mainForm._thumbBrowser.SetSingleSelectedPhoto(OrganiseApp.Photo(folder, "a.jpg"));
				using (OrderUser user = new OrderUser())
				{
					user.OnDialog<BatchWizard>(wizard => OrderUser.Press(OrderUser.Field<ActiproSoftware.Wizard.Wizard>(wizard, "wizard"), "Cancel"));
					OrganiseApp.Click(mainForm, "menuItem_Batch");
					user.Check();
					Assert.False(Assert.Single(user.Dialogs).Visible);
				}
			});
		}
	}
}
