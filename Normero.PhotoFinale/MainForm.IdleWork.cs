/*
 * Handles menu commands (sorting, help, display detail, device transfer), photo ordering, and a
 * two-phase idle routine for MainForm. Each time IdleWork is raised after the constructor flag is
 * set, it first runs a one-time initialization: it restores panel sizes and saved sort settings,
 * loads the folder and library views, then sets StartupCompletePrimaryThread. On later passes it
 * refreshes menu state and starts the one-time update thread. It also loads the first photo when
 * PhotoArchive_QueryEnd has set _waitingToLoadItem, and applies dealer options and automatic
 * sign-in once the brand finishes loading. The update thread then polls forever for a file path
 * left by another process and opens it on the UI thread.
 */
using System;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Net;
using Normero.Platform.Security;
using Normero.POS;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Slideshow;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Order;
using Normero.ApplicationUpdater;
using GarlaRa;

namespace Normero.PhotoFinale 
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both sort-order handlers go through SortOrder, so the choice is saved to Config as well
		/// as applied to the current query items.
		/// </summary>
		private void menuItem_SortOrder_Descending_Click(object sender, System.EventArgs e)
		{
			SortOrder(PhotoSortOrder.Descending);
		}

		private void menuItem_SortOrder_Ascending_Click(object sender, System.EventArgs e)
		{
			SortOrder(PhotoSortOrder.Ascending);
		}

		private void helpMenu_About_Click(object sender, System.EventArgs e)
		{
			About aboutForm = new About();
			aboutForm.ShowDialog(this);
			// A form shown with ShowDialog is not disposed when it closes, so it is released here
			// after the dialog returns.
			aboutForm.Dispose();
		}

		private void helpMenu_Contents_Click(object sender, System.EventArgs e)
		{
			QuickHelp.ShowContents();
		}

		private void helpMenu_Index_Click(object sender, System.EventArgs e)
		{
			QuickHelp.ShowIndex();
		}

		private void helpMenu_Tutorial_Click(object sender, System.EventArgs e)
		{
			QuickHelp.ShowTutorials();
		}

		private void helpMenu_Search_Click(object sender, System.EventArgs e)
		{
			QuickHelp.ShowSearch();
		}

		private void menuItem_Exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		private void menuPhotoProperties_Click(object sender, System.EventArgs e)
		{
			ShowViewerProperties();
		}

		private void orderWizardMenuItem_Click(object sender, System.EventArgs e)
		{
			BuyPrints();
		}

		/// <summary>
		/// Runs three guards in order (clock error, missing dealer, ordering disabled), each
		/// showing a message and returning. Then it either runs the in-app wizard for the PFLab
		/// service or opens the order web page. The finally block re-enables the form on every
		/// path, including the early returns.
		/// </summary>
		public void BuyPrints()
		{
			try
			{
				Log.Trace("User has selected the ordering feature.");

				if (App.Data.Brand.TimeErrorOccurred)
				{
					String str = "A service error has occurred.  Please make sure the date and time are set correctly on this system.  To do this follow these steps:\r\n\r\n";
						str += "Open the Date Time option in the Windows Control Panel\r\n";
						str += "   - Check that the date and time are correct\r\n";
						str += "   - Check that the AM/PM setting is correct\r\n";
						str += "   - Check that the time zone is correct\r\n";

					MessageBox.Show(str, Application.ProductName);
					return;
				}

				if (App.Data.Brand.PFLabDealer == null)
				{
					MessageBox.Show("Ordering AppDef is not available.", Application.ProductName);
					return;
				}

				if (!App.Data.OrderingEnabled)
				{
					MessageBox.Show("Ordering is not enabled for your location.", Application.ProductName);
					return;
				}

				if (App.Data.OrderService == OrderServiceType.PFLab)
					StartNewOrderWizard();
				else
				{
					// If OrderSite is the empty string, the brand's WebSite is used instead;
					// Process.Start then opens the URL with the system's default handler.
					String url = App.Data.Brand.OrderSite;
					if (url == "")
						url = App.Data.Brand.WebSite;
					Log.Trace("BuyPrints launching URL: " + url);
					System.Diagnostics.Process.Start(url);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Photo ordering error.\r\n\r\nPlease report this message to support: " + e.Message, Application.ProductName);
				Log.Exception(e);
			}
			finally
			{
				this.Enabled = true;
			}
		}


		/// <summary>
		/// Exceptions from any step, including the wizard and the CD folder delete, are shown with
		/// their message and logged rather than rethrown.
		/// </summary>
		public void StartNewOrderWizard()
		{
			try
			{
				if ((bool)Config.GetValue("Direct Order Enabled"))
				{
					// Any status other than Ready ends the method with no message to the user.
					ServerStatus s = DirectOrder.TestConnection();

					// if failed - abort
					if (s != ServerStatus.Ready)
						return;

					// These are the same Config keys AutomaticSignin reads, so blanking them here
					// also changes what a later automatic sign-in finds.
					Config.SetValue("My EMail Address", "");
					Config.SetHiddenStringValue("My Password", "");
				}

				// In in-store mode the browser must hold at least one photo; outside that mode an
				// empty browser still reaches the wizard.
				if (App.Data.InStoreOrderingEnabled)
				{
					if (_thumbBrowser.Photos.Count == 0)
					{
						MessageBox.Show(
							"There are no photos selected.  Please choose 'Get Photos' to retreive your photos.",
							Application.ProductName);
						return;
					}
				}

				if (NavigationControl.ActiveGroup == NavigationControl.WebPanelIndex)
				{
					MessageBox.Show(
						"To order photos from a web album, right click on the web album and choose 'Show Web Page...'.",
						Application.ProductName);
					return;
				}

				// The first argument is a description such as "ProductName, Package: X, Version:
				// Y". The wizard also gets the dealer code, the browser's default "Order"
				// collection and this form, and the using block disposes it after the modal dialog
				// closes.
				using (OrderWizard wizard = new OrderWizard(
					App.Data.ProductName + ", Package: " + App.Data.Package.ToString() + ", Version: " + App.Data.VersionString,
					App.Data.Brand.PFLabDealer.DealerCode,
					_thumbBrowser.GetDefaultPhotoCollection("Order"),
					this))
				{
					wizard.OrderCDAllowed = true;
					wizard.ShowDialog(this);

					// When the user picks a CD order, the CD dialog works from the wizard's
					// folder, and that folder is deleted recursively only after the dialog closes.
					if (wizard.OrderCDSelected)
					{
						using (CreateOrderDVD cdForm = new CreateOrderDVD(wizard.OrderCDPath))
							cdForm.ShowDialog(this);
						System.IO.Directory.Delete(wizard.OrderCDPath, true);
					}
				}

				// In in-store mode the photo data, viewer and sign-in session are cleared after
				// every wizard run, whether or not an order was placed.
				if (App.Data.InStoreOrderingEnabled)
				{
					this.ResetPhotoData(false);
					_viewer.Clear();
					AuthenticationService.Logoff();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Photo ordering error.\r\n\r\nPlease report this message to support: " + e.Message, Application.ProductName);
				Log.Exception(e);
			}
		} 

		/// <summary>
		/// The four display-detail handlers only switch the browser's DisplayDetail mode.
		/// </summary>
		private void menuItem_PhotoOnly_Click(object sender, System.EventArgs e)
		{
			_thumbBrowser.DisplayDetail = DisplayDetail.PhotoOnly;
		}

		private void menuItem_SomeDetail_Click(object sender, System.EventArgs e)
		{
			_thumbBrowser.DisplayDetail = DisplayDetail.SomeDetail;
		}

		private void menuItem_MoreDetail_Click(object sender, System.EventArgs e)
		{
			_thumbBrowser.DisplayDetail = DisplayDetail.MoreDetail;
		}

		private void menuItem_TableView_Click(object sender, System.EventArgs e)
		{
			_thumbBrowser.DisplayDetail = DisplayDetail.TableView;
		}

		/// <summary>
		/// The folder context-menu sort items reuse the main-menu handlers, so both routes sort the
		/// same way; Title maps to the caption sort and Date to the date-taken sort.
		/// </summary>
		private void photoFoldersListContextMenu_SortFilename_Click(object sender, System.EventArgs e)
		{
			menuItem_SortFilename_Click(sender, e);
		}

		private void photoFoldersListContextMenu_SortFileSize_Click(object sender, System.EventArgs e)
		{
			menuItem_SortFileSize_Click(sender, e);
		}

		private void photoFoldersListContextMenu_SortTitle_Click(object sender, System.EventArgs e)
		{
			menuItem_SortCaption_Click(sender, e);
		}

		private void photoFoldersListContextMenu_SortDate_Click(object sender, System.EventArgs e)
		{
			menuitem_SortDateTaken_Click(sender, e);
		}

		/// <summary>
		/// Transfer failures are logged and reported with a generic message instead of propagating
		/// out of the click handler.
		/// </summary>
		private void menuItem_ImageTransfer_Click(object sender, System.EventArgs e)
		{
			try
			{
				NavigationControl.ImageTransfer(PhotoDeviceType.DeviceCamera);
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show("There was an error reading photos.", Application.ProductName);
			}
		}

		private void menuItem_ScannerImageTransfer_Click(object sender, System.EventArgs e)
		{
			try
			{
				NavigationControl.ImageTransfer(PhotoDeviceType.DeviceScanner);
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show("There was an error accessing the scanner.", Application.ProductName);
			}
		}

		private void menuItem_AutoFind_Click(object sender, System.EventArgs e)
		{
			AutoFindCommand autoFindCommand = new AutoFindCommand();
			// When the command is not available the click does nothing and shows no message.
			if (!App.Command.Available(autoFindCommand))
				return;
			autoFindCommand.ShowUI(this);
		} // menuItem_AutoFind_Click

		/// <summary>
		/// The saved integer is read back and cast to SortField during the idle initialization;
		/// when QueryItems is null the setting is not saved either.
		/// </summary>
		private void SortThumbs(SortField sortField)
		{
			if (PhotoArchive.QueryItems != null)
			{
				Config.SetValue("SortField", (int)sortField);
				PhotoArchive.QueryItems.SortField = sortField;
				PhotoArchive.QueryItems.Sort();
			}
		}

		private void SortOrder(PhotoSortOrder sortOrder)
		{
			if (PhotoArchive.QueryItems != null)
			{
				Config.SetValue("SortOrder", (int)sortOrder);
				PhotoArchive.QueryItems.SortOrder = sortOrder;
				PhotoArchive.QueryItems.Sort();
			}
		}

		/// <summary>
		/// Auto-selects the first photo after a query ends. It exits early when "Query Changes
		/// Viewer" is off, when the process has any command-line argument (argv[0] is the program
		/// path, so length over 1), or when the browser has no photos. The finally clears
		/// _waitingToLoadItem on every path, so each query end triggers at most one attempt.
		/// </summary>
		private void LoadFirstPhoto()
		{
			try
			{
				if (!(bool)Config.GetValue("Query Changes Viewer"))
					return;

				string [] argv = Environment.GetCommandLineArgs();

				// Don't auto load if a file is specified on the command line
				if (argv.Length > 1)
					return;

				if (_thumbBrowser.Photos == null || _thumbBrowser.Photos.Count == 0)
					return;

				_waitingToLoadItem = false;

				_thumbBrowser.SetSingleSelectedPhoto(_thumbBrowser.GetSpecialPositionPhoto(SelectedThumbPosition.First, true));
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
			finally
			{
				_waitingToLoadItem = false;
			}
		}

		private void PhotoArchive_QueryEnd()
		{
			// A query with zero results leaves the flag unchanged rather than clearing it.
			if (PhotoArchive.QueryItems.Count > 0)
				_waitingToLoadItem = true;
		}

		private void IdleWork(object sender, System.EventArgs e)
		{
			// Steady-state branch, reached on every pass after the initialization below has set
			// StartupCompletePrimaryThread.
			if (StartupCompleteConstructor && StartupCompletePrimaryThread)
			{
				ValidateUI();
				// BeginCheckForUpdates returns at once after its first attempt, so calling it on
				// every pass costs little.
				BeginCheckForUpdates();

				if (_waitingToLoadItem)
					LoadFirstPhoto();

				if (App.Data.Brand.BackgroundLoadComplete)
				{
					// StartupCompleteBrand makes the dealer-option and sign-in block run once, on
					// the first pass after the brand reports its background load complete.
					if (!StartupCompleteBrand)
					{
						StartupCompleteBrand = true;
						ValidateDealerOptions();
						NavigationControl.ValidateDealerOptions();

						// Fill in stored last sign in if available
						AutomaticSignin();
					}
				}
			}
			else if (StartupCompleteConstructor && !StartupCompletePrimaryThread)
			{
				// Initialization branch: it runs once because it ends by setting
				// StartupCompletePrimaryThread. Until StartupCompleteConstructor is true, neither
				// branch runs.
				Log.Trace("Idle initialization started");

				// The Config values are unboxed directly, so a stored value of another type throws
				// here.
				int panelHeight = (int)Config.GetValue("Thumb Panel Height");
				int folderPanelWidth = (int)Config.GetValue("Folder Panel Width");

				thumbOuterPanel.Height	= panelHeight;
				folderPanel.Width		= folderPanelWidth;

				// Only the first root node of the category tree is made visible.
				if (NavigationControl.CategoryTreeView.Nodes.Count > 0)
					NavigationControl.SetBranchVisibility(NavigationControl.CategoryTreeView.Nodes[0], true);

				NavigationControl.LoadFolderListView();

				// These read back the integers stored by SortThumbs and SortOrder; they are
				// assigned to the query items without calling Sort().
				SortField sortField = (SortField)Config.GetValue("SortField");
				PhotoSortOrder sortOrder = (PhotoSortOrder)Config.GetValue("SortOrder");
				PhotoArchive.QueryItems.SortField = sortField;
				PhotoArchive.QueryItems.SortOrder = sortOrder;

				NavigationControl.UpdateLibraryView();
				calendarView.Refresh();

				// Set selected for first query item to display data in UI
				if (NavigationControl.ActiveGroup == NavigationControl.LibraryPanelIndex)
				{
					// Photos may be null here, so it is checked before Count, and the first photo
					// is selected only in the library panel.
					if (_thumbBrowser.Photos != null)
					{
						if (_thumbBrowser.Photos.Count > 0)
							_thumbBrowser.SetSingleSelectedPhoto(_thumbBrowser.Photos[0], true);
					}
				}

				// ValidateUI and BeginCheckForUpdates both test this flag, so they stay inactive
				// until this point; the flag is set before RunStartupAction runs.
				StartupCompletePrimaryThread = true;

				RunStartupAction();

				Log.Trace("Idle initialization completed");
			}
		}

		/// <summary>
		/// Signs in with the stored credentials only when automatic sign-in is on, no user is
		/// signed in, in-store mode is off, both values pass CheckValid and a dealer exists. Each
		/// failed condition returns quietly.
		/// </summary>
		private void AutomaticSignin()
		{
			try
			{
				if ((bool)Config.GetValue("Sign In Automatically"))
				{
					if (AuthenticationService.IsAuthenticated)
						return;

					// don't sign in if in lab mode
					bool inMode = (bool)Config.GetValue("InStore Ordering Interface Enabled");
					if (inMode)
						return;

					string			email		= (string)Config.GetValue("My EMail Address");
					string			password	= Config.GetHiddenStringValue("My Password");

					if (!CheckValid.EMail(email) || !CheckValid.Password(password))
						return;

					if (App.Data.Brand.PFLabDealer == null)
						return;

					// The brand's AccountName is passed as the credential's domain; a false result
					// is logged with the email address, not thrown.
					bool status = AuthenticationService.Logon(new NetworkCredential(email, password, App.Data.Brand.AccountName));

					if (!status)
						Log.Exception("Signin on startup failed for: " + email);
				}
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
		}

		/// <summary>
		/// Reads the first line of ProcessArgumentsFile as a full path and opens that file. An
		/// empty file yields null from ReadLine, which File.Exists treats as missing. The return
		/// for a missing target leaves through the finally only, so the delete below runs only
		/// after an open attempt or a caught exception.
		/// </summary>
		private void LoadFileFromOtherProcess()
		{
			if (!File.Exists(App.Data.ProcessArgumentsFile))
				return;

			TextReader file = null;

			try
			{
				file = File.OpenText(App.Data.ProcessArgumentsFile);
				string fullFileName = file.ReadLine();

				if (!File.Exists(fullFileName))
				{
					Log.Trace("Leave - LoadFileFromOtherProcess - No File");
					return;
				}

				// On the polling thread InvokeRequired is true, and Invoke blocks until the UI
				// thread has run UserOpenFile.
				if (this.InvokeRequired)
					this.Invoke(_userOpenFileDelegate, new object[] { fullFileName });
				else
					UserOpenFile(fullFileName);
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
			finally
			{
				// The reader must be closed before the delete below, since the stream opened by
				// OpenText does not share delete access.
				if (file != null)
					file.Close();
			}

			try
			{
				File.Delete(App.Data.ProcessArgumentsFile);
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
		} // LoadFileFromOtherProcess

		/// <summary>
		/// Flags one attempt per run before reading the setting, so when automatic updates are off
		/// no thread starts and no later pass retries.
		/// </summary>
		private void BeginCheckForUpdates()
		{
			try
			{
				if (!this.StartupCompletePrimaryThread || _backgroundCheckAttempted)
					return;

				_backgroundCheckAttempted = true;	// allow only 1 try

				if ((bool)Config.GetValue("Download Updates Automatically"))
				{
					ThreadStart start = new ThreadStart(CheckForUpdatesOnBackgroundThread);
					// The thread runs at below-normal priority, and the field is cleared by the
					// thread itself when its loop ends.
					backgroundCheckThread = new Thread(start);
					backgroundCheckThread.Priority = ThreadPriority.BelowNormal;
					backgroundCheckThread.Start();
				}
			}
			catch (Exception ex) 
			{ 
				Log.Exception(ex);
			}
		}

		/// <summary>
		/// Waits one second, runs the update check, then polls every 500 ms for files from other
		/// processes. File polling therefore happens only when "Download Updates Automatically" was
		/// on. The loop ends only through an exception or an abort.
		/// </summary>
		private void CheckForUpdatesOnBackgroundThread()
		{
			try
			{
				Thread.Sleep(1000);
				CheckForUpdates();
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}

			try
			{
				while (true)
				{
					// Loop so other file opening instances can run for a long period of time
					LoadFileFromOtherProcess();
					Thread.Sleep(500);
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
			finally
			{
				backgroundCheckThread = null;
			}
		} // CheckForUpdatesOnBackgroundThread

		private void CheckForUpdates()
		{
			try
			{
				Log.Trace("Initialize update manager");
				// The manager is stored in App.Data, and all six handlers are attached before
				// StartUpdater is called.
				App.Data.UpdateManager = new ApplicationUpdateManager();
				App.Data.UpdateManager.UpdateFailed += new UpdateFailedEventHandler(this.UpdateManager_UpdateFailed);
				App.Data.UpdateManager.FilesValidationFailed += new UpdaterActionEventHandler(this.UpdateManager_FilesValidationFailed);
				App.Data.UpdateManager.ManifestValidationFailed += new UpdaterActionEventHandler(this.UpdateManager_ManifestValidationFailed);
				App.Data.UpdateManager.DownloadCompleted += new UpdaterActionEventHandler(this.updateManager_DownloadCompleted);
				App.Data.UpdateManager.UpdateNotNeeded += new UpdaterActionEventHandler(this.UpdateManager_UpdateNotNeeded);
				App.Data.UpdateManager.UpdateAvailable += new UpdaterActionEventHandler(this.UpdateManager_UpdateAvailable);
				App.Data.UpdateManager.StartUpdater();
				Log.Trace("Initialize update manager completed");
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex) 
			{ 
				Log.Exception(ex);
			}
		}

		/// <summary>
		/// Does nothing until the idle initialization has completed; after that it refreshes
		/// undo/redo captions, simple menu states, option elements and the main tool panel on each
		/// pass.
		/// </summary>
		private void ValidateUI()
		{
			if (!StartupCompletePrimaryThread)
				return;

			ValidateUndoRedo();
			ValidateSimpleElements();
			ValidateOptionElements();
			ValidateMainToolPanel();
		}

		/// <summary>
		/// Recomputes Enabled and Visible for menu and toolbar items from the browser selection,
		/// the viewer state, the tool mode and in-store mode on every idle pass.
		/// </summary>
		private void ValidateSimpleElements()
		{
			// Need to know if the selected photo has any stacked images
			PhotoInfo selectedPhotoInfo = null;
			// The stack menu items need exactly one selected photo with a nonzero StackLevel; with
			// several selected, selectedPhotoInfo stays null and they are disabled.
			if (_thumbBrowser.SelectedPhotos.Count == 1)
				selectedPhotoInfo = _thumbBrowser.SelectedPhotos[0];

			if (_thumbBrowser.Photos != null)
			{
				subMenu_Sort.Enabled = true;

				menuItem_InfoDisplayed.Enabled = true;
				menuItem_RemoveFolder.Enabled = true;

				// Every item of the info submenu is unchecked on each pass while photos exist;
				// nothing in this method sets them back.
				for (int i = 0; i < menuItem_InfoDisplayed.MenuItems.Count; i++)
					menuItem_InfoDisplayed.MenuItems[i].Checked = false;
			}
			else
			{					
				subMenu_Sort.Enabled = false;
				menuItem_InfoDisplayed.Enabled = false;
				menuItem_RemoveFolder.Enabled = false;
			}

			if (selectedPhotoInfo != null && selectedPhotoInfo.StackLevel != 0)
			{
				menuItem_ShowStackView.Enabled = true;
				menuItem_UnstackPhotos.Enabled = true;
			}
			else
			{
				menuItem_ShowStackView.Enabled = false;
				menuItem_UnstackPhotos.Enabled = false;
			}

			// A null or empty photo list disables multiple rename and both slideshow items.
			if (_thumbBrowser.Photos != null && _thumbBrowser.Photos.Count > 0)
			{
				menuItem_RenameMultiple.Enabled = true;
				menuItem_SlideShow.Enabled = true;
				menuItem_SlideShow2.Enabled = true;
			}
			else
			{
				menuItem_RenameMultiple.Enabled = false;
				menuItem_SlideShow.Enabled = false;
				menuItem_SlideShow2.Enabled = false;
			}

			// Save also needs PhotoInfo, while the editing items below need only a loaded image in
			// Main tool mode.
			if (_viewer.ImageLoaded && _viewer.PhotoInfo != null && _toolMode == ToolMode.Main)
				menuItem_Save.Enabled = true;
			else
				menuItem_Save.Enabled = false;

			if (_viewer.ContentLoaded)
				menuItem_PhotoProperties.Enabled = true;
			else
				menuItem_PhotoProperties.Enabled = false;

			if (calendarView.Visible)
			{
				// Only the advanced panel's caption is compared; the simple panel's is updated
				// with it, and both are written only when the text would change.
				if (SearchPanelAdvanced.ToggleCalendar.Text != "Hide Calendar")
				{
					SearchPanelAdvanced.ToggleCalendar.Text = "Hide Calendar";
					SearchPanelSimple.ToggleCalendar.Text = "Hide Calendar";
				}
			}
			else
			{
				if (SearchPanelAdvanced.ToggleCalendar.Text != "Show Calendar")
				{
					SearchPanelAdvanced.ToggleCalendar.Text = "Show Calendar";
					SearchPanelSimple.ToggleCalendar.Text = "Show Calendar";
				}
			}

			if (_viewer.ImageLoaded && _toolMode == ToolMode.Main)
			{
				menuItem_LightColor.Enabled = true;
				effectsMenu_BlackAndWhite.Enabled = true;
				effectsMenu_Sepia.Enabled = true;
				menuItem_AutoFix.Enabled = true;
				menuItem_AutoLight.Enabled = true;
				effectsMenu_SoftFocus.Enabled = true;
				menuItem_Straighten.Enabled = true;
				menuItem_Straighten2.Enabled = true;
				menuItem_RemoveNoise.Enabled = true;
				menuItem_Resize.Enabled = true;
				menuItem_Mirror.Enabled = true;
				menuItem_Flip.Enabled = true;
				editMenu_CopyPhoto.Enabled = true;
				subMenu_Effects.Enabled = true;
				menuItem_SaveAs.Enabled = true;
				menuItem_SetWallpaper.Enabled = true;
				subMenu_Correct.Enabled = true;
				subMenu_Rotate.Enabled = true;
				ThumbContextMenu_Folders_EditPhoto.Enabled = true;
				menuItem_AddText.Enabled = true;
				menuItem_AddGraphic.Enabled = true;
			}
			else
			{
				menuItem_LightColor.Enabled = false;
				effectsMenu_BlackAndWhite.Enabled = false;
				effectsMenu_Sepia.Enabled = false;
				menuItem_AutoLight.Enabled = false;
				menuItem_AutoFix.Enabled = false;
				effectsMenu_SoftFocus.Enabled = false;
				menuItem_Straighten.Enabled = false;
				menuItem_Straighten2.Enabled = false;
				menuItem_RemoveNoise.Enabled = false;
				menuItem_Resize.Enabled = false;
				menuItem_Mirror.Enabled = false;
				menuItem_Flip.Enabled = false;
				editMenu_CopyPhoto.Enabled = false;
				subMenu_Effects.Enabled = false;
				menuItem_SaveAs.Enabled = false;
				menuItem_SetWallpaper.Enabled = false;
				subMenu_Correct.Enabled = false;
				subMenu_Rotate.Enabled = false;
				ThumbContextMenu_Folders_EditPhoto.Enabled = false;
				menuItem_AddText.Enabled = false;
				menuItem_AddGraphic.Enabled = false;
			}

			// In-store mode hides the printing, folder-adding, scanner and auto-find items, along
			// with a separator.
			if (App.Data.InStoreOrderingEnabled)
			{
				menuItem_PrintSetup.Visible = false;
				menuItem_PrintMultiPhoto.Visible = false;
				menuSeparator_7.Visible = false;
				menuItem_AddFolder.Visible = false;
				menuItem_AddFolderOrg.Visible = false;
				menuItem_ScannerImageTransfer.Visible = false;
				menuItem_AutoFind.Visible = false;
				menuItem_AutoFindOrg.Visible = false;
			}
			else
			{
				menuItem_PrintSetup.Visible = true;
				menuItem_PrintMultiPhoto.Visible = true;
				menuSeparator_7.Visible = true;
				menuItem_AddFolder.Visible = true;
				menuItem_AddFolderOrg.Visible = true;
				menuItem_ScannerImageTransfer.Visible = true;
				menuItem_AutoFind.Visible = true;
				menuItem_AutoFindOrg.Visible = true;
			}

			if (_viewer.ContentLoaded || _thumbBrowser.SelectedPhotos.Count > 0)
				menuItem_Email.Enabled = true;
			else
				menuItem_Email.Enabled = false;

			// Delete, rating and rename need at least one selected photo; toolbar_Delete is set
			// only when its state differs.
			if (_thumbBrowser.SelectedPhotos.Count > 0)
			{
				if (!toolbar_Delete.Enabled)
					toolbar_Delete.Enabled = true;
				editMenu_DeletePhoto.Enabled = true;
				ratingControl.Enabled = true;
				menuItem_Rename.Enabled = true;
			}
			else
			{
				if (toolbar_Delete.Enabled)
					toolbar_Delete.Enabled = false;
				editMenu_DeletePhoto.Enabled = false;
				ratingControl.Enabled = false;
				menuItem_Rename.Enabled = false;
			}

			// Stacking needs at least two selected photos.
			if (_thumbBrowser.SelectedPhotos.Count > 1)
				menuItem_StackSelectedPhotos.Enabled = true;
			else
				menuItem_StackSelectedPhotos.Enabled = false;

			try
			{
				// Paste is enabled on every pass; the try only logs anything the assignment
				// throws.
				editMenu_Paste.Enabled = true;
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
		}

		/// <summary>
		/// Print and Create modes disable both items with bare captions. Otherwise each caption
		/// gets the next command's DisplayName appended: a DisplayName of "Rotate" gives "Undo
		/// Rotate".
		/// </summary>
		void ValidateUndoRedo()
		{
			string undoCaption = "Undo";
			string redoCaption = "Redo";

			if (_toolMode == ToolMode.Print || _toolMode == ToolMode.Create)
			{
				editMenu_Undo.Enabled = false;
				editMenu_Undo.Text = undoCaption;

				editMenu_Redo.Enabled = false;
				editMenu_Redo.Text = redoCaption;

				return;
			}

			if (CommandStack.UndoLevelsAvailable > 0)
			{
				editMenu_Undo.Enabled = true;
				editMenu_Undo.Text = undoCaption + " " + CommandStack.UndoCommandInfo.DisplayName;
			}
			else
			{
				editMenu_Undo.Enabled = false;
				editMenu_Undo.Text = undoCaption;
			}

			if (CommandStack.RedoLevelsAvailable > 0)
			{

				editMenu_Redo.Enabled = true;
				editMenu_Redo.Text = redoCaption + " " + CommandStack.RedoCommandInfo.DisplayName;
			}
			else
			{
				editMenu_Redo.Enabled = false;
				editMenu_Redo.Text = redoCaption;
			}
		}
	}
}
