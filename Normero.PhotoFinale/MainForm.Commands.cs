using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// The main window's editing, sharing and view commands that its menus, toolbars and viewer
	/// call: each checks that its command is available in the package, then works on the viewer
	/// photo or the selected thumbnails.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Viewer commands

		/// <summary>
		/// Runs an image command on the viewer photo, puts it on the undo stack and shows the
		/// result. A web photo is offered for download instead, as the other edits do.
		/// </summary>
		private void RunViewerCommand(AppCommand command)
		{
			try
			{
				if (!CanEditViewerPhoto(true))
					return;

				if (!App.Command.Available(command))
					return;

				command.Image = _viewer.PFImage;
				command.Do();
				_viewer.LoadImage(_viewer.PhotoInfo, command.OutputImage);
				UpdateStatusBar();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, command.DisplayName + " - " + ex.Message, Application.ProductName);
			}
		}

		/// <summary>
		/// True when a local photo is loaded in the viewer. Without one the user is told when
		/// showMessage is set; a web photo is offered for download.
		/// </summary>
		private bool CanEditViewerPhoto(bool showMessage)
		{
			if (!_viewer.ImageLoaded)
			{
				if (showMessage)
					MessageBox.Show(this, "Please select a photo before using this feature.", Application.ProductName);
				return false;
			}

			if (_viewer.PhotoInfo != null && _viewer.PhotoInfo.Remote)
			{
				PromptWebPhotoDownload();
				return false;
			}

			return true;
		}

		private void autoFix_Click()
		{
			RunViewerCommand(new AutoFixCommand());
		}

		public void UserAutoLight()
		{
			RunViewerCommand(new AutoLightCommand());
		}

		public void RotateLeft()
		{
			RunViewerCommand(new RotateLeftCommand());
		}

		public void RotateRight()
		{
			RunViewerCommand(new RotateRightCommand());
		}

		/// <summary>
		/// Light and colour: the dialog shows the adjusted preview beside the original; OK applies
		/// the adjustment to the viewer photo. showMessage tells the user when no photo is loaded
		/// (the startup Edit action passes false, the open dialog having been cancelled).
		/// </summary>
		public void UserAdjustLightColor(bool showMessage)
		{
			try
			{
				if (!CanEditViewerPhoto(showMessage))
					return;

				AdjustColorCommand command = new AdjustColorCommand();
				if (!App.Command.Available(command))
					return;

				command.Image = _viewer.PFImage;
				using (LightColor lightColor = new LightColor(App.Data, command))
				{
					if (lightColor.ShowDialog(this) != DialogResult.OK)
						return;
				}

				command.Do();
				_viewer.LoadImage(_viewer.PhotoInfo, command.OutputImage);
				UpdateStatusBar();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, "Light and Color - " + ex.Message, Application.ProductName);
			}
		}

		private void UserResize()
		{
			try
			{
				if (!CanEditViewerPhoto(true))
					return;

				ResizeCommand command = new ResizeCommand();
				if (!App.Command.Available(command))
					return;

				command.InitialSize = new Size(_viewer.PFImage.Width, _viewer.PFImage.Height);
				if (command.ShowUI(this) != DialogResult.OK)
					return;

				command.Image = _viewer.PFImage;
				command.Do();
				_viewer.LoadImage(_viewer.PhotoInfo, command.OutputImage);
				UpdateStatusBar();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, "Resize - " + ex.Message, Application.ProductName);
			}
		}

		#endregion

		#region Photo commands

		/// <summary>
		/// Deletes the selected photos after asking: a local photo's file is deleted and the
		/// catalogue forgets it, a web photo is deleted from its album.
		/// </summary>
		public void DeleteSelectedPhotos()
		{
			try
			{
				PhotoCollection photos = new PhotoCollection(_thumbBrowser.SelectedPhotos);
				if (photos.Count == 0)
					return;

				string message;
				if (photos.Count == 1)
					message = "Delete the photo \"" + photos[0].FileName + "\"?";
				else
					message = "Delete the " + photos.Count + " selected photos?";
				if (MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
					return;

				bool remote = false;
				foreach (PhotoInfo photo in photos)
				{
					if (photo == _viewer.PhotoInfo)
					{
						CommandStack.Clear();
						_viewer.Clear();
					}

					if (photo.Remote)
					{
						remote = true;
						using (Normero.Storage.Agent.PhotoAgent agent = new Normero.Storage.Agent.PhotoAgent())
						{
							agent.DeletePhotos(new int[] { photo.RemotePhotoKey });
						}
					}
					else
					{
						IOUtil.ShellFileDelete(photo.FileInfo.FullName);
						PhotoArchive.RemovePhoto(photo);
					}
				}

				_thumbBrowser.SelectNone();
				if (remote)
					NavigationControl.DisplaySelectedWebAlbum();
				else
					PhotoArchive.Query();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, "An error occurred while deleting - " + ex.Message, Application.ProductName);
			}
		}

		/// <summary>
		/// Renames the selected photos (one or several) through the rename dialog. Web photos are
		/// offered for download first, like the other photo edits.
		/// </summary>
		public void RenameFile()
		{
			try
			{
				if (!App.Command.Available(new RenameCommand()))
					return;

				PhotoCollection photos = new PhotoCollection(_thumbBrowser.SelectedPhotos);
				if (photos.Count == 0)
					return;

				foreach (PhotoInfo photo in photos)
				{
					if (photo.Remote)
					{
						PromptWebPhotoDownload();
						return;
					}
				}

				RenameMultipleFiles renameForm = new RenameMultipleFiles(photos);
				if (renameForm.ShowDialog(this) == DialogResult.OK)
				{
					_thumbBrowser.Photos.Sync();
					PhotoArchive.Query();
				}
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, "An error occurred during Rename - " + ex.Message, Application.ProductName);
			}
		}

		/// <summary>
		/// E-mails the viewer photo (with its edits) and the selected photos.
		/// </summary>
		public void EMail()
		{
			try
			{
				if (!App.Command.Available(new EMailPhotoCommand()))
					return;

				EmailPhotos emailForm;
				if (_viewer.ImageLoaded)
					emailForm = new EmailPhotos(_viewer, _viewer.PhotoInfo, _thumbBrowser.SelectedPhotos);
				else
					emailForm = new EmailPhotos(_thumbBrowser.SelectedPhotos);
				emailForm.ShowDialog(this);
				emailForm.Dispose();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, "An error occurred during E-Mail - " + ex.Message, Application.ProductName);
			}
		}

		/// <summary>
		/// A slide show of the selected photos, or of all shown when one or none is selected.
		/// </summary>
		public void StartSlideShow()
		{
			try
			{
				if (!App.Command.Available(new SlideShowCommand()))
					return;

				SlideShow.Start(this, _thumbBrowser.GetDefaultPhotoCollection("Slide Show"));
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, "An error occurred during the slide show - " + ex.Message, Application.ProductName);
			}
		}

		#endregion

		#region View options

		/// <summary>
		/// Checks the View and Organize menu items that match the current thumbnail detail,
		/// toolbar, navigation, calendar and sort settings.
		/// </summary>
		private void ValidateOptionElements()
		{
			DisplayDetail detail = _thumbBrowser.DisplayDetail;
			menuItem_PhotoOnly.Checked = detail == DisplayDetail.PhotoOnly;
			menuItem_SomeDetail.Checked = detail == DisplayDetail.SomeDetail;
			menuItem_MoreDetail.Checked = detail == DisplayDetail.MoreDetail;
			menuItem_TableView.Checked = detail == DisplayDetail.TableView;

			menuItem_ToolbarSize_Large.Checked = mainToolPanel.DisplayMode == ToolbarDisplay.Large;
			menuItem_ToolbarSize_Small.Checked = mainToolPanel.DisplayMode == ToolbarDisplay.Small;
			menuItem_ToolbarSize_Hide.Checked = mainToolPanel.DisplayMode == ToolbarDisplay.Hide;

			menuItem_NavigationPanelSize_Large.Checked = NavigationControl.DisplayMode == NavigationPanelDisplay.Large;
			menuItem_NavigationPanelSize_Small.Checked = NavigationControl.DisplayMode == NavigationPanelDisplay.Small;

			menuItem_Calendar_Show.Checked = calendarView.CalendarVisible == CalendarVisible.Show;
			menuItem_Calendar_Hide.Checked = calendarView.CalendarVisible == CalendarVisible.Hide;

			if (PhotoArchive.QueryItems != null)
			{
				SortField sortField = PhotoArchive.QueryItems.SortField;
				menuItem_SortDateTaken.Checked = sortField == SortField.Date;
				menuItem_SortDateChanged.Checked = sortField == SortField.DateModified;
				menuItem_SortCaption.Checked = sortField == SortField.Caption;
				menuItem_SortRating.Checked = sortField == SortField.Rating;
				menuItem_SortFileFormat.Checked = sortField == SortField.Format;
				menuItem_SortFilename.Checked = sortField == SortField.Filename;
				menuItem_SortFileSize.Checked = sortField == SortField.Size;
				menuItem_SortMegapixels.Checked = sortField == SortField.Megapixels;
				menuItem_SortCameraModel.Checked = sortField == SortField.CameraModel;

				menuItem_SortOrder_Ascending.Checked = PhotoArchive.QueryItems.SortOrder == PhotoSortOrder.Ascending;
				menuItem_SortOrder_Descending.Checked = PhotoArchive.QueryItems.SortOrder == PhotoSortOrder.Descending;
			}
		}

		#endregion

		#region Event handlers

		private bool _idleRunning;
		private bool _exitRequested;

		/// <summary>
		/// Runs the idle work (IdleWork) once at a time. Mono raises Idle inside the modal loop of
		/// a dialog that the idle work opens (the viewer's message box for a missing photo), which
		/// would otherwise run the idle work again inside itself, without end.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			if (_idleRunning)
				return;

			_idleRunning = true;
			try
			{
				IdleWork(sender, e);
			}
			finally
			{
				_idleRunning = false;
			}
		}

		/// <summary>
		/// A photo chosen in the thumbnails is shown in the viewer; false (the user kept unsaved
		/// changes) keeps the old selection.
		/// </summary>
		private bool thumbBrowser_SelectionChanged(PhotoInfo photoInfo)
		{
			if (photoInfo == null || photoInfo == _viewer.PhotoInfo)
				return true;

			return SetViewerPhoto(photoInfo, true, false);
		}

		private void viewer_ZoomChanged(float zoom)
		{
			if (statusBar.Panels.Count > StatusBarZoomPanelIndex)
				statusBar.Panels[StatusBarZoomPanelIndex].Text = " Zoom: " + (int)Math.Round(zoom * 100) + "%";
		}

		private void viewer_RightClick(MouseEventArgs e)
		{
			if (_viewer.ContentLoaded)
				viewerContextMenu.Show(_viewer, new Point(e.X, e.Y));
		}

		private void ImageToolBar_RotateLeftClick(object sender, EventArgs e)
		{
			RotateLeft();
		}

		private void ImageToolBar_RotateRightClick(object sender, EventArgs e)
		{
			RotateRight();
		}

		/// <summary>
		/// The wheel scrolls or zooms whichever of the viewer, thumbnails and navigation the mouse
		/// is over.
		/// </summary>
		private void MouseWheel_Event(object sender, MouseEventArgs e)
		{
			if (UIThread.IsMouseOverControl(_viewer))
				_viewer.MouseWheelAction(e.Delta, true);
			else if (UIThread.IsMouseOverControl(_thumbBrowser))
				_thumbBrowser.MouseWheelAction(e.Delta);
			else if (UIThread.IsMouseOverControl(NavigationControl))
				NavigationControl.MouseWheelAction(e.Delta);
		}

		private void ThumbContextMenu_Folders_DeletePhoto_Click(object sender, EventArgs e)
		{
			DeleteSelectedPhotos();
		}

		private void menuItem_Rename_Click(object sender, EventArgs e)
		{
			RenameFile();
		}

		private void menuItem_Email_Click(object sender, EventArgs e)
		{
			EMail();
		}

		private void menuPrint_Click(object sender, EventArgs e)
		{
			if (!App.Command.Available(new PrintCommand()))
				return;
			EnterToolMode(ToolMode.Print);
		}

		private void menuItem_LightColor_Click(object sender, EventArgs e)
		{
			UserAdjustLightColor(true);
		}

		private void menuItem_Resize_Click(object sender, EventArgs e)
		{
			UserResize();
		}

		private void effectsMenu_RemoveNoise_Click(object sender, EventArgs e)
		{
			RunViewerCommand(new RemoveNoiseCommand());
		}

		private void effectsMenu_BlackAndWhite_Click(object sender, EventArgs e)
		{
			RunViewerCommand(new GrayScaleCommand());
		}

		private void effectsMenu_Sepia_Click(object sender, EventArgs e)
		{
			RunViewerCommand(new SepiaCommand());
		}

		private void effectsMenu_SoftFocus_Click(object sender, EventArgs e)
		{
			RunViewerCommand(new SoftFocusCommand());
		}

		private void menuItem_Mirror_Click(object sender, EventArgs e)
		{
			RunViewerCommand(new MirrorCommand());
		}

		private void menuItem_flip_Click(object sender, EventArgs e)
		{
			RunViewerCommand(new FlipCommand());
		}

		#endregion
	}
}
