/*
 * Connects the form's menus, toolbars and context menus to the photo library, thumbnail browser
 * and viewer. Most handlers pass straight to a helper on MainForm or NavigationControl. The longer
 * methods import photos from a CD, run batch commands through a wizard, edit caption, description
 * or date taken, apply ratings, and run the startup action and welcome screen. After photo
 * metadata changes, PhotoArchive is queried or the browser is synced so the thumbnails reload.
 * Update-manager callbacks show their notification through Invoke, so it is displayed on the
 * form's thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Web.Services;
using System.Web.Mail;
using System.Threading;
using GarlaRa;

using SharpLibrary.WinControls;

using Normero.ApplicationUpdater;

using Normero.Lab;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Hardware;

using Normero.PhotoFinale.Order;

namespace Normero.PhotoFinale
{
    public partial class MainForm : System.Windows.Forms.Form
    {

		/// <summary>
		/// Only the first drive letter returned is scanned. Each photo folder found on it is added
		/// to the library, or synced if the library already knows it. The last folder handled
		/// becomes the selected one, and when ordering is enabled the user is offered print
		/// ordering. Returns silently when there is no CD drive, shows a message when no photos are
		/// found, and logs and reports any exception.
		/// </summary>
		public void ViewCDPhotos ()
		{
			try 
			{
				List<string> drives = CDROMStorage.GetDriveLetters();
				if (drives.Count == 0) return;

				string port = drives[0];

				ImageTransferForm t = new ImageTransferForm();
				PhotoDeviceInfo info = new PhotoDeviceInfo();
				info.Port = port;

				// The two search calls fill info.Paths, and the DCIM step receives those collected
				// paths, so it has to run after them.
				t.RemovableStorageFindLargestFolder(info.Port, info);
				t.RemovableStorageAddPhotoFolders(info.Port, info, 900000);
				t.CompensateForDCIM(info.Paths);

				if (info.Paths.Count == 0)
				{
					MessageBox.Show("There were no photos found on the CD.", Application.ProductName);
					return;
				}

				// totalPhotoCount adds up folder.Count over every path, and folder ends up as the
				// last path's folder. For example, two paths holding 30 and 12 photos give a total
				// of 42 and select the second folder.
				int totalPhotoCount = 0;
				PhotoFolder folder = null;

				foreach (string path in info.Paths)
				{
					// Looking the path up first keeps the same CD path from being added twice. A
					// folder the archive already knows is synced instead, before its count is
					// read.
					folder = PhotoArchive.FindFolder(path);
					if (folder == null)
					{
						folder = new PhotoFolder(path);
						// The folder's own name is wrapped, so a folder named DCIM is listed as
						// "CD Drive (DCIM)".
						folder.Name = "CD Drive (" + folder.Name + ")";
						// The folder list gets its item from PhotoArchive.FolderAdded.
						PhotoArchive.AddFolder(folder);
					}
					else
					{
						 folder.Sync();
					}
					totalPhotoCount = totalPhotoCount + folder.Count;
				}

				NavigationControl.SelectedFolder = folder;
				NavigationControl.UpdateLibraryView();

				if (App.Data.OrderingEnabled)
				{
					string folderName;
					// The prompt shows the single folder's name, or a count such as "3 folders"
					// when several paths were found.
					if (info.Paths.Count > 1)
						folderName = info.Paths.Count.ToString() + " folders";
					else
						folderName = folder.Name;

					// BuyPrints runs only if the user closes the prompt with OK.
					ViewCDPhotosPrompt p = new ViewCDPhotosPrompt(totalPhotoCount, folderName);
					if (DialogResult.OK == p.ShowDialog(this))
						BuyPrints();
				}
			}
			catch (Exception x)
			{
				Log.Exception(x);
				MessageBox.Show("There was an error viewing the CD photos: " + x.Message, Application.ProductName);
			}
		}

		/// <summary>
		/// The list index is cast directly to DisplayDetail, so the list items must stay in the
		/// enum's order. An index of -1 (nothing selected) is ignored.
		/// </summary>
		void displayDetailList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (displayDetailList.SelectedIndex >= 0)
					_thumbBrowser.DisplayDetail = (Base.DisplayDetail)displayDetailList.SelectedIndex;
			}
			catch (Exception x)
			{
				Log.Exception(x);
			}
		}


		/// <summary>
		/// Keeps the list in step when the browser changes its detail level on its own. Values
		/// without a case leave the selection unchanged.
		/// </summary>
		void thumbBrowser_DisplayDetailChanged(DisplayDetail displayDetail)
		{
			switch (displayDetail)
			{
				case DisplayDetail.PhotoOnly:
					displayDetailList.SelectedIndex = 0;
					break;
				case DisplayDetail.SomeDetail:
					displayDetailList.SelectedIndex = 1;
					break;
				case DisplayDetail.MoreDetail:
					displayDetailList.SelectedIndex = 2;
					break;
				case DisplayDetail.TableView:
					displayDetailList.SelectedIndex = 3;
					break;
			}
		}

		#region thumb edit buttons

		private void next_Click(object sender, System.EventArgs e)
		{
			// Replaces any multi-selection with the single photo next to the current one; the
			// previous button does the same in the other direction.
			this._thumbBrowser.SetSingleSelectedPhoto(this._thumbBrowser.GetSpecialPositionPhoto(SelectedThumbPosition.Next, true));
		}

		private void previous_Click(object sender, System.EventArgs e)
		{
			this._thumbBrowser.SetSingleSelectedPhoto(_thumbBrowser.GetSpecialPositionPhoto(SelectedThumbPosition.Previous, true));
		}

		void thumbSlider_ValueChange(object sender, System.EventArgs e)
		{
			// The slider value is offset by 2, so a slider value of 0 gives a thumb scale of 2 and
			// a value of 5 gives 7.
			this._thumbBrowser.ThumbScale = thumbSlider.Value + 2;
		}

		#endregion

		void rotateLeftButton_Click(object sender, System.EventArgs e)
		{
			RotateLeft();
		}

		void rotateRightButton_Click(object sender, System.EventArgs e)
		{
			RotateRight();
		}

		void viewer1to1_Click(object sender, System.EventArgs e)
		{
			// Gives a 1:1 view by setting mode Actual with a zoom factor of 1; the toolbar and
			// menu 1:1 handlers set the same pair.
			this._viewer.ZoomMode = ViewerZoomMode.Actual;
			this._viewer.Zoom = 1;
		}

		void effectsMenu_Contrast_Click(object sender, System.EventArgs e)
		{
			UserAutoLight();
		}

		private void menuItemCreateDVD_Click(object sender, System.EventArgs e)
		{
			UserCreateDVD();
		}

		private void libraryPanel_ValidateUI()
		{
			ValidateUI();
		}

		private void menuItem_AddPhotos_Click(object sender, System.EventArgs e)
		{
			NavigationControl.UserAddPhotos();
		}

		private void menuItem_AddCategory_Click(object sender, System.EventArgs e)
		{
			NavigationControl.UserAddCategory();
		}

		private void menuItem_EditCategory_Click(object sender, System.EventArgs e)
		{
			NavigationControl.UserEditCategory();
		}

		private void menuItem_RemoveCategory_Click(object sender, System.EventArgs e)
		{
			NavigationControl.UserRemoveCategory();
		}

		private void orgMenuItem_AutoFind_Click(object sender, System.EventArgs e)
		{
			// The AutoFind UI is shown only when App.Command reports the command available;
			// otherwise the click does nothing.
			AutoFindCommand c = new AutoFindCommand();
			if (!App.Command.Available(c)) return;

			c.ShowUI(this);
		}

		private void menuItemPhoto_RemoveFromAllCategories_Click(object sender, System.EventArgs e)
		{
			// Acts on the photo in the viewer, not on the thumbnail selection, and does nothing
			// when no photo is loaded.
			if (_viewer.PhotoInfo != null)
			{
				_viewer.PhotoInfo.RemoveAllCategories();
				NavigationControl.UpdateLibraryView();
			}
		}

		private void menuItem_Welcome_Click(object sender, System.EventArgs e)
		{
			// A Cancel result from the welcome screen skips the startup action; any other result
			// runs it.
			DialogResult quickAccess = DialogResult.OK;
			quickAccess = ShowWelcome();
			if (quickAccess == DialogResult.Cancel)
				return;

			// launch selected task
			RunStartupAction();
		}

		private void contextMenuItem_RemoveAllCategories_Click(object sender, System.EventArgs e)
		{
			// Acts on the last clicked thumbnail, while the handler below acts on every selected
			// photo. Both refresh the library view afterwards so the category change shows.
			_thumbBrowser.LastPhotoClicked.RemoveAllCategories();
			NavigationControl.UpdateLibraryView();
		}

		private void menuItem_RemoveAllCategories2_Click(object sender, System.EventArgs e)
		{
			_thumbBrowser.SelectedPhotos.RemoveAllCategories();
			NavigationControl.UpdateLibraryView();
		}

		private void contextMenuItem_RemoveSelectedCategory_Click(object sender, System.EventArgs e)
		{
			CategoryInfo currentCategory = NavigationControl.SelectedCategory;
			// Removes by category Id, whereas the multi-selection handler below passes the
			// CategoryInfo itself. The popup handlers hide these items when no category is
			// selected, so SelectedCategory is expected to be set when they are clicked.
			_thumbBrowser.LastPhotoClicked.RemoveCategory(currentCategory.Id);
			NavigationControl.UpdateLibraryView();
		}

		private void contextMenuItem_RemoveAllCategories2_Click(object sender, System.EventArgs e)
		{
			CategoryInfo currentCategory = NavigationControl.SelectedCategory;
			_thumbBrowser.SelectedPhotos.RemoveCategory(currentCategory);
			NavigationControl.UpdateLibraryView();
		}

		private void ThumbContextMenu_Folders_NoItemsSelected_Popup(object sender, System.EventArgs e)
		{
			CategoryInfo currentCategory = NavigationControl.SelectedCategory;

			// The item is hidden when no category is selected or the category Id is 0 or 1.
			// Otherwise it is shown with the category's name, for example "Remove from Holidays".
			if (currentCategory == null || currentCategory.Id == 0 || currentCategory.Id == 1)
				contextMenuItem_RemoveSelectedCategory.Visible = false;
			else
			{
				contextMenuItem_RemoveSelectedCategory.Visible = true;
				contextMenuItem_RemoveSelectedCategory.Text = "Remove from " + NavigationControl.SelectedCategoryName;
			}
		}

		private void ThumbContextMenu_Folders_ItemsSelected_Popup(object sender, System.EventArgs e)
		{
			// Applies the same visibility rule as the popup above, to the menu shown when
			// thumbnails are selected.
			CategoryInfo currentCategory = NavigationControl.SelectedCategory;

			if (currentCategory == null || currentCategory.Id == 0 || currentCategory.Id == 1)
				contextMenuItem_RemoveSelectedCategory2.Visible = false;
			else
			{
				contextMenuItem_RemoveSelectedCategory2.Visible = true;
				contextMenuItem_RemoveSelectedCategory2.Text = "Remove from " + NavigationControl.SelectedCategoryName;
			}
		}

		private void menuItem_MoveCategoryUp_Click(object sender, System.EventArgs e)
		{
			NavigationControl.UserMoveCategoryUp();		
		}

		private void menuItem_MoveCategoryDown_Click(object sender, System.EventArgs e)
		{
			NavigationControl.UserMoveCategoryDown();
		}

		public void ShowMemberInfo()
		{		
			try
			{
				// Without a lab dealer on the brand there is no account to show, so the method
				// returns with no UI.
				if (App.Data.Brand.PFLabDealer == null)
					return;

				POSHelper helper = new POSHelper(App.Data.Brand.PFLabDealer);

				// If the user is not signed in, the sign-in dialog is shown first. Authentication
				// is then checked again, because the user may have closed sign-in without signing
				// in; the membership dialog opens only for a signed-in user.
				if (!Platform.Security.AuthenticationService.IsAuthenticated)
				{
					string purpose = "view account information";
					using (Normero.PhotoFinale.Order.MembershipSignIn m = new Normero.PhotoFinale.Order.MembershipSignIn(purpose, helper))
						m.ShowDialog();
				}

				if (Platform.Security.AuthenticationService.IsAuthenticated)
				{
					using (Normero.PhotoFinale.Order.MembershipInformation m = new Normero.PhotoFinale.Order.MembershipInformation(App.Data.Brand.PFLabDealer))
						m.ShowDialog();
					// Refreshes the library view if the user ended up signed out after the
					// membership dialog closed.
					if (!Platform.Security.AuthenticationService.IsAuthenticated)
						NavigationControl.UpdateLibraryView();		// this will refresh the account or resource owner area
				}
			}
			catch (Exception x)
			{
				MessageBox.Show("An error occurred while displaying membership information.\r\n\r\n" + x.Message, Application.ProductName);			
				Log.Exception(x);
			}
		}

		private void menuItem_Batch_Click(object sender, System.EventArgs e)
		{
			WorkOnMultiplePhotos();
		}

		public void WorkOnMultiplePhotos ()
		{
			// Opens the batch wizard without a preset command, as the menu and context-menu batch
			// items do.
			WorkOnMultiplePhotos(null);
		}

		/// <summary>
		/// Shows the batch wizard over the browser's default photo collection. If the user accepts,
		/// the viewer is cleared and the chosen commands run on the selected photos. Unless the
		/// batch returns Cancel, the affected folder is reloaded and the archive is queried again.
		/// The single-item editors pass their command in as initialCommand when more than one photo
		/// is selected.
		/// </summary>
		public void WorkOnMultiplePhotos (AppCommand initialCommand)
		{
			try
			{
				BatchWizard wizard = new BatchWizard(_thumbBrowser.GetDefaultPhotoCollection("Work on Multiple Photos"), initialCommand);
				if (wizard.ShowDialog() != DialogResult.OK)
					return;

				_viewer.Clear();

				// run command(s)

				BatchResult result = App.Command.ExecuteBatch(wizard.CommandList, App.Data, wizard.SelectedPhotos, (int)App.Data.Package, wizard.OutputFolder);

				if (result != BatchResult.Cancel)
				{
					// With an output folder, the navigation switches to the folder panel and
					// selects that folder, but only if the archive already knows it. With no
					// output folder, the currently selected folder path is synced instead.
					if (wizard.OutputFolder != null)
					{
						PhotoFolder folder = PhotoArchive.FindFolder(wizard.OutputFolder);
						if (folder != null)
						{
							NavigationControl.ActiveGroup = NavigationControl.FolderPanelIndex;
							NavigationControl.UpdateLibraryView();
							NavigationControl.SelectedFolder = folder;
							_thumbBrowser.Photos.Sync(folder.Directory, true);
						}
					}
					else
						_thumbBrowser.Photos.Sync(NavigationControl.SelectedPhotoFolderPath, true);

					// As in the date-taken editor, the date range is invalidated before the query
					// so it is rebuilt from the results.
					PhotoArchive.InvalidateDateRange();
					PhotoArchive.Query();
				}
			}
			catch (Exception x)
			{
				Log.Exception(x);

				MessageBox.Show("There was an error while working on multiple photos.  " + x.Message, Application.ProductName);
			}
		}
			
		/// <summary>
		/// Command-line arguments come first. args[0] is the program path, so args[1] is either
		/// /import, which starts a transfer from all device types, or a file that is opened if it
		/// exists; any other argument does nothing. Without arguments, the configured StartupAction
		/// picks the task. Each action is tested separately, but only the matching branch runs.
		/// </summary>
		public void RunStartupAction()
		{
			try
			{
				string[] args = Environment.GetCommandLineArgs();
				if (args.Length > 1)
				{
					// we are going to do a single item, so don't wait to show the preview until the end
					_waitingToLoadItem = false;

					if (args[1] == "/import")
					{
						NavigationControl.ImageTransfer(PhotoDeviceType.All);
					}
					else if (System.IO.File.Exists(args[1]))
						UserOpenFile(args[1]);
				}
				else
				{
					if (App.Data.StartupAction == StartupAction.AutoFind)
					{
						AutoFindCommand c = new AutoFindCommand();
						// An unavailable AutoFind command returns from the whole method; no other
						// action can match at that point anyway.
						if (!App.Command.Available(c)) return;

						c.ShowUI(this);
					}

					if (App.Data.StartupAction == StartupAction.Transfer)
						NavigationControl.ImageTransfer(PhotoDeviceType.All);

					if (App.Data.StartupAction == StartupAction.Open)
						UserOpenFile("");

					// Edit opens the file dialog with an empty path and then starts light and
					// color adjustment with false.
					if (App.Data.StartupAction == StartupAction.Edit)
					{
						UserOpenFile("");
						UserAdjustLightColor(false);
					}

					if (App.Data.StartupAction == StartupAction.Order)
						BuyPrints();

					if (App.Data.StartupAction == StartupAction.ViewCD)
						ViewCDPhotos();

					if (App.Data.StartupAction == StartupAction.Print)
						EnterToolMode(ToolMode.Print);
					
					if (App.Data.StartupAction == StartupAction.Create)
						EnterToolMode(ToolMode.Create);

					if (App.Data.StartupAction == StartupAction.WebShare)
						NavigationControl.AddWebAlbum();
				}
			}
			catch (Exception x)
			{
				Log.Exception(x);
			}
		}

		/// <summary>
		/// Returns OK without showing anything when command-line arguments are present or the "Show
		/// Welcome" setting is false. The cast assumes that setting holds a bool. Any exception is
		/// logged and OK is still returned.
		/// </summary>
		public DialogResult WelcomeStartup()
		{
			DialogResult quickAccess = DialogResult.OK;
			try
			{
				string[] args = Environment.GetCommandLineArgs();
				if (args.Length > 1)
					return quickAccess;

				if (!(bool)Config.GetValue("Show Welcome"))
					return quickAccess;

				quickAccess = ShowWelcome();
			}
			catch (Exception x)
			{
				Log.Exception(x);
			}

			return quickAccess;
		}

		/// <summary>
		/// Shows the welcome form modelessly with this form as its owner. It then loops, sleeping
		/// 25 ms and pumping messages, until the form's DialogResult is no longer None, and returns
		/// that value. The caller gets a result like a modal dialog's while window messages keep
		/// being processed.
		/// </summary>
		public DialogResult ShowWelcome()
		{
			Welcome w = new Welcome();
			w.Owner = this;
			w.Show();
			while (w.DialogResult == DialogResult.None)
			{
				Thread.Sleep (25);
				Application.DoEvents();
			}
			return w.DialogResult;
		}

		void UpdateManager_UpdateAvailable(object sender, UpdaterActionEventArgs e)
		{
			try
			{
				Notify notify = new Notify();
				notify.Message = "A Photo Finale update has been found and is automatically being downloaded now.\r\n\r\nYou will be notified when the update is complete.";
				// Display is called through Invoke so it runs on the form's thread, whichever
				// thread raised the updater event.
				Invoke((UIThread.Delegate)notify.Display);
				Log.Trace("Update manager - download started");
			}
			catch (Exception x)
			{
				Log.Exception(x);
			}
		}

		void updateManager_DownloadCompleted(object sender, UpdaterActionEventArgs e)
		{
			try
			{
				Notify notify = new Notify();
				notify.Message = "An update has been received.\r\n\r\nIt will take affect the next time Photo Finale is restarted.";
				Invoke((UIThread.Delegate)notify.Display);
				Log.Trace("Update manager - download completed");
			}
			catch (Exception x)
			{
				Log.Exception(x);
			}
		}

		void UpdateManager_UpdateNotNeeded(object sender, UpdaterActionEventArgs e)
		{
			try
			{
				// When no update is needed, the updater is stopped and nothing is shown to the
				// user.
				App.Data.UpdateManager.StopUpdater();

				Log.Trace("Update manager - update not needed");
			}
			catch (Exception x)
			{
				Log.Exception(x);
			}
		}
		
		// MAIN VIEWER LIST

		void displayDetailList_Leave(object sender, System.EventArgs e)
		{
			 // Leaving the detail list sends keyboard focus back to the viewer.
			 this._viewer.Focus();
		}
		
		private void thumbBrowser_ThumbDoubleClick(PhotoInfo photoInfo)
		{
			UserAdjustLightColor(true);
		}

		private void getPhotos_AddFolder_Click(object sender, System.EventArgs e)
		{
			NavigationControl.UserAddPhotos();
		}

		private void menuItemDeleteWebPhoto_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedPhotos();
		}

		private void menuItemRenameWebPhoto_Click(object sender, System.EventArgs e)
		{
			RenameFile();
		}

		private void menuItemWebPhotoProperties_Click(object sender, System.EventArgs e)
		{
			ShowViewerProperties();
		}

		private void menuItemDeleteWebPhotos_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedPhotos();
		}

		private void menuItem_DownloadWebPhoto_Click(object sender, System.EventArgs e)
		{
			SaveWebPhoto();
		}

		private void menuItemDownloadWebPhotos_Click(object sender, System.EventArgs e)
		{
			SaveMultipleWebPhotos();
		}

		private void ThumbContextMenu_Folders_RenameMultiple_Batch_Click(object sender, System.EventArgs e)
		{
			WorkOnMultiplePhotos();
		}

		private void ThumbContextMenu_Folders_WorkOnMultiple_Click(object sender, System.EventArgs e)
		{
			WorkOnMultiplePhotos();
		}

		// rating handler

		void ratingControl_ValueChanged(RatingPanel control)
		{
			// Does nothing when no photos are selected. Otherwise plays a click, sets the
			// control's rating on every selected photo, and either re-sorts the archive results
			// (when they are sorted by rating) or just repaints the browser.
			try
			{
				if (_thumbBrowser.SelectedPhotos.Count < 1)
					return;

				Win32.PlaySoundAsync("click.wav");

				foreach (PhotoInfo p in _thumbBrowser.SelectedPhotos)
					p.Rating = control.Rating;

				if (PhotoArchive.QueryItems.SortField == Base.SortField.Rating)
					PhotoArchive.QueryItems.Sort();
				else
					_thumbBrowser.InvalidateDisplay();
			}
			catch (Exception x)
			{
				Log.Exception(x);
			}
		}

		/// <summary>
		/// A remote photo in the viewer leads to a download prompt instead of an edit. With one
		/// photo selected, the command's dialog edits that photo's file; on OK the change is
		/// applied, the photo is marked not cached and the archive is queried again. With two or
		/// more photos selected, the batch wizard opens with the command preset.
		/// </summary>
		void UserSetItemCaption()
		{
			try
			{
				if (_viewer.PhotoInfo != null && _viewer.PhotoInfo.Remote)
				{
					PromptWebPhotoDownload();
					return;
				}

				SetCaptionCommand c = new SetCaptionCommand();
				if (!App.Command.Available(c))
					return;
				if (_thumbBrowser.SelectedPhotos.Count == 0)
					return;

				if (_thumbBrowser.SelectedPhotos.Count == 1)
				{
					PhotoInfo photoInfo = _thumbBrowser.SelectedPhotos[0];
					c.FileInfo = photoInfo.FileInfo;
					DialogResult result = c.ShowUI(this);
					if (DialogResult.OK == result)
					{
					    c.Do();
						// Clearing Cached is meant to make the next query pick up the edited
						// caption instead of the earlier values.
						photoInfo.Cached = false;
						PhotoArchive.Query();
					}
				}
				else
					WorkOnMultiplePhotos(c);
			}
			catch (Exception x)
			{
				Log.Exception (x);
			}
		}

		/// <summary>
		/// Follows the same flow as UserSetItemCaption, using the description command.
		/// </summary>
		void UserSetItemDescription()
		{
			try
			{
				if (_viewer.PhotoInfo != null && _viewer.PhotoInfo.Remote)
				{
					PromptWebPhotoDownload();
					return;
				}

				SetDescriptionCommand c = new SetDescriptionCommand();
				if (!App.Command.Available(c))
					return;
				if (_thumbBrowser.SelectedPhotos.Count == 0)
					return;

				if (_thumbBrowser.SelectedPhotos.Count == 1)
				{
					PhotoInfo photoInfo = _thumbBrowser.SelectedPhotos[0];
					c.FileInfo = photoInfo.FileInfo;
					DialogResult result = c.ShowUI(this);
					if (DialogResult.OK == result)
					{
					    c.Do();
						photoInfo.Cached = false;
						PhotoArchive.Query();
					}
				}
				else
					WorkOnMultiplePhotos(c);
			}
			catch (Exception x)
			{
				Log.Exception (x);
			}
		}

		/// <summary>
		/// Follows the same flow as UserSetItemCaption, but also invalidates the date range before
		/// querying, because the edit changes a date.
		/// </summary>
		void UserSetItemDateTaken()
		{
			try
			{
				if (_viewer.PhotoInfo != null && _viewer.PhotoInfo.Remote)
				{
					PromptWebPhotoDownload();
					return;
				}

				SetDateTakenCommand c = new SetDateTakenCommand();
				if (!App.Command.Available(c))
					return;
				if (_thumbBrowser.SelectedPhotos.Count == 0)
					return;

				if (_thumbBrowser.SelectedPhotos.Count == 1)
				{
					PhotoInfo photoInfo = _thumbBrowser.SelectedPhotos[0];
					c.FileInfo = photoInfo.FileInfo;
					DialogResult result = c.ShowUI(this);
					if (DialogResult.OK == result)
					{
					    c.Do();
						photoInfo.Cached = false;
						PhotoArchive.InvalidateDateRange();
						PhotoArchive.Query();
					}
				}
				else
					WorkOnMultiplePhotos(c);
			}
			catch (Exception x)
			{
				Log.Exception (x);
			}
		}

		private void toolbar_Delete_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedPhotos();
		}



		private void ImageToolBarViewer_Zoom1to1Click(object sender, System.EventArgs e)
		{
			_viewer.ZoomMode = ViewerZoomMode.Actual;
			_viewer.Zoom = 1;
		}

		private void menuItem_ZoomIn_Click(object sender, System.EventArgs e)
		{
			ZoomInMainViewer();
		}

		private void menuItem_ZoomOut_Click(object sender, System.EventArgs e)
		{
			ZoomOutMainViewer();
		}

		private void menuItem_ZoomFit_Click(object sender, System.EventArgs e)
		{
			_viewer.ZoomMode = ViewerZoomMode.Fit;
		}

		private void menuItem_Zoom1to1_Click(object sender, System.EventArgs e)
		{
			_viewer.ZoomMode = ViewerZoomMode.Actual;
			_viewer.Zoom = 1;
		}

		private void menuItem_SetCaption_Click(object sender, System.EventArgs e)
		{
			UserSetItemCaption();
		}

		private void contextMenuItem_SetCaption_Click(object sender, System.EventArgs e)
		{
			UserSetItemCaption();
		}

		private void contextMenuItem_SetCaptionMultiple_Click(object sender, System.EventArgs e)
		{
			UserSetItemCaption();
		}

		private void contextMenuItem_SetCaptionWeb_Click(object sender, System.EventArgs e)
		{
		}

		private void contextMenuItem_SetCaptionWebMultiple_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItem_SetDateTaken_Click(object sender, System.EventArgs e)
		{
			UserSetItemDateTaken();
		}

		private void contextMenuItem_SetDateTaken_Click(object sender, System.EventArgs e)
		{
			UserSetItemDateTaken();
		}

		private void contextMenuItem_SetDateTakenMultiple_Click(object sender, System.EventArgs e)
		{
			UserSetItemDateTaken();
		}

		private void contextMenuItem_SetDateTakenWeb_Click(object sender, System.EventArgs e)
		{
		}

		private void contextMenuItem_SetDateTakenWebMultiple_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItem_SetDescriptionMainMenu_Click(object sender, System.EventArgs e)
		{
			UserSetItemDescription();
		}

		private void menuItem_SelectAll_Click(object sender, System.EventArgs e)
		{
			_thumbBrowser.SelectAll();
		}


		/// <summary>
		/// Restoring the original settings here only resets the navigation panel to Large.
		/// </summary>
		private void menuItem_RestoreOriginalSettings_Click(object sender, System.EventArgs e)
		{
			NavigationControl.DisplayMode = NavigationPanelDisplay.Large;
		}

		private void menuItem_Calendar_Show_Click(object sender, System.EventArgs e)
		{
			SetCalendarDisplay(CalendarVisible.Show);
		}

		private void menuItem_Calendar_Hide_Click(object sender, System.EventArgs e)
		{
			SetCalendarDisplay(CalendarVisible.Hide);
		}

		private void menuItem_NavigationPanelSize_Large_Click(object sender, System.EventArgs e)
		{
			NavigationControl.DisplayMode = NavigationPanelDisplay.Large;
		}

		private void menuItem_NavigationPanelSize_Small_Click(object sender, System.EventArgs e)
		{
			NavigationControl.DisplayMode = NavigationPanelDisplay.Small;
		}

		private void menuItem_ToolbarSize_Hide_Click(object sender, System.EventArgs e)
		{
			mainToolPanel.DisplayMode = ToolbarDisplay.Hide;
		}

		private void menuItem_ToolbarSize_Small_Click(object sender, System.EventArgs e)
		{
			mainToolPanel.DisplayMode = ToolbarDisplay.Small;
		}

		private void menuItem_ToolbarSize_Large_Click(object sender, System.EventArgs e)
		{
			mainToolPanel.DisplayMode = ToolbarDisplay.Large;
		}

		// main menu

		private void menuItem_Crop_Click(object sender, System.EventArgs e)
		{
			// The crop, red-eye and straighten items switch the form into the matching tool mode.
			// Both straighten menu items and the toolbar button use ToolMode.Straighten.
			EnterToolMode(ToolMode.Crop);
		}

		private void menuItem_RemoveRedEye_Click(object sender, System.EventArgs e)
		{
			EnterToolMode(ToolMode.RedEye);
		}

		private void menuItem_Straighten_Click(object sender, System.EventArgs e)
		{
			EnterToolMode(ToolMode.Straighten);
		}

		private void menuItemStraighten2_Click(object sender, System.EventArgs e)
		{
			EnterToolMode(ToolMode.Straighten);
		}
		
		// sorting '''''''''''''''''''''''

		private void menuItem_SortFilename_Click(object sender, System.EventArgs e)
		{
			// Each sort item passes its own SortField to SortThumbs. Date taken maps to
			// SortField.Date, and date changed maps to SortField.DateModified.
			SortThumbs(SortField.Filename);
		}

		private void menuItem_SortRating_Click(object sender, System.EventArgs e)
		{
			SortThumbs(SortField.Rating);
		}

		private void menuItem_SortCaption_Click(object sender, System.EventArgs e)
		{
			SortThumbs(SortField.Caption);
		}

		private void menuitem_SortDateTaken_Click(object sender, System.EventArgs e)
		{
			SortThumbs(SortField.Date);
		}
		
		private void menuitem_SortDateChanged_Click(object sender, System.EventArgs e)
		{
			SortThumbs(SortField.DateModified);
		}

		private void menuItem_SortFileSize_Click(object sender, System.EventArgs e)
		{
			SortThumbs(SortField.Size);
		}

		private void menuItem_SortFileFormat_Click(object sender, System.EventArgs e)
		{
			SortThumbs(SortField.Format);
		}

		private void menuItem_SortMegapixels_Click(object sender, System.EventArgs e)
		{
			SortThumbs(SortField.Megapixels);
		}

		private void menuItem_SortCameraModel_Click(object sender, System.EventArgs e)
		{
			SortThumbs(SortField.CameraModel);
		}

		private void menuItem_Search_Click(object sender, System.EventArgs e)
		{
			ShowAdvancedSearch(true, true);
		}

		private void menuItem_WebShare_Click(object sender, System.EventArgs e)
		{
			NavigationControl.AddWebAlbum();
		}

		private void menuItem_RemoveWebAlbum_Click(object sender, System.EventArgs e)
		{
			NavigationControl.RemoveWebAlbum();
		}

		private void menuItem_WebAlbumProperties_Click(object sender, System.EventArgs e)
		{
			NavigationControl.EditWebAlbumProperties();
		}

		private void menuItem_MemberInfo2_Click(object sender, System.EventArgs e)
		{
			ShowMemberInfo();
		}

		private void ImageToolBarViewer_StraightenClick(object sender, System.EventArgs e)
		{
			EnterToolMode(ToolMode.Straighten);
		}

		private void menuItem_StackSelectedPhotos_Click(object sender, System.EventArgs e)
		{
			_thumbBrowser.CreateStack();
		}

		private void menuItem_UnstackPhotos_Click(object sender, System.EventArgs e)
		{
			_thumbBrowser.RemoveStack();
		}
    }
}
