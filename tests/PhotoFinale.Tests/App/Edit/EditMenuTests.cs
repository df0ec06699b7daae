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

namespace PhotoFinale.Tests.Edit
{
	/// <summary>
	/// The Edit menu's commands on the viewer of the main window: undo and redo.
	/// </summary>
	[Collection("PhotoArchive")]
	public class EditMenuTests
	{
		/// <summary>
		/// Job: undo and redo. Rotate Right, Undo, Redo turns the photo again and leaves it in the
		/// viewer, so File > Save writes the turned photo beside the original.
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
				Assert.Equal(new Size(15, 20), ShareTestSupport.ImageSize(Path.Combine(folder.Directory, "a changed.jpg")));
			});
		}
	}
}
