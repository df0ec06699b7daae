/*
 * Tests the folder panel of a freshly opened main window against folders that OrganiseApp adds to
 * the catalogue. Each test selects a folder, queues the dialog handling with WhenShown, and then
 * clicks the menu item that opens the dialog. It then checks three things: the folders on disk,
 * what PhotoArchive.FindFolder reports, and the list items that FolderItems reads back from the
 * navigation control.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using PhotoFinale.Tests.Base;
using PhotoFinale.Tests.Order;
using Xunit;

namespace PhotoFinale.Tests.Organise
{
	/// <summary>
	/// The "PhotoArchive" collection makes xUnit run these tests one after another with the other
	/// catalogue tests, since they all work on the one static PhotoArchive.
	/// </summary>
	[Collection("PhotoArchive")]
	public class FolderTests
	{
		[Fact]
		public void TheFolderListShowsTheCatalogueFoldersAndRenamesOne()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				NavigationControl navigation = mainForm.NavigationControl;
				PhotoFolder folder = OrganiseApp.AddFolder("trip", 2);
				// The folder must be listed right after it is added, before any panel is switched.
				Assert.Contains(folder, FolderItems(navigation));

				// the folder list is on the folders panel
				navigation.ActiveGroup = navigation.FolderPanelIndex;
				string oldDirectory = folder.Directory;
				// Six hex characters of a new Guid give a directory name that no earlier run can
				// have left next to the folder.
				string newName = "renamed-" + Guid.NewGuid().ToString("N").Substring(0, 6);
				navigation.SelectedFolder = folder;
				// The handler is queued before the menu click, because that click is what opens
				// the rename dialog.
				OrganiseApp.WhenShown<RenameFolder>(delegate(RenameFolder dialog)
				{
					OrderUser.Field<TextBox>(dialog, "newName").Text = newName;
					OrganiseApp.Click(dialog, "ok");
				});
				OrganiseApp.Click(mainForm, "menuItem_RenameFolder");

				// The trailing separator is trimmed first, because GetDirectoryName of "x\trip\"
				// returns "x\trip" rather than its parent "x".
				string newDirectory = Path.Combine(Path.GetDirectoryName(oldDirectory.TrimEnd(Path.DirectorySeparatorChar)), newName);
				Assert.False(Directory.Exists(oldDirectory));
				Assert.True(File.Exists(Path.Combine(newDirectory, "a.jpg")));
				PhotoFolder renamed = PhotoArchive.FindFolder(newDirectory);
				Assert.NotNull(renamed);
				// The rename must also drop the old path from the catalogue, not only add the new
				// one.
				Assert.Null(PhotoArchive.FindFolder(oldDirectory));
				// Both photos added with the folder have to move with it.
				Assert.Equal(2, renamed.Count);
				Assert.Contains(renamed, FolderItems(navigation));
			});
		}

		[Fact]
		public void RemovingAFolderFromTheProgramOnlyLeavesItsFiles()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				NavigationControl navigation = mainForm.NavigationControl;
				PhotoFolder kept = OrganiseApp.AddFolder("kept", 1);
				PhotoFolder removed = OrganiseApp.AddFolder("removed", 2);
				navigation.ActiveGroup = navigation.FolderPanelIndex;
				navigation.SelectedFolder = removed;

				OrganiseApp.WhenShown<FolderRemove>(delegate(FolderRemove dialog)
				{
					// Removing from the program only is already chosen when the dialog opens; the
					// test just confirms it.
					Assert.True(dialog.RemoveFromPFOnly);
					OrganiseApp.Click(dialog, "ok");
				});
				OrganiseApp.Click(mainForm, "menuItem_RemoveFolder");

				Assert.Null(PhotoArchive.FindFolder(removed.Directory));
				Assert.DoesNotContain(removed, FolderItems(navigation));
				Assert.Contains(kept, FolderItems(navigation));
				// The folder leaves the catalogue, but its photo files stay on disk.
				Assert.True(File.Exists(Path.Combine(removed.Directory, "b.jpg")));

				// the thumbnails show the next query
				navigation.ActiveGroup = navigation.LibraryPanelIndex;
				navigation.SelectAll();
				PhotoArchive.Query();
				// The browser shows the archive's own query collection, so the query result is
				// what the thumbnails display, and only the kept folder's single photo is left in
				// it.
				Assert.Same(PhotoArchive.QueryItems, mainForm._thumbBrowser.Photos);
				Assert.Equal(new[] { kept[0] }, mainForm._thumbBrowser.Photos.ToArray());
			});
		}

		[Fact]
		public void ARenameToAnExistingFolderIsRefused()
		{
			OrganiseApp.Run(delegate
			{
				NavigationControl navigation = OrganiseApp.Fresh().NavigationControl;
				PhotoFolder folder = OrganiseApp.AddFolder("first", 1);
				string other = TestPhotos.NewDirectory("second");

				navigation.ActiveGroup = navigation.FolderPanelIndex;
				navigation.SelectedFolder = folder;
				OrganiseApp.WhenShown<RenameFolder>(delegate(RenameFolder dialog)
				{
					OrderUser.Field<TextBox>(dialog, "newName").Text = Path.GetFileName(other);
					// The answer is queued before Ok, because the refusal message box appears
					// during that click.
					OrganiseApp.AnswerMessageBox(DialogResult.OK);
					OrganiseApp.Click(dialog, "ok");
					Assert.True(dialog.Visible);
					// Refused, the dialog stays open and reports no new path; Cancel then closes
					// it.
					Assert.Null(dialog.NewPathSelected);
					OrganiseApp.Click(dialog, "cancel");
				});
				navigation.UserRenameFolder();

				// The first folder keeps both its directory and its catalogue entry.
				Assert.True(Directory.Exists(folder.Directory));
				Assert.NotNull(PhotoArchive.FindFolder(folder.Directory));
			});
		}

		private static PhotoFolder[] FolderItems(NavigationControl navigation)
		{
			PhotoFolder[] folders = new PhotoFolder[navigation.FolderListView.Items.Count];
			for (int i = 0; i < folders.Length; i++)
			{
				// Each list item carries its PhotoFolder in Tag, so the array holds the listed
				// folders in display order.
				folders[i] = (PhotoFolder)navigation.FolderListView.Items[i].Tag;
			}
			return folders;
		}
	}
}
