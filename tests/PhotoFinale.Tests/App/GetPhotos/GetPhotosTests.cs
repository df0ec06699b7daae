/*
 * Exercises the main window's Get Photos paths from start to finish. Each test builds small photo
 * folders, points the four device environment variables at them through Devices, and answers the
 * dialogs that will come up. It queues handlers with OrganiseApp.WhenShown or AnswerMessageBox
 * before making the call that shows the dialog, because that call does not return until the dialog
 * closes. It then checks PhotoArchive and the files on disk. Transfer, Fill and FirstCategory fill
 * in the transfer dialog as a user would, and ImportFromFolder does the same for the folder
 * dialog. xUnit does not run tests of one collection in parallel, so the shared archive is not
 * touched concurrently.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaRa;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;
using PhotoFinale.Tests.Order;
using PhotoFinale.Tests.Organise;
using SharpLibrary.WinControls;
using Xunit;
using static PhotoFinale.Tests.Base.TestPhotos;

namespace PhotoFinale.Tests.GetPhotos
{
	/// <summary>
	/// File > Get Photos: from a folder, found automatically, and from the camera, a card, a CD
	/// and the scanner (the stand-in devices: the folders that PF_CAMERA_FOLDER, PF_USB_FOLDER,
	/// PF_CD_FOLDER and PF_SCANNER_FOLDER name), through the main window the organising tests
	/// run (OrganiseApp).
	/// </summary>
	[Collection("PhotoArchive")]
	public class GetPhotosTests
	{
		/// <summary>
		/// Importing the same folder a second time must leave the archive holding the same
		/// PhotoFolder object and the same number of folders.
		/// </summary>
		[Fact]
		public void AddingAFolderPutsItsPhotosInTheCatalogueOnce()
		{
			OrganiseApp.Run(delegate
			{
				NavigationControl navigation = OrganiseApp.Fresh().NavigationControl;
				string folder = Photos(NewDirectory("party"), "a.jpg", "b.jpg");

				// ImportFromFolder queues the dialog answer first, then opens the dialog through
				// UserAddPhotos.
				ImportFromFolder(navigation, folder);
				PhotoFolder added = PhotoArchive.FindFolder(folder);
				Assert.NotNull(added);
				Assert.Equal(2, added.Count);
				// "<Use Folder Name>": the photos get a category named after the folder.
				CategoryInfo importedFolders = PhotoArchive.Categories.Find((int)CategoryInfo.KnownCategory.ImportedFolders);
				CategoryInfo category = PhotoArchive.Categories.Find(importedFolders, added.Name);
				Assert.NotNull(category);
				Assert.Equal(2, PhotoArchive.GetPhotos(category).Count);

				// The count is taken before the second import, so a duplicate folder would show up
				// as one more.
				int folderCount = PhotoArchive.Folders.Count;
				ImportFromFolder(navigation, folder);
				Assert.Same(added, PhotoArchive.FindFolder(folder));
				Assert.Equal(folderCount, PhotoArchive.Folders.Count);
			});
		}

		/// <summary>
		/// Photos new to the catalogue (added unread, as Auto Find adds the folders it finds) are
		/// read behind the Cataloging window; after its Continue Later, the next query with new
		/// photos shows it again.
		/// </summary>
		[Fact]
		public void CatalogingLeftForLaterIsTakenUpByTheNextQuery()
		{
			OrganiseApp.Run(delegate
			{
				OrganiseApp.Fresh();
				// Looks the Cataloging window up by type among the open forms and takes only a
				// visible one; the result is null when none is up.
				Func<BusyProgressForm> cataloging = () => Application.OpenForms.OfType<BusyProgressForm>().FirstOrDefault(form => form.Visible);
				PhotoArchive.AddFolder(new PhotoFolder(Photos(NewDirectory("later"), "a.jpg", "b.jpg"), false));
				// OnFirstProgress unhooks itself after one call, so Cancel is clicked only during
				// this query, and the second query gets its own fresh hook.
				OnFirstProgress(() => cataloging().CancelButton.PerformClick());
				PhotoArchive.Query();

				PhotoArchive.AddFolder(new PhotoFolder(Photos(NewDirectory("next"), "c.jpg"), false));
				bool shown = false;
				// Only records whether the window was up at the second query's first progress; the
				// assertion after the query turns a false into the "no Cataloging window" failure.
				OnFirstProgress(() => shown = cataloging() != null);
				PhotoArchive.Query();
				Assert.True(shown, "no Cataloging window");
			});
		}

		/// <summary>
		/// The tree searched is root/trip with two photos, trip/day2 with one, root/notes holding
		/// only a text file, and root/known already catalogued. Trip and day2 must be added, notes
		/// skipped, and the existing PhotoFolder for known kept as the same object.
		/// </summary>
		[Fact]
		public void AutoFindCataloguesThePhotoFoldersUnderTheChosenLocation()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				string root = NewDirectory("search");
				string trip = Photos(Path.Combine(root, "trip"), "a.jpg", "b.jpg");
				string day2 = Photos(Path.Combine(trip, "day2"), "c.jpg");
				string notes = Path.Combine(root, "notes");
				Directory.CreateDirectory(notes);
				File.WriteAllText(Path.Combine(notes, "list.txt"), "no photos here");
				string known = Photos(Path.Combine(root, "known"), "d.jpg");
				PhotoFolder knownFolder = new PhotoFolder(known);
				PhotoArchive.AddFolder(knownFolder);

				AutoFindOptions options = new AutoFindOptions();
				options.SearchLocations.Add(root);
				// Every readable format is searched, so the .jpg test photos qualify.
				options.SearchFormats = new List<FileFormatInfo>(FileFormat.ReadableFormats);
				using (AutoFind autoFind = new AutoFind(options))
				{
					// The search starts when the window is activated, which a window manager does;
					// the test's X server has none.
					OrganiseApp.WhenShown<AutoFind>(delegate(AutoFind dialog)
					{
						OrganiseApp.Call(dialog, "OnActivated", EventArgs.Empty);
					});
					// The activation handler is queued before this modal call, which returns only
					// once the dialog has closed.
					autoFind.ShowDialog(mainForm);
				}

				Assert.Equal(2, PhotoArchive.FindFolder(trip).Count);
				Assert.Single(PhotoArchive.FindFolder(day2));
				Assert.Null(PhotoArchive.FindFolder(notes));
				Assert.Same(knownFolder, PhotoArchive.FindFolder(known));
			});
		}

		/// <summary>
		/// Job: find photos automatically when the place searched last is gone (its drive taken
		/// out): the dialog starts on a place that is there, and OK searches that.
		/// </summary>
		[Fact]
		public void AutoFindStartsOnAPlaceThereWhenTheLastOneIsGone()
		{
			OrganiseApp.Run(delegate
			{
				OrganiseApp.Fresh();
				// The old value is saved so the finally block can restore it even when an
				// assertion throws, because the configuration outlives the test.
				object last = Config.GetValue("Auto Find Last Search");
				Config.SetValue("Auto Find Last Search", "Q:\\");
				try
				{
					using (AutoFindIntro intro = new AutoFindIntro())
					{
						// Calls the OK handler by name, with the intro as the sender, without ever
						// showing the dialog.
						OrganiseApp.Call(intro, "OK_Click", intro, EventArgs.Empty);
						Assert.NotEmpty(intro.AutoFindOptions.SearchLocations);
						// Each location must exist on disk; the location itself is the failure
						// message.
						Assert.All(intro.AutoFindOptions.SearchLocations, location => Assert.True(Directory.Exists(location), location));
					}
				}
				finally
				{
					Config.SetValue("Auto Find Last Search", last);
				}
			});
		}

		/// <summary>
		/// Job: Help > Welcome > View CD adds the CD's photo folder, and a folder dropped on the
		/// folder list is added; each is listed once.
		/// </summary>
		[Fact]
		public void AFolderOfTheCdOrDroppedOnTheFolderListIsListedOnce()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				ListView folderList = mainForm.NavigationControl.FolderListView;
				string cd = NewDirectory("cd");
				string trip = Photos(Path.Combine(cd, "trip"), "a.jpg", "b.jpg");
				// The test's photos are small; the search takes folders of photos of any size.
				object minimum = Config.GetValue("Minimum Search Size");
				// The old value is read just before and is written back after the using block.
				Config.SetValue("Minimum Search Size", 1);
				// Only the CD variable gets a real folder; camera, scanner and card point at the
				// "no device" path.
				using (new Devices(null, null, null, cd))
				using (Share.ShareTestSupport.Answers answers = new Share.ShareTestSupport.Answers(window => { if (window is ViewCDPhotosPrompt) window.Close(); }))
				{
					// The Answers handler closes a ViewCDPhotosPrompt window if one appears. An
					// empty Messages list means no message box came up during the call.
					mainForm.ViewCDPhotos();
					Assert.Empty(answers.Messages);
				}
				Config.SetValue("Minimum Search Size", minimum);
				// A folder taken from the CD is named "CD Drive (" plus its own directory name,
				// here "CD Drive (trip)".
				Assert.Equal("CD Drive (trip)", PhotoArchive.FindFolder(trip).Name);
				// Exactly one item in the folder list must carry this PhotoFolder as its Tag.
				Assert.Single(folderList.Items.Cast<ListViewItem>(), item => item.Tag == PhotoArchive.FindFolder(trip));

				string dropped = Photos(NewDirectory("dropped"), "c.jpg");
				DataObject data = new DataObject(DataFormats.FileDrop, new object[] { dropped });
				// Invokes the handler for the folder list's empty area with a FileDrop holding the
				// new folder's path.
				OrganiseApp.Call(mainForm.NavigationControl, "FilesDroppedOnFolderListEmptyArea", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.Single(folderList.Items.Cast<ListViewItem>(), item => item.Tag == PhotoArchive.FindFolder(dropped));
			});
		}

		/// <summary>
		/// The camera's IMG_0001.jpg and IMG_0002.jpg must arrive renamed "Photo 001.jpg" and
		/// "Photo 002.jpg" in target\from camera, and the camera must keep both originals.
		/// </summary>
		[Fact]
		public void PhotosAreCopiedFromTheCameraIntoTheTargetFolder()
		{
			OrganiseApp.Run(delegate
			{
				NavigationControl navigation = OrganiseApp.Fresh().NavigationControl;
				string camera = Photos(NewDirectory("camera"), "IMG_0001.jpg", "IMG_0002.jpg");
				string target = NewDirectory("target");
				using (new Devices(camera, null, null, null))
				{
					Transfer(navigation, PhotoDeviceType.DeviceCamera, PhotoDeviceType.Camera, target, "from camera", null);
				}

				string folder = Path.Combine(target, "from camera");
				string[] copies = Directory.GetFiles(folder, "*.jpg");
				// The names are sorted because Directory.GetFiles does not promise any order.
				Assert.Equal(new[] { "Photo 001.jpg", "Photo 002.jpg" }, copies.Select(Path.GetFileName).OrderBy(name => name));
				Assert.Equal(2, PhotoArchive.FindFolder(folder).Count);
				Assert.Equal(2, Directory.GetFiles(camera).Length);
			});
		}

		/// <summary>
		/// The target already holds an a.jpg with other content. The card's a.jpg must land as "a
		/// (2).jpg" beside it, the existing bytes must stay unchanged, and the folder must end up
		/// with three photos.
		/// </summary>
		[Fact]
		public void PhotosOnACardAreCopiedBesideTheFilesAlreadyThere()
		{
			OrganiseApp.Run(delegate
			{
				NavigationControl navigation = OrganiseApp.Fresh().NavigationControl;
				string card = NewDirectory("card");
				Photos(Path.Combine(card, "DCIM", "100PHOTO"), "a.jpg", "b.jpg");
				string target = NewDirectory("target");
				string folder = Path.Combine(target, "from card");
				Directory.CreateDirectory(folder);
				using (Bitmap other = new Bitmap(20, 20))
				{
					other.Save(Path.Combine(folder, "a.jpg"), ImageFormat.Jpeg);
				}
				// Read before the transfer so the file can be compared byte for byte afterwards.
				byte[] existingBytes = File.ReadAllBytes(Path.Combine(folder, "a.jpg"));
				List<string> messages = new List<string>();

				using (new Devices(null, null, card, null))
				{
					// After the copy the card may be emptied; the user keeps its photos.
					Transfer(navigation, PhotoDeviceType.DeviceCamera, PhotoDeviceType.RemovableStorage, target, "from card", delegate
					{
						// Queued in beforeOk, just before OK is clicked, so the timer catches the
						// box the transfer shows. No leaves the card's two files in place, which
						// the last check confirms.
						AnswerMessageBox(DialogResult.No, messages);
					});
				}

				// messages[0] throws if no box appeared at all.
				Assert.Contains("Delete all items", messages[0]);
				Assert.Equal(existingBytes, File.ReadAllBytes(Path.Combine(folder, "a.jpg")));
				Assert.True(File.Exists(Path.Combine(folder, "a (2).jpg")));
				Assert.True(File.Exists(Path.Combine(folder, "b.jpg")));
				Assert.Equal(3, PhotoArchive.FindFolder(folder).Count);
				Assert.Equal(2, Directory.GetFiles(Path.Combine(card, "DCIM", "100PHOTO")).Length);
			});
		}

		[Fact]
		public void PhotosOnACdAreCopiedWithoutOfferingToEmptyIt()
		{
			OrganiseApp.Run(delegate
			{
				NavigationControl navigation = OrganiseApp.Fresh().NavigationControl;
				string cd = Photos(NewDirectory("cd"), "x.jpg");
				string target = NewDirectory("target");
				List<string> messages = new List<string>();

				using (new Devices(null, null, null, cd))
				{
					System.Windows.Forms.Timer answer = null;
					Transfer(navigation, PhotoDeviceType.DeviceCamera, PhotoDeviceType.CD, target, "from cd", delegate
					{
						// Yes would accept an offer to empty the CD, so x.jpg surviving and
						// messages staying empty show that no such offer came.
						answer = AnswerMessageBox(DialogResult.Yes, messages);
					});
					// With no box to answer the timer never ticks and never disposes itself, so it
					// is disposed here.
					answer.Dispose();
				}

				Assert.Empty(messages);
				Assert.Single(PhotoArchive.FindFolder(Path.Combine(target, "from cd")));
				Assert.True(File.Exists(Path.Combine(cd, "x.jpg")));
			});
		}

		[Fact]
		public void AScannedPageGoesIntoTheCatalogue()
		{
			OrganiseApp.Run(delegate
			{
				NavigationControl navigation = OrganiseApp.Fresh().NavigationControl;
				string scanner = Photos(NewDirectory("scanner"), "page.png");
				string target = NewDirectory("target");
				using (new Devices(null, scanner, null, null))
				{
					// The scanner folder holds one 40×30 page.png; it must arrive in target\scans
					// as the folder's single photo, a .bmp of the same size.
					Transfer(navigation, PhotoDeviceType.DeviceScanner, PhotoDeviceType.TwainCamera, target, "scans", null);
				}

				PhotoFolder folder = PhotoArchive.FindFolder(Path.Combine(target, "scans"));
				Assert.Single(folder);
				using (Image page = Image.FromFile(Directory.GetFiles(folder.Directory, "*.bmp")[0]))
				{
					Assert.Equal(new Size(40, 30), page.Size);
				}
			});
		}

		[Fact]
		public void NoDeviceAttachedIsReported()
		{
			OrganiseApp.Run(delegate
			{
				NavigationControl navigation = OrganiseApp.Fresh().NavigationControl;
				List<string> messages = new List<string>();
				int folderCount = PhotoArchive.Folders.Count;
				using (new Devices(null, null, null, null))
				{
					// Queued before ImageTransfer because the message box comes up inside that
					// call; Cancel answers it.
					AnswerMessageBox(DialogResult.Cancel, messages);
					navigation.ImageTransfer(PhotoDeviceType.DeviceCamera);
				}

				Assert.Contains("Cannot find any images to transfer", messages[0]);
				// Reporting the missing device must not add a folder.
				Assert.Equal(folderCount, PhotoArchive.Folders.Count);
			});
		}

		[Fact]
		public void AnEmptyCameraIsReportedAndItsTargetFolderRemoved()
		{
			OrganiseApp.Run(delegate
			{
				NavigationControl navigation = OrganiseApp.Fresh().NavigationControl;
				string camera = NewDirectory("empty-camera");
				string target = NewDirectory("target");
				List<string> messages = new List<string>();
				bool stayedOpen = false;
				using (new Devices(camera, null, null, null))
				{
					OrganiseApp.WhenShown<ImageTransferForm>(delegate(ImageTransferForm dialog)
					{
						Fill(dialog, PhotoDeviceType.Camera, target, "nothing");
						AnswerMessageBox(DialogResult.OK, messages);
						// Every device folder is empty, so OK brings up the box that the queued
						// timer answers with OK.
						OrganiseApp.Click(dialog, "ok");
						// The dialog stays open for another try.
						stayedOpen = dialog.Visible;
						// Cancel closes the dialog so ImageTransfer can return.
						OrganiseApp.Click(dialog, "cancel");
					});
					navigation.ImageTransfer(PhotoDeviceType.DeviceCamera);
				}

				Assert.True(stayedOpen);
				Assert.Contains("has not transferred any photos", messages[0]);
				// The "nothing" folder set up for the transfer must not be left behind when no
				// photos came.
				Assert.False(Directory.Exists(Path.Combine(target, "nothing")));
			});
		}

		/// <summary>
		/// Adds the folder through File > Get Photos > From Folder, with its own category.
		/// </summary>
		private static void ImportFromFolder(NavigationControl navigation, string folder)
		{
			OrganiseApp.WhenShown<ImportFolder>(delegate(ImportFolder dialog)
			{
				dialog.SetCurrentFolderUseShortestPath(folder, true);
				// Ticks the tree node that the folder path selected, so OK has a folder to import.
				OrderUser.Field<ExplorerTree>(dialog, "explorerTree").SelectedNode.Checked = true;
				OrganiseApp.Click(dialog, "ok1");
			});
			navigation.UserAddPhotos();
		}

		/// <summary>
		/// Gets the photos of the device of the given type into target\folderName, after running
		/// beforeOk (if given) in the dialog.
		/// </summary>
		private static void Transfer(NavigationControl navigation, PhotoDeviceType asked, PhotoDeviceType device, string target, string folderName, Action beforeOk)
		{
			// Errors inside the handler are caught so Cancel can close the dialog instead of
			// leaving it open and blocking ImageTransfer. They are rethrown once the call returns,
			// wrapped with the original as the inner exception.
			Exception error = null;
			DialogResult result = DialogResult.None;
			OrganiseApp.WhenShown<ImageTransferForm>(delegate(ImageTransferForm dialog)
			{
				try
				{
					Fill(dialog, device, target, folderName);
					if (beforeOk != null)
					{
						beforeOk();
					}
					OrganiseApp.Click(dialog, "ok");
					// Read inside the handler, right after OK, while the dialog still exists.
					result = dialog.DialogResult;
				}
				catch (Exception e)
				{
					error = e;
					OrganiseApp.Click(dialog, "cancel");
				}
			});
			navigation.ImageTransfer(asked);
			if (error != null)
			{
				throw new InvalidOperationException("the transfer dialog failed", error);
			}
			// Any outcome other than OK, such as None when the handler never ran, fails the
			// transfer.
			Assert.Equal(DialogResult.OK, result);
		}

		/// <summary>
		/// Picks the device, the target folder and a category, as the user does.
		/// </summary>
		private static void Fill(ImageTransferForm dialog, PhotoDeviceType device, string target, string folderName)
		{
			DataComboBox devices = OrderUser.Field<DataComboBox>(dialog, "cameraList");
			// Selects by device type rather than by position; the assertion that follows fails if
			// no entry of that type was found.
			for (int i = 0; i < devices.Items.Count; i++)
			{
				if (((PhotoDeviceInfo)devices.GetUserData(i)).Type == device)
				{
					devices.SelectedIndex = i;
				}
			}
			Assert.Equal(device, ((PhotoDeviceInfo)devices.GetUserData(devices.SelectedIndex)).Type);
			// baseDir is a Label, so the target is written straight into its text.
			OrderUser.Field<Label>(dialog, "baseDir").Text = target;
			OrderUser.Field<TextBox>(dialog, "subDir").Text = folderName;

			TreeViewEx tree = OrderUser.Field<TreeViewEx>(dialog, "_treeView");
			TreeNode category = FirstCategory(tree.Nodes);
			// Calls the AfterSelect handler by name with the first category node, as selecting
			// that node would.
			OrganiseApp.Call(dialog, "_treeView_AfterSelect", tree, new TreeViewEventArgs(category));
		}

		/// <summary>
		/// Searches depth first, each node before its children. It returns the first node whose Tag
		/// is a CategoryInfo with an Id above zero. Nodes with another tag, or with an Id of zero
		/// or below, are passed over, but their children are still searched. It returns null if
		/// none qualifies.
		/// </summary>
		private static TreeNode FirstCategory(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				CategoryInfo info = node.Tag as CategoryInfo;
				if (info != null && info.Id > 0)
				{
					return node;
				}
				TreeNode child = FirstCategory(node.Nodes);
				if (child != null)
				{
					return child;
				}
			}
			return null;
		}

		/// <summary>
		/// Answers the next message box and keeps its text.
		/// </summary>
		private static System.Windows.Forms.Timer AnswerMessageBox(DialogResult answer, List<string> texts)
		{
			// A Windows Forms timer ticks on the UI thread, so it fires only while a message loop
			// runs, such as the one inside the modal call that shows the box. It checks every 50
			// ms.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType().Name == "MessageBoxForm" && form.Visible)
					{
						// Stopping and disposing on the first match means only one box is
						// answered.
						timer.Stop();
						timer.Dispose();
						// Keeps the msgbox_text field when the form type has one and falls back to
						// the window title otherwise.
						FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
						texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
						// Setting DialogResult on a modal form closes it with that answer.
						form.DialogResult = answer;
						return;
					}
				}
			};
			timer.Start();
			// Returned so a caller can dispose it if no box ever comes.
			return timer;
		}

		/// <summary>
		/// The step, taken at the next query's first progress, once the program's own handlers
		/// have had it.
		/// </summary>
		private static void OnFirstProgress(Action step)
		{
			PhotoArchive.QueryProgressHandler once = null;
			once = delegate
			{
				// Removes itself before running the step, so it runs at most once and later
				// queries are unaffected.
				PhotoArchive.QueryProgress -= once;
				step();
				return true;
			};
			// Subscribed last, so in the event's multicast order it is called after the handlers
			// subscribed earlier.
			PhotoArchive.QueryProgress += once;
		}

		/// <summary>
		/// The folder, made if missing, with a small photo of each name.
		/// </summary>
		private static string Photos(string directory, params string[] names)
		{
			Directory.CreateDirectory(directory);
			for (int i = 0; i < names.Length; i++)
			{
				using (Bitmap bitmap = new Bitmap(40, 30))
				{
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						// Each file gets its own solid colour: the red channel is 60·i mod 255, so
						// red runs 0, 60, 120, 180, 240 and then 45 for the sixth file.
						g.Clear(Color.FromArgb(60 * i % 255, 120, 200));
					}
					// Saved as PNG when the name ends in ".png" and as JPEG otherwise.
					bitmap.Save(Path.Combine(directory, names[i]), names[i].EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
				}
			}
			return directory;
		}

		/// <summary>
		/// The stand-in devices attached while it lives: each the folder given, none where null.
		/// </summary>
		private sealed class Devices : IDisposable
		{
			/// <summary>
			/// Settings is in the same order as the constructor's parameters (camera, scanner,
			/// card, cd), so index i pairs each variable with its folder.
			/// </summary>
			private static readonly string[] Settings = { "PF_CAMERA_FOLDER", "PF_SCANNER_FOLDER", "PF_USB_FOLDER", "PF_CD_FOLDER" };
			private readonly string[] _old = new string[Settings.Length];

			public Devices(string camera, string scanner, string card, string cd)
			{
				string[] folders = { camera, scanner, card, cd };
				// Devices passed as null point at this fixed path under the temp folder; the code
				// never creates it.
				string none = Path.Combine(Path.GetTempPath(), "pf-getphotos-tests", "no device");
				for (int i = 0; i < Settings.Length; i++)
				{
					// The previous values are saved, null when a variable was unset, so Dispose
					// can restore them; setting null removes the variable.
					_old[i] = Environment.GetEnvironmentVariable(Settings[i]);
					Environment.SetEnvironmentVariable(Settings[i], folders[i] ?? none);
				}
			}

			public void Dispose()
			{
				for (int i = 0; i < Settings.Length; i++)
				{
					Environment.SetEnvironmentVariable(Settings[i], _old[i]);
				}
			}
		}
	}
}
