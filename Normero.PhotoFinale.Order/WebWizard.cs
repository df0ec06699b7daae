/*
 * Runs a five-page Windows Forms wizard that signs a member in, gathers shareable local photos,
 * picks or creates a web album, then resizes and uploads the photos and can mark the album shared
 * and mail recipients. The constructor filters the incoming photos and sets up branding and upload
 * sizes, and each page's Next handler validates its input and can cancel the move. The share
 * page's Next calls UploadAlbumPhotos, which starts UploadPhotosBackgroundThread on a worker
 * thread. It then loops on the UI thread, pumping messages and drawing progress from fields that
 * the worker and the transfer events write. The transferState field is the shared signal: the loop
 * runs while it is Uploading, and the worker, the failure handler, the transfer events and
 * StopPhotoUpload end it by setting another state. Callers read DialogResult and AlbumChanged once
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

using ActiproSoftware.Wizard;

using SharpLibrary.WinControls;

using Normero.Lab.Entity;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero.POS;
using Normero.Platform;
using Normero.Platform.Threading;
using Normero.Security;
using Normero.Storage;
using Normero.Storage.Agent;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// The form closes with DialogResult OK only from Finish, and with Cancel from the cancel
	/// button, a failed initialization, or an upload error, shortage or cancel. The page order set
	/// in InitializeComponent is intro, photos, album, share, completed.
	/// </summary>
	public class WebWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared by the UI thread and the worker, and the polling loop in UploadAlbumPhotos runs
		/// while it is Uploading. Finished is written only by the worker after the photos join the
		/// album, Failed by the failure handler, Cancelled by StopPhotoUpload, and other states by
		/// transfer events.
		/// </summary>
		private Normero.Storage.FileTransferState transferState;
		/// <summary>
		/// A new progress window is created for each upload attempt and closed in
		/// UploadAlbumPhotos' finally. The polling loop and PreparePhotosForUpload both watch its
		/// DialogResult for Cancel. wizard_CancelButtonClick closes it and sets it to null.
		/// </summary>
		private BusyProgressImageForm uploadProgressForm;
		private Normero.Platform.Threading.WorkerThread uploadWorkerThread;
		private POSHelper _posHelper;
		/// <summary>
		/// Loaded only by InitializeAlbumPage when there is no starting album. ContainsAlbumName
		/// reads it for the default-name and duplicate-name checks.
		/// </summary>
		private AlbumDataSet _albumDataSet;
		private Album _targetAlbum;
		private Album _startingAlbum;
		/// <summary>
		/// Set by RemoveSelected while rows are removed, so pictureList_SelectedIndexChanged skips
		/// preview updates until one refresh at the end.
		/// </summary>
		private bool _refreshDisabled;

		/// <summary>
		/// Filled from the address book in to_Click or by ParseRecipients. Null means the
		/// recipients text box has to be parsed again before mail can go out.
		/// </summary>
		private List<string> _recipientAddresses;
		private List<string> _recipientNames;

		/// <summary>
		/// Paths returned by PreparePhotosForUpload for the current attempt, either temp-folder
		/// files or originals left in place.
		/// </summary>
		private List<string> _photoPaths;

		private string _addressBookLocation;
		/// <summary>
		/// Base folder for the webupload subfolder, which PreparePhotosForUpload empties and
		/// refills on each attempt.
		/// </summary>
		private String _tempPath;

		private PhotoCollection _selectedPhotos;

		/// <summary>
		/// This is only a starting value: UploadAlbumPhotos replaces it with the plan limit minus
		/// the used bytes before any preparation compares against it.
		/// </summary>
		private long _availableStorage = 99999999999;
		private string _availableStorageString;
		/// <summary>
		/// Sum of the byte sizes of the prepared files, reset to 0 at the start of each
		/// preparation. It is checked both in PreparePhotosForUpload and after the polling loop.
		/// </summary>
		private long _requestedStorage;
		private long _usedStorage;
		private long _totalStorage;

		private int _preparationCount;
		/// <summary>
		/// Fixed before the worker starts. It is the loop bound in PreparePhotosForUpload and the
		/// total in the progress text.
		/// </summary>
		private int _selectedPhotoCount;

		/// <summary>
		/// These progress fields are written on the worker thread or in transfer progress events
		/// and only read by the polling loop. The loop shows preparation progress while this flag
		/// is true, and upload progress while _uploadInProgress is true and a current file is
		/// known.
		/// </summary>
		private bool _preparationInProgress;
		private bool _uploadInProgress;
		private float _uploadProgress;
		private int _filesUploaded;
		private int _totalFilesToUpload;
		private string _currentFileUploading;
		/// <summary>
		/// Cleared when the constructor fails, and pageIntroduction_NextButtonClick then closes the
		/// form with Cancel.
		/// </summary>
		private bool _initializeSuccess = true;

		/// <summary>
		/// Each quality item gets a bold title and two italic subitems in the drop-down. The
		/// constructor later stores a pixel size in each item's Tag.
		/// </summary>
		private SharpLibrary.WinControls.MultilineListBoxItem multilineListBoxItem1;
		private SharpLibrary.WinControls.MultilineListBoxItem multilineListBoxItem2;
		private SharpLibrary.WinControls.MultilineListBoxItem multilineListBoxItem3;
		private SharpLibrary.WinControls.MultilineListBoxItem multilineListBoxItem4;
		private SharpLibrary.WinControls.MultilineListBoxItem multilineListBoxItem5;
		private SharpLibrary.WinControls.MultilineListBoxItem multilineListBoxItem6;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem1;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem2;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem3;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem4;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem5;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem6;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem7;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem8;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem9;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem10;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem11;
		private SharpLibrary.WinControls.MultilineListBoxSubItem multilineListBoxSubItem12;
		private ActiproSoftware.Wizard.WizardPage pageCompleted;
		private System.Windows.Forms.PictureBox completeImage;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label newAlbumLinkLabel;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel panel3;
		private ActiproSoftware.Wizard.WizardPage pageShare;
		private System.Windows.Forms.CheckBox shareAlbumOption;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.TextBox message;
		private System.Windows.Forms.TextBox recipients;
		private System.Windows.Forms.Button to;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Label label2;
		private ActiproSoftware.Wizard.WizardPage pageChooseAlbum;
		private SharpLibrary.WinControls.MultilineListComboBox uploadQuality;
		private SharpLibrary.WinControls.ListViewEx albumList1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.TextBox newAlbum;
		private System.Windows.Forms.RadioButton newAlbumOption;
		private System.Windows.Forms.Label newAlbumLabel;
		private System.Windows.Forms.RadioButton existingAlbumOption;
		private System.Windows.Forms.Label label1;
		private ActiproSoftware.Wizard.WizardPage pageSelectPhotos;
		/// <summary>
		/// Each row keeps its PhotoInfo as user data, which the preview, removal and duplicate
		/// checks read back through GetUserData.
		/// </summary>
		private Normero.PhotoFinale.Controls.DataListView pictureList;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.PictureBox preview;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Button remove;
		private System.Windows.Forms.Button addPhotos;
		private System.Windows.Forms.Label selectLabel;
		private System.Windows.Forms.PictureBox pictureBox1;
		private ActiproSoftware.Wizard.WizardPage pageIntroduction;
		private System.Windows.Forms.Panel dealerNamePanel;
		private System.Windows.Forms.Label logonEMailLabel;
		private System.Windows.Forms.TextBox logonPassword;
		private System.Windows.Forms.TextBox logonEMail;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label header;
		private System.Windows.Forms.PictureBox introductionImage;
		private System.Windows.Forms.Label logonPasswordLabel;
		private System.Windows.Forms.Label newMember;
		private System.Windows.Forms.Label forgotPassword;
		private System.Windows.Forms.PictureBox signinImage;
		private System.Windows.Forms.Label signinLabel1;
		private System.Windows.Forms.Label membershipAdLabel;
		private System.Windows.Forms.Label signinMessage;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label uploadProgressLabel;
		private System.Windows.Forms.Label uploadProgress;
		/// <summary>
		/// The constructor and signinImage_Click move by SelectedIndex + 1, so inserting a page
		/// changes where they land.
		/// </summary>
		private ActiproSoftware.Wizard.Wizard wizard;

		/// <summary>
		/// Builds the form while a busy window is shown. The steps are the designer layout, a
		/// PhotoCollection built from the given photos, the dealer's basket and POS helper for
		/// branding and membership data, the start page, the quality sizes and the starting page.
		/// Any failure marks _initializeSuccess false and is rethrown.
		/// </summary>
		public WebWizard( string dealerCode, Normero.PhotoFinale.Base.PhotoCollection selectedPhotos, string tempPath, string addressBookLocation, Album startingAlbum )
		{
			BusyForm busyForm = null;

			try
			{
				Log.Trace( "Web wizard started." );

				busyForm = new BusyForm( "Starting photo web sharing" );
				busyForm.Show();
				// Pumps messages so the busy window paints before the slower setup below runs.
				Application.DoEvents();

				InitializeComponent();

				this._selectedPhotos = new PhotoCollection( selectedPhotos );

				this._addressBookLocation = addressBookLocation;
				this._startingAlbum = startingAlbum;

				Basket basket = new Basket();
				basket.Load( dealerCode, 2 );

				// The POS helper built from this basket supplies the brand name, the membership
				// plans, the public membership count and the dealer code used throughout the form.
				this._posHelper = new POSHelper( basket.ApplicationDefinition, basket );
				this.Text = _posHelper.AppDef.Brand.Name;

				this._tempPath = tempPath;

				// Runs after _posHelper is set, because the start page reads the membership plans
				// and public membership count from it.
				this.InitializeStartPage();
				// Pressing Enter on the form triggers the wizard's Next.
				this.wizard.FormAcceptButton = WizardAcceptButtonDefault.MoveNext;

                // Tags line up with the designer's item order: Very Small, Small, 4x6, 5x7, 8x10,
                // Full Original. A Tag of 0 selects the unresized original. Reordering the items
                // means changing these indexes and the saved "Web Share Upload Size" value.
                uploadQuality.MultilineList.Items[0].Tag = 600;
                uploadQuality.MultilineList.Items[1].Tag = 800;
                uploadQuality.MultilineList.Items[2].Tag = 1800;
                uploadQuality.MultilineList.Items[3].Tag = 2100;
                uploadQuality.MultilineList.Items[4].Tag = 3000;
                uploadQuality.MultilineList.Items[5].Tag = 0;

                // The saved value is cast straight to int and later used to index the six items,
                // so it has to stay within 0 to 5.
                uploadQuality.MultilineList.SelectedIndex = (int)Config.GetValue( "Web Share Upload Size" );

				// validate sharable files
				PhotoCollection sharableFiles = new PhotoCollection( _selectedPhotos );
				// This loops over a copy, so removing from _selectedPhotos does not shift the
				// indexes being walked.
				for ( int i = 0; i < sharableFiles.Count; i++ )
				{
					PhotoInfo pi = sharableFiles[i];
					// A photo is dropped when its format is not shareable or it is already remote.
					FileFormatInfo ffi = FileFormat.FromPath( pi.FileInfo.FullName );
					if ( !ffi.Shareable || pi.Remote )
						this._selectedPhotos.Remove( pi, false );
				}

				if ( _startingAlbum != null )
				{
					// Both page descriptions name the starting album so the user sees where the
					// photos go.
					this.pageSelectPhotos.PageDescription = "Add more photos to the " + _startingAlbum.Name + " web album";
					this.pageChooseAlbum.PageDescription = "Photos will be added to the " + _startingAlbum.Name + " web album";
					// With a starting album the wizard advances one page from the first one, and
					// the album page later locks to that album.
					this.wizard.SelectedIndex = this.wizard.SelectedIndex + 1;
				}

				Log.Trace( "Web wizard initialization completed." );
			}
			catch(Exception ex)
			{
				this._initializeSuccess = false;
				// The original exception becomes the inner exception, so its details survive the
				// rewrap.
				throw new SystemException(ex.Message, ex );
			}
			finally
			{
				// The busy window closes on both success and failure.
				if ( busyForm != null )
					busyForm.Close();
			}
		}

		/// <summary>
		/// This is the album photos were sent to. It is null until the share page's Next runs, and
		/// is reset there on each attempt.
		/// </summary>
		public Album AlbumChanged
		{
			get{ return this._targetAlbum; }
		}

		#region Initialize start page/account validation

		/// <summary>
		/// Updates the start page and, when the application defines any membership plans, prefills
		/// the saved sign-in details. Errors are logged and swallowed so the wizard still opens.
		/// </summary>
		private void InitializeStartPage()
		{
			try
			{
				Log.Trace( "InitializeStartPage started." );
				ValidateStartPage();

				if ( _posHelper.AppDef.MembershipPlans != null && _posHelper.AppDef.MembershipPlans.Count > 0 )
				{
					// Load default credentials
					bool instoreOrdering = (bool)Config.GetValue("InStore Ordering Interface Enabled");
					// In-store ordering never prefills saved credentials.
					if ( !instoreOrdering )
					{
						// These values are saved by SignIn after a successful logon, and the
						// password uses the hidden-value store both there and here.
						logonEMail.Text = (string)Config.GetValue("My EMail Address");
                        logonPassword.Text = Config.GetHiddenStringValue("My Password");
					}
				}
				Log.Trace( "InitializeStartPage completed." );
			}
			catch( Exception exp )
			{
				Log.Exception( exp );
			}
		}

		/// <summary>
		/// Only hides sign-in controls and membership offers, and nothing here shows them again. It
		/// runs at start-up, after a successful SignIn and after the membership dialog returns OK.
		/// </summary>
		private void ValidateStartPage()
		{
			try
			{
				// update start page controls.
				if ( Normero.Platform.Security.AuthenticationService.IsAuthenticated )
				{
					logonEMail.Enabled = false;
					logonPassword.Enabled = false;

					signinLabel1.Visible = false;
					signinImage.Visible = false;
					membershipAdLabel.Visible = false;

					logonEMail.Visible = false;
					logonPassword.Visible = false;
					logonEMailLabel.Visible = false;
					logonPasswordLabel.Visible = false;

					newMember.Visible = false;
					forgotPassword.Visible = false;

					// A signed-in user sees only this header and the Next button on the start
					// page.
					header.Text = "Click 'Next' to begin";

					// Greets the user by first name, falling back to the user name when the first
					// name is empty.
					if ( NormeroUser.Current != null )
							if( NormeroUser.Current.FirstName != "" )
								signinMessage.Text = "Welcome " + NormeroUser.Current.FirstName;
							else
								signinMessage.Text = "Welcome " + NormeroUser.Current.UserName;
				}

				// With no public membership plans, membership offers are hidden even for users who
				// are not signed in.
				if ( _posHelper.PublicMembershipCount == 0 )
				{
					membershipAdLabel.Visible = false;
					newMember.Visible = false;
				}
			}
			catch( Exception e )
			{
				Log.Exception( "ValidateStartPage - " + e.ToString() );
			}
		}

		/// <summary>
		/// Cancelling the event keeps the wizard on the sign-in page whenever SignIn returns false.
		/// </summary>
		private void pageIntroduction_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// When initialization failed, the wizard closes with Cancel instead of moving on.
			if ( !_initializeSuccess)
			{
				e.Cancel = true;
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}

			if ( !SignIn() )
				e.Cancel = true;
		}

		#endregion

		#region Initialize and Select Photos Page

		/// <summary>
		/// Fills the photo list from _selectedPhotos when the page raises Load.
		/// </summary>
		private void pageSelectPhotos_Load(object sender, System.EventArgs e)
		{
			this.InitializePhotoSelectionPage( _selectedPhotos );
		}

		private void pictureList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// This flag is set only during RemoveSelected's bulk removal.
				if ( this._refreshDisabled )
				{	return;	}
				this.UpdatePictureListPreview();
			}
			catch(Exception exp)
			{
				Log.Exception( exp );
			}
		}
		#endregion

		#region Pick Album and Sharing Options

		/// <summary>
		/// Validates the album choice before the share page. A new album needs a name that
		/// CheckValid accepts, while the duplicate-name check waits until UploadAlbumPhotos. The
		/// quality index is saved here even if the upload later fails.
		/// </summary>
		private void pageChooseAlbum_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			try
			{

				if ( newAlbumOption.Checked && !CheckValid.AlbumName( newAlbum.Text ) )
				{
					MessageBox.Show( "Please enter a valid album name.", Application.ProductName );
					e.Cancel = true;
					return;
				}

                // The constructor restores this index the next time the wizard opens.
                Config.SetValue("Web Share Upload Size", uploadQuality.MultilineList.SelectedIndex);

                // Each time the user leaves this page, the share option is reset: checked for a
                // new album or an existing album that is already shared, cleared otherwise.
                shareAlbumOption.Checked = false;

                if( newAlbumOption.Checked )
                    shareAlbumOption.Checked = true;
                else
                {
                    // Existing-album mode relies on an album being selected. InitializeAlbumPage
                    // selects the first item whenever the list has any.
                    AlbumDataSet.AlbumRow album = (AlbumDataSet.AlbumRow)albumList1.SelectedItems[0].Tag;

                    if( album.Shared )
                        shareAlbumOption.Checked = true;
                }

			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
		}

		#endregion

		#region Photo Sharing - E-mail recipients

		/// <summary>
		/// Validation and the whole upload run inside this handler, before the wizard may reach the
		/// completed page.
		/// </summary>
		private void pageShare_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{	// check e-mail addresses
			if ( !ParseRecipients() )
			{
				e.Cancel = true;
				return;
			}
			// set cancel by result of upload
			e.Cancel = UploadAlbumPhotos();
		}

		#region Upload Album Photos

		/// <summary>
		/// Runs the upload for the share page and returns the value for the page's Cancel flag:
		/// true keeps the wizard on this page (error, quota, user cancel or close), false lets it
		/// move on to the completed page.
		/// </summary>
		private bool UploadAlbumPhotos()
		{
			try
			{
				// Free space is the plan's photo size limit minus the bytes the account already
				// holds. For example, a limit of 1,000,000,000 with 950,000,000 used leaves
				// 50,000,000. Under 100000 bytes the wizard closes before any album is created or
				// photo prepared.
				MembershipPlanDataSet.MembershipPlanRow membership = this._posHelper.AppDef.MembershipPlans.FindByidMembershipPlan( NormeroUser.Current.UserData.idMembershipPlan );
				this._totalStorage = membership.PhotoSizeLimit;
				// Asks for the bytes already stored on the account. A failure here lands in the
				// outer catch and closes the wizard.
				this._usedStorage = ClientAgent.Instance.GetAccountStorageBytes();
				this._availableStorage = this._totalStorage - this._usedStorage;
				this._availableStorageString = StringUtil.FormatStorageSize(this._availableStorage);

				if ( this._availableStorage < 100000)
				{
					MessageBox.Show( "Your storage limit has been exceeded for this membership.\r\n\r\nThis means your albums have too many photos or videos.  Please see your membership details for more information on account limits.", Application.ProductName );
					// Closing from inside the Next handler ends the wizard, and returning true
					// also cancels the page move.
					this.Close();
					return true;
				}

				// Back is enabled on the album and completed pages once an upload attempt gets
				// past the storage check.
				this.pageChooseAlbum.BackButtonEnabled = WizardButtonEnabledDefault.True;
				this.pageCompleted.BackButtonEnabled = WizardButtonEnabledDefault.True;
				this._targetAlbum = null;
				
				if ( this.newAlbumOption.Checked )
				{
					// Reached only when _albumDataSet was loaded. With a starting album the
					// new-album option is disabled, so this branch does not run.
					if ( this.ContainsAlbumName( this.newAlbum.Text ) )
					{
						MessageBox.Show( "Please select an album name that does not already exist.", Application.ProductName );
						// Returning true keeps the user on the share page, and nothing has been
						// created or uploaded yet.
						return true;
					}
					// The typed name is passed as both of the first two arguments. The album is
					// created before any photo is prepared.
					this._targetAlbum = Album.Create( this.newAlbum.Text, this.newAlbum.Text, true, false , NormeroUser.Current );
				}
				else
				{
					if ( this.albumList1.SelectedItems.Count == 0 )
					{
						MessageBox.Show( "Please select an album from the list.", Application.ProductName );
						return true;
					}

					// The Tag holds the AlbumRow stored by InitializeAlbumPage.
					AlbumDataSet.AlbumRow row = (AlbumDataSet.AlbumRow)this.albumList1.SelectedItems[0].Tag;
					this._targetAlbum = new Album( row );
				}

				// The completed page shows this name, and clicking it opens the album's Url.
				this.newAlbumLinkLabel.Text = this._targetAlbum.Name;

				// The count is fixed before the worker starts, so the preparation loop and the
				// progress text use the same total.
				this._selectedPhotoCount = this._selectedPhotos.Count;

				this.uploadProgressForm = new BusyProgressImageForm();
				this.uploadProgressForm.Text = "Create Photo Web Page";
				this.uploadProgressForm.Show();
				// Lets the progress window paint before the worker starts.
				Application.DoEvents();

				// Set before the worker starts, so a state the worker sets at once is not
				// overwritten.
				this.transferState = FileTransferState.Uploading;

				this.uploadWorkerThread = new WorkerThread();
				this.uploadWorkerThread.Execute += new ExecuteEventHandler(UploadPhotosBackgroundThread);
				this.uploadWorkerThread.ExecuteFailure += new ExecuteFailureEventHandler( UploadPhotosBackgroundThreadFailure );
				// The worker runs UploadPhotosBackgroundThread at below-normal priority. Its
				// ExecuteFailure event is wired to UploadPhotosBackgroundThreadFailure, which sets
				// Failed.
				this.uploadWorkerThread.Start(true, ThreadPriority.BelowNormal);

				// The UI thread stays in this loop, pumping messages and redrawing progress every
				// 400 ms while the worker thread does the work. Only a state change ends it:
				// StopPhotoUpload, transferProvider_TransferStateChanged or the worker, done or
				// failed, setting transferState to something other than Uploading.
				while ( transferState == FileTransferState.Uploading )
				{
					try
					{
						// The cancel button handler can set uploadProgressForm to null while this
						// loop runs.
						if ( this.uploadProgressForm != null )
						{	// update preparation progress
							if ( this._preparationInProgress )
							{
								// Progress counts the photo being prepared, 1-based. With 2 of 5
								// done it shows "3 of 5" and 0.6.
								BusyProgressImageForm.SetMessage2( this.uploadProgressForm, (this._preparationCount + 1).ToString() + " of " + this._selectedPhotoCount.ToString() );
								BusyProgressImageForm.SetProgress( this.uploadProgressForm, (float)(this._preparationCount + 1 ) / (float)this._selectedPhotoCount );
							}

							if ( this._uploadInProgress && this._currentFileUploading != null )
							{
								BusyProgressImageForm.SetProgress( this.uploadProgressForm, this._uploadProgress );
								// The thumbnail comes from the file path the latest progress event
								// reported, so each poll shows the file in flight.
								PhotoInfo pi = new PhotoInfo( this._currentFileUploading );
								Image thumb = ImageCache.GetThumbnail(pi);
								BusyProgressImageForm.SetCount( this.uploadProgressForm, this._filesUploaded, this._totalFilesToUpload );
								BusyProgressImageForm.SetImage( this.uploadProgressForm, thumb );
							}
						}
					}
					catch( Exception exp )
					{
						Log.Exception( "Progress - " + exp.ToString() );
					}
					Application.DoEvents();
					// The 400 ms sleep sets how often the progress window redraws and how quickly
					// a cancel is noticed.
					Thread.Sleep( 400 );

					// check for cancel
					if ( this.uploadProgressForm.DialogResult == DialogResult.Cancel )
					{
						// Cancelled makes the next progress event ask the transfer to stop, while
						// the preparation loop checks this same DialogResult itself. The wizard
						// then closes with Cancel without waiting for the worker.
						this.StopPhotoUpload();
						this.DialogResult = DialogResult.Cancel;
						this.Close();
						return true;
					}
				}

				Application.DoEvents();

				// verify available storage
				if ( this._requestedStorage > this._availableStorage )
				{
					// When preparation finds too little room, it returns null and the worker sets
					// Cancelled, so this check runs before the generic error below. For example,
					// 60,000,000 requested bytes against 50,000,000 free shows this message with
					// both sizes.
					MessageBox.Show( "The items you are uploading have a size of " + StringUtil.FormatStorageSize(this._requestedStorage) + "\r\n\r\nThe remaining free storage in your account is " + StringUtil.FormatStorageSize(this._availableStorage) + "\r\n\r\nPlease see your membership details for more information on account limits.", "Not Enough Storage in Your Account" );
					this.Close();
					return true;
				}

				// A failed upload does not go on to share the album or show the completed page.
				if ( this.transferState != FileTransferState.Finished )
				{
					// States reaching here include Failed from the failure handler and any
					// non-Finished state that a transfer event set.
					MessageBox.Show( "An error occurred uploading the photos.", Application.ProductName );
					this.DialogResult = DialogResult.Cancel;
					this.Close();
					return true;
				}

				try
				{	// send photo share mail
					// Mail goes out only when sharing is checked and ParseRecipients produced
					// addresses. Failures here are logged but do not stop the wizard from reaching
					// the completed page.
					if ( this.shareAlbumOption.Checked )
					{
						// The subject ends with the sender's first name, or with the user name
						// when the first name is empty.
						string subject = "Photo Finale Album from ";

						if( NormeroUser.Current.FirstName != "" )
							subject += NormeroUser.Current.FirstName;
						else
							subject += NormeroUser.Current.UserName;

						// Without recipients no mail is sent, but the album can still be marked
						// shared below.
						if ( this._recipientAddresses != null && this._recipientAddresses.Count > 0 )
							this._targetAlbum.SendAlbumShareEmail( this._recipientAddresses.ToArray(), false, subject, this.message.Text );
					}

					// Save is called only when the shared flag actually changes.
					if ( this._targetAlbum.Row.Shared != this.shareAlbumOption.Checked )
					{
						// The row's Shared flag follows the checkbox. For example, an unshared
						// existing album with the box checked is updated and saved.
						this._targetAlbum.Row.Shared = this.shareAlbumOption.Checked;
						this._targetAlbum.Save();
					}

				}
				catch( Exception exp )
				{
					Log.Exception( "ShareMail - " + exp.ToString() );
				}

				// False lets the wizard move on to the completed page.
				return false;
			}
			catch(Exception exp)
			{
				// Any other exception, including one from album creation, shows a single error and
				// closes the wizard with Cancel.
				Log.Exception(exp);
				MessageBox.Show( "An error occurred uploading the photos.", Application.ProductName );
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				return true;
			}
			finally
			{
				// The progress form is closed on every exit path, including the early returns.
				if ( this.uploadProgressForm != null )
				{
					this.uploadProgressForm.Close();
				}
			}
		}

		/// <summary>
		/// Runs on the worker thread: it prepares the files, then uploads them and attaches them to
		/// _targetAlbum. Progress reaches the UI only through the fields polled in
		/// UploadAlbumPhotos.
		/// </summary>
		private void UploadPhotosBackgroundThread()
		{
			// Exceptions are not caught here, so they propagate out of this method after the
			// finally runs.
			try
			{
				// The worker sets the progress window's message through the form's static helper.
				BusyProgressImageForm.SetMessage( this.uploadProgressForm, "Resizing photos for fast upload..." );

				this._photoPaths = PreparePhotosForUpload();
				// Null means the user cancelled during preparation or the prepared files exceed
				// free storage. Setting the state to Cancelled is what releases the UI polling
				// loop.
				if ( this._photoPaths == null )	// upload cancelled
				{
					this.StopPhotoUpload();
					return;
				}

				this._uploadInProgress = true;

				BusyProgressImageForm.SetMessage( this.uploadProgressForm, "Uploading photos..." );

				// One collection holds every prepared path, so a single Upload call sends them
				// all.
				RemotePhotoCollection rpc = new RemotePhotoCollection( this._photoPaths.ToArray() );
				// Handlers are attached before Upload so every progress and state event of this
				// transfer is seen.
				rpc.TransferProvider.FileTransferProgress += new Normero.Storage.FileTransferProgressEventHandler( transferProvider_FileTransferProgress );	
				rpc.TransferProvider.TransferStateChanged += new Normero.Storage.TransferStateChangedEventHandler( transferProvider_TransferStateChanged );
				rpc.Upload();

				// The uploaded photos are attached to the album chosen on the share page.
				this._targetAlbum.AddPhotos( rpc );
				// The upload is done only once the photos are in the album.
				this.transferState = FileTransferState.Finished;
			}
			finally
			{
				// Cleared on every exit so the polling loop stops showing upload progress.
				this._uploadInProgress = false;
			}
		}

		private void UploadPhotosBackgroundThreadFailure( object sender, ExecuteFailureEventArgs fe )
		{
			// Logs the worker's exception before ending the polling loop.
			Log.Exception( fe.Exception );
			// Ends the polling loop in UploadAlbumPhotos, which reports the failure.
			this.transferState = FileTransferState.Failed;
		}

		#region Photo image conversion and preparation

		/// <summary>
		/// Copies or resizes each selected photo into the webupload temp folder under a name not
		/// already used in the target album. It returns the paths to upload, or null on cancel or
		/// when the total size exceeds _availableStorage.
		/// </summary>
		private List<string> PreparePhotosForUpload()
		{
			try
			{
				// Turns on the preparation text in the polling loop, and the finally turns it off
				// on every exit, including cancel.
				this._preparationInProgress = true;

				List<string> filePaths = new List<string>();
				// Holds the lower-case names already in the album plus each name chosen so far.
				// Two selected photos with the same file name therefore also get distinct names.
				List<string> fileNames = new List<string>();

				// _tempPath is joined by plain concatenation, so it must end with a path
				// separator.
				string webDir = this._tempPath + "webupload\\";
				if ( !Directory.Exists( webDir ) )
					Directory.CreateDirectory( webDir );

				// Leftovers from an earlier run are removed; files that cannot be deleted are
				// ignored.
				IOUtil.DeleteDirectoryContentsOnly( webDir, DeleteDirectoryOptions.DeleteAllIgnoreErrors );

				// which quality to upload?
                int index = uploadQuality.MultilineList.SelectedIndex;
				// The drop-down's selected index has to fall within Items.
				MultilineListBoxItem detailsItem = uploadQuality.MultilineList.Items[index];
                // The item Tag is the longest edge in pixels (see the constructor); 0 means upload
                // the original files.
                int size = (int)detailsItem.Tag;

				// Reset on each attempt so a retry does not add to the previous total.
				this._requestedStorage = 0;

				// local filenames for duplicate checking
				foreach( PhotoDataSet.PhotoRow photo in _targetAlbum.Photos )
					fileNames.Add( photo.Name.ToLower() );

				for ( int i = 0; i < _selectedPhotoCount; i++ )
				{
					try
					{
						// check for cancel
						if ( this.uploadProgressForm.DialogResult == DialogResult.Cancel )
							return null;

						PhotoInfo pi = _selectedPhotos[i];
						
						// make unique filename
						string photoFilename = pi.FileName;
						// Each call derives a new candidate from the previous one until no
						// lower-case match remains.
						while( fileNames.Contains( photoFilename.ToLower() ) )
							photoFilename = DefaultFile.GetIncrementedFileName( photoFilename );

						string photoPath = null;
						// The photo is scaled to fit a size by size box, so both width and height
						// are limited to the selected value.
						if ( size > 0 )
						{
							// The resize always writes a new file in the temp folder, even when
							// the name did not change.
							Poly.ConvertAndResize( pi.FileInfo.FullName, webDir + photoFilename, new Size( size,size ), 92 );
							photoPath = webDir + photoFilename;
						}
						else
						{	// copy file with new name to reduce server duplicates
							// At full size the original is uploaded in place unless it had to be
							// renamed. A renamed file is copied into the temp folder under its new
							// name.
							if ( photoFilename != pi.FileName )
							{
								// Overwriting is allowed, although the folder was emptied at the
								// start.
								File.Copy( pi.FileInfo.FullName, webDir + photoFilename, true );
								photoPath = webDir + photoFilename;
							}
							else
								photoPath = pi.FileInfo.FullName;
						}
						
						filePaths.Add( photoPath );
						// The recorded name comes from the final path. It is the unique name
						// whether the file was resized, copied or left as the original.
						FileInfo fileInfo = new FileInfo( photoPath );

						// invlude unique filename
						fileNames.Add( fileInfo.Name.ToLower() );

						// The sum covers the files actually uploaded, resized or original. For
						// example, three resized files of 2,500,000 bytes add up to 7,500,000.
						this._requestedStorage += fileInfo.Length;
					}
					catch( Exception exp )
					{
						// A photo that fails is logged and skipped. It is neither uploaded nor
						// counted in _requestedStorage.
						Log.Exception( exp );
					}
				}

				// enough storage?
				if ( this._requestedStorage > this._availableStorage )
					return null;

				// If every photo failed, the returned list is empty and _requestedStorage is 0.
				return filePaths;
			}
			finally
			{
				this._preparationInProgress = false;
			}
		}

		#endregion
		#endregion

		#region Add/Remove/Validate photos
		/// <summary>
		/// Lets the user pick JPEG files, appends each new, shareable, local one to both
		/// _selectedPhotos and the list, selects the last row and remembers the folder. Errors are
		/// logged, and the busy window is closed either way.
		/// </summary>
		public void AddPhotos()
		{
			DialogResult dr = DialogResult.OK;
			BusyForm busyForm = null;

			try
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Title = "Add Photos - Hold down Shift or Control keys to select multiple photos";
				dlg.ValidateNames = true;
				dlg.AddExtension = true;
				dlg.CheckFileExists = true;
				dlg.CheckPathExists = true;
				dlg.Multiselect = true;
				dlg.Filter = FileFormat.JpgFilter;
                // The starting folder is read back from config, where the end of this method
                // stores the folder of the last file considered.
                dlg.InitialDirectory = (string)Config.GetValue( "Photo Order Selection Directory" );

				dr = dlg.ShowDialog( this );
				// Cancelling the dialog returns before the busy window is created.
				if ( dr != DialogResult.OK )
					return;

				busyForm = new BusyForm( "Adding Photos" );
				busyForm.Show();
				Application.DoEvents();

				PhotoInfo pi = null;

				foreach( string fullPath in dlg.FileNames )
				{
					// Only files whose format extension is ".jpg" are added; others are skipped
					// silently.
					if ( FileFormat.FromPath( fullPath ).Extension != ".jpg" )
						continue;

					// pi is declared outside the loop so its folder can be saved after the loop
					// ends.
					pi = new PhotoInfo( fullPath );

					bool duplicate = false;
					{
						// Duplicates are found by exact full path against the photos already
						// listed.
						for ( int i=0; i < this.pictureList.Items.Count; i++ )
						{
							PhotoInfo temp = (PhotoInfo)this.pictureList.GetUserData( i );
							if ( pi.FileInfo.FullName == temp.FileInfo.FullName )
								duplicate = true;
						}
					}

					FileFormatInfo ffi = FileFormat.FromPath( pi.FileInfo.FullName );
					// A file is added only when it is not yet listed, its format is shareable and
					// it is not remote, the same rule the constructor applies.
					if ( !duplicate && ffi.Shareable && !pi.Remote )
					{
						ListViewItem item = new ListViewItem();
						item.Text =  pi.FileName;
						item.ImageIndex = 0;

						// The collection and the list are kept in step so that removal and upload
						// see the same photos.
						this._selectedPhotos.Add( pi.FileInfo.FullName, false, true );
						this.pictureList.AddUserDataItem( item, pi );
					};
				}

				if ( this.pictureList.Items.Count > 0 )
				{
					this.pictureList.SelectedItems.Clear();
					// Selecting the last added item updates the preview through
					// SelectedIndexChanged.
					this.pictureList.Items[this.pictureList.Items.Count - 1].Selected = true;
				}

				// Enables Remove now that the list may have rows.
				this.ValidateUI();

				// pi is the last ".jpg" considered, so its folder becomes the next starting
				// directory even if it was a duplicate.
				if ( pi != null )
					Config.SetValue( "Photo Order Selection Directory", pi.FileInfo.DirectoryName );
			}
			catch(Exception exp)
			{
                Log.Exception(exp);
			}
			finally
			{
				if ( busyForm != null )
					busyForm.Close();
			}
		}

		/// <summary>
		/// Only the base form's Dispose runs here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#endregion

		#region Designer Generated Code

		/// <summary>
		/// Designer layout: creates the controls, adds the five pages to the wizard in order and
		/// wires the page, button, list and label event handlers used in this class.
		/// </summary>
		private void InitializeComponent()
		{
			 System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebWizard));
			this.multilineListBoxItem1 = new SharpLibrary.WinControls.MultilineListBoxItem();
			this.multilineListBoxSubItem1 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxSubItem2 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxItem2 = new SharpLibrary.WinControls.MultilineListBoxItem();
			this.multilineListBoxSubItem3 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxSubItem4 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxItem3 = new SharpLibrary.WinControls.MultilineListBoxItem();
			this.multilineListBoxSubItem5 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxSubItem6 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxItem4 = new SharpLibrary.WinControls.MultilineListBoxItem();
			this.multilineListBoxSubItem7 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxSubItem8 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxItem5 = new SharpLibrary.WinControls.MultilineListBoxItem();
			this.multilineListBoxSubItem9 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxSubItem10 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxItem6 = new SharpLibrary.WinControls.MultilineListBoxItem();
			this.multilineListBoxSubItem11 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.multilineListBoxSubItem12 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
			this.pageCompleted = new ActiproSoftware.Wizard.WizardPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.newAlbumLinkLabel = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.completeImage = new System.Windows.Forms.PictureBox();
			this.pageShare = new ActiproSoftware.Wizard.WizardPage();
			this.label2 = new System.Windows.Forms.Label();
			this.messageLabel = new System.Windows.Forms.Label();
			this.to = new System.Windows.Forms.Button();
			this.recipients = new System.Windows.Forms.TextBox();
			this.message = new System.Windows.Forms.TextBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.shareAlbumOption = new System.Windows.Forms.CheckBox();
			this.pageChooseAlbum = new ActiproSoftware.Wizard.WizardPage();
			this.label1 = new System.Windows.Forms.Label();
			this.existingAlbumOption = new System.Windows.Forms.RadioButton();
			this.newAlbumLabel = new System.Windows.Forms.Label();
			this.newAlbumOption = new System.Windows.Forms.RadioButton();
			this.newAlbum = new System.Windows.Forms.TextBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.albumList1 = new SharpLibrary.WinControls.ListViewEx();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.uploadQuality = new SharpLibrary.WinControls.MultilineListComboBox();
			this.pageSelectPhotos = new ActiproSoftware.Wizard.WizardPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.selectLabel = new System.Windows.Forms.Label();
			this.remove = new System.Windows.Forms.Button();
			this.addPhotos = new System.Windows.Forms.Button();
			this.label24 = new System.Windows.Forms.Label();
			this.preview = new System.Windows.Forms.PictureBox();
			this.label23 = new System.Windows.Forms.Label();
			this.pictureList = new Normero.PhotoFinale.Controls.DataListView();
			this.pageIntroduction = new ActiproSoftware.Wizard.WizardPage();
			this.membershipAdLabel = new System.Windows.Forms.Label();
			this.signinLabel1 = new System.Windows.Forms.Label();
			this.signinImage = new System.Windows.Forms.PictureBox();
			this.forgotPassword = new System.Windows.Forms.Label();
			this.newMember = new System.Windows.Forms.Label();
			this.logonPasswordLabel = new System.Windows.Forms.Label();
			this.introductionImage = new System.Windows.Forms.PictureBox();
			this.header = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.logonEMail = new System.Windows.Forms.TextBox();
			this.logonPassword = new System.Windows.Forms.TextBox();
			this.logonEMailLabel = new System.Windows.Forms.Label();
			this.dealerNamePanel = new System.Windows.Forms.Panel();
			this.signinMessage = new System.Windows.Forms.Label();
			this.cancel = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.uploadProgressLabel = new System.Windows.Forms.Label();
			this.uploadProgress = new System.Windows.Forms.Label();
			this.wizard = new ActiproSoftware.Wizard.Wizard();
			this.pageCompleted.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.completeImage)).BeginInit();
			this.pageShare.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.pageChooseAlbum.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.pageSelectPhotos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.preview)).BeginInit();
			this.pageIntroduction.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.signinImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.introductionImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.wizard.SuspendLayout();
			this.SuspendLayout();
			// 
			// multilineListBoxItem1
			// 
			this.multilineListBoxItem1.FontStyle = System.Drawing.FontStyle.Bold;
			this.multilineListBoxItem1.Item = null;
			this.multilineListBoxItem1.SubItems.AddRange(new SharpLibrary.WinControls.MultilineListBoxSubItem[] {
            this.multilineListBoxSubItem1,
            this.multilineListBoxSubItem2});
			this.multilineListBoxItem1.Text = "Very Small";
			// 
			// multilineListBoxSubItem1
			// 
			this.multilineListBoxSubItem1.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem1.Text = "Web albums, e-mail";
			// 
			// multilineListBoxSubItem2
			// 
			this.multilineListBoxSubItem2.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem2.Text = "not for printing, fastest upload";
			// 
			// multilineListBoxItem2
			// 
			this.multilineListBoxItem2.FontStyle = System.Drawing.FontStyle.Bold;
			this.multilineListBoxItem2.Item = null;
			this.multilineListBoxItem2.SubItems.AddRange(new SharpLibrary.WinControls.MultilineListBoxSubItem[] {
            this.multilineListBoxSubItem3,
            this.multilineListBoxSubItem4});
			this.multilineListBoxItem2.Text = "Small";
			// 
			// multilineListBoxSubItem3
			// 
			this.multilineListBoxSubItem3.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem3.Text = "Web albums, e-mail, wallpaper";
			// 
			// multilineListBoxSubItem4
			// 
			this.multilineListBoxSubItem4.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem4.Text = "not for printing";
			// 
			// multilineListBoxItem3
			// 
			this.multilineListBoxItem3.FontStyle = System.Drawing.FontStyle.Bold;
			this.multilineListBoxItem3.Item = null;
			this.multilineListBoxItem3.SubItems.AddRange(new SharpLibrary.WinControls.MultilineListBoxSubItem[] {
            this.multilineListBoxSubItem5,
            this.multilineListBoxSubItem6});
			this.multilineListBoxItem3.Text = "4x6";
			// 
			// multilineListBoxSubItem5
			// 
			this.multilineListBoxSubItem5.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem5.Text = "Large enough for 4x6 prints";
			// 
			// multilineListBoxSubItem6
			// 
			this.multilineListBoxSubItem6.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem6.Text = "plus all other uses";
			// 
			// multilineListBoxItem4
			// 
			this.multilineListBoxItem4.FontStyle = System.Drawing.FontStyle.Bold;
			this.multilineListBoxItem4.Item = null;
			this.multilineListBoxItem4.SubItems.AddRange(new SharpLibrary.WinControls.MultilineListBoxSubItem[] {
            this.multilineListBoxSubItem7,
            this.multilineListBoxSubItem8});
			this.multilineListBoxItem4.Text = "5x7";
			// 
			// multilineListBoxSubItem7
			// 
			this.multilineListBoxSubItem7.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem7.Text = "Large enough for 5x7 prints";
			// 
			// multilineListBoxSubItem8
			// 
			this.multilineListBoxSubItem8.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem8.Text = "plus all other uses";
			// 
			// multilineListBoxItem5
			// 
			this.multilineListBoxItem5.FontStyle = System.Drawing.FontStyle.Bold;
			this.multilineListBoxItem5.Item = null;
			this.multilineListBoxItem5.SubItems.AddRange(new SharpLibrary.WinControls.MultilineListBoxSubItem[] {
            this.multilineListBoxSubItem9,
            this.multilineListBoxSubItem10});
			this.multilineListBoxItem5.Text = "8x10";
			// 
			// multilineListBoxSubItem9
			// 
			this.multilineListBoxSubItem9.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem9.Text = "Large enough for 8x10 prints";
			// 
			// multilineListBoxSubItem10
			// 
			this.multilineListBoxSubItem10.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem10.Text = "plus all other uses";
			// 
			// multilineListBoxItem6
			// 
			this.multilineListBoxItem6.FontStyle = System.Drawing.FontStyle.Bold;
			this.multilineListBoxItem6.Item = null;
			this.multilineListBoxItem6.SubItems.AddRange(new SharpLibrary.WinControls.MultilineListBoxSubItem[] {
            this.multilineListBoxSubItem11,
            this.multilineListBoxSubItem12});
			this.multilineListBoxItem6.Text = "Full Original Photo";
			// 
			// multilineListBoxSubItem11
			// 
			this.multilineListBoxSubItem11.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem11.Text = "Highest quality for any use";
			// 
			// multilineListBoxSubItem12
			// 
			this.multilineListBoxSubItem12.FontStyle = System.Drawing.FontStyle.Italic;
			this.multilineListBoxSubItem12.Text = "longest time to upload";
			// 
			// pageCompleted
			// 
			this.pageCompleted.Controls.Add(this.completeImage);
			this.pageCompleted.Controls.Add(this.label46);
			this.pageCompleted.Controls.Add(this.newAlbumLinkLabel);
			this.pageCompleted.Controls.Add(this.label13);
			this.pageCompleted.Controls.Add(this.panel3);
			this.pageCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pageCompleted.Location = new System.Drawing.Point(17, 76);
			this.pageCompleted.Name = "pageCompleted";
			this.pageCompleted.PageCaption = "";
			this.pageCompleted.PageDescription = "Your web album is now ready";
			this.pageCompleted.PageTitleBarText = "";
			this.pageCompleted.Size = new System.Drawing.Size(760, 419);
			this.pageCompleted.TabIndex = 19;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel3.Location = new System.Drawing.Point(35, 202);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(199, 1);
			this.panel3.TabIndex = 3;
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(35, 241);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(309, 44);
			this.label13.TabIndex = 2;
			this.label13.Text = "You may also manage your albums online by signing in when the web page appears.";
			// 
			// newAlbumLinkLabel
			// 
			this.newAlbumLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.newAlbumLinkLabel.ForeColor = System.Drawing.Color.Blue;
			this.newAlbumLinkLabel.Location = new System.Drawing.Point(35, 122);
			this.newAlbumLinkLabel.Name = "newAlbumLinkLabel";
			this.newAlbumLinkLabel.Size = new System.Drawing.Size(405, 29);
			this.newAlbumLinkLabel.TabIndex = 0;
			this.newAlbumLinkLabel.Text = "Album 9/6/2004";
			this.newAlbumLinkLabel.Click += new System.EventHandler(this.newAlbumLinkLabel_Click);
			// 
			// label46
			// 
			this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label46.Location = new System.Drawing.Point(35, 86);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(410, 25);
			this.label46.TabIndex = 1;
			this.label46.Text = "Click here to view the web album";
			// 
			// completeImage
			// 
			this.completeImage.Image = ((System.Drawing.Image)(resources.GetObject("completeImage.Image")));
			this.completeImage.Location = new System.Drawing.Point(470, 81);
			this.completeImage.Name = "completeImage";
			this.completeImage.Size = new System.Drawing.Size(255, 260);
			this.completeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.completeImage.TabIndex = 5;
			this.completeImage.TabStop = false;
			// 
			// pageShare
			// 
			this.pageShare.Controls.Add(this.shareAlbumOption);
			this.pageShare.Controls.Add(this.label5);
			this.pageShare.Controls.Add(this.pictureBox4);
			this.pageShare.Controls.Add(this.message);
			this.pageShare.Controls.Add(this.recipients);
			this.pageShare.Controls.Add(this.to);
			this.pageShare.Controls.Add(this.messageLabel);
			this.pageShare.Controls.Add(this.label2);
			this.pageShare.Location = new System.Drawing.Point(17, 76);
			this.pageShare.Name = "pageShare";
			this.pageShare.PageCaption = "";
			this.pageShare.PageDescription = "Share";
			this.pageShare.Size = new System.Drawing.Size(760, 419);
			this.pageShare.TabIndex = 2;
			this.pageShare.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageShare_NextButtonClick);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(244, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(447, 35);
			this.label2.TabIndex = 1;
			this.label2.Text = "If you want others to be able see your web album without a password, make sure Sh" +
				"are is checked.";
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(211, 226);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(191, 20);
			this.messageLabel.TabIndex = 4;
			this.messageLabel.Text = "Message:";
			// 
			// to
			// 
			this.to.BackColor = System.Drawing.SystemColors.Control;
			this.to.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.to.Location = new System.Drawing.Point(214, 183);
			this.to.Name = "to";
			this.to.Size = new System.Drawing.Size(35, 22);
			this.to.TabIndex = 2;
			this.to.Text = "To:";
			this.to.UseVisualStyleBackColor = false;
			this.to.Click += new System.EventHandler(this.to_Click);
			// 
			// recipients
			// 
			this.recipients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.recipients.Location = new System.Drawing.Point(256, 182);
			this.recipients.MaxLength = 5000;
			this.recipients.Name = "recipients";
			this.recipients.Size = new System.Drawing.Size(367, 22);
			this.recipients.TabIndex = 3;
			this.recipients.TextChanged += new System.EventHandler(this.recipients_TextChanged);
			// 
			// message
			// 
			this.message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.message.Location = new System.Drawing.Point(214, 247);
			this.message.MaxLength = 2000;
			this.message.Multiline = true;
			this.message.Name = "message";
			this.message.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.message.Size = new System.Drawing.Size(411, 162);
			this.message.TabIndex = 5;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(29, 112);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(128, 128);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 17;
			this.pictureBox4.TabStop = false;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(211, 157);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(367, 18);
			this.label5.TabIndex = 1;
			this.label5.Text = "Send e-mail about this album to:";
			// 
			// shareAlbumOption
			// 
			this.shareAlbumOption.Location = new System.Drawing.Point(213, 46);
			this.shareAlbumOption.Name = "shareAlbumOption";
			this.shareAlbumOption.Size = new System.Drawing.Size(307, 24);
			this.shareAlbumOption.TabIndex = 0;
			this.shareAlbumOption.Text = "Share this album with others";
			// 
			// pageChooseAlbum
			// 
			this.pageChooseAlbum.Controls.Add(this.uploadQuality);
			this.pageChooseAlbum.Controls.Add(this.albumList1);
			this.pageChooseAlbum.Controls.Add(this.pictureBox3);
			this.pageChooseAlbum.Controls.Add(this.newAlbum);
			this.pageChooseAlbum.Controls.Add(this.newAlbumOption);
			this.pageChooseAlbum.Controls.Add(this.newAlbumLabel);
			this.pageChooseAlbum.Controls.Add(this.existingAlbumOption);
			this.pageChooseAlbum.Controls.Add(this.label1);
			this.pageChooseAlbum.Location = new System.Drawing.Point(17, 76);
			this.pageChooseAlbum.Name = "pageChooseAlbum";
			this.pageChooseAlbum.PageCaption = "";
			this.pageChooseAlbum.PageDescription = "Choose an album";
			this.pageChooseAlbum.PageTitleBarText = "";
			this.pageChooseAlbum.Size = new System.Drawing.Size(760, 419);
			this.pageChooseAlbum.TabIndex = 0;
			this.pageChooseAlbum.Load += new System.EventHandler(this.pageChooseAlbum_Load);
			this.pageChooseAlbum.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageChooseAlbum_NextButtonClick);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label1.Location = new System.Drawing.Point(11, 356);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Quality:";
			// 
			// existingAlbumOption
			// 
			this.existingAlbumOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.existingAlbumOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.existingAlbumOption.Location = new System.Drawing.Point(11, 130);
			this.existingAlbumOption.Name = "existingAlbumOption";
			this.existingAlbumOption.Size = new System.Drawing.Size(267, 63);
			this.existingAlbumOption.TabIndex = 1;
			this.existingAlbumOption.Text = "Add photos to an existing album";
			this.existingAlbumOption.CheckedChanged += new System.EventHandler(this.existingAlbumOption_CheckedChanged);
			// 
			// newAlbumLabel
			// 
			this.newAlbumLabel.Location = new System.Drawing.Point(314, 51);
			this.newAlbumLabel.Name = "newAlbumLabel";
			this.newAlbumLabel.Size = new System.Drawing.Size(150, 20);
			this.newAlbumLabel.TabIndex = 2;
			this.newAlbumLabel.Text = "New album name";
			// 
			// newAlbumOption
			// 
			this.newAlbumOption.Checked = true;
			this.newAlbumOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.newAlbumOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.newAlbumOption.Location = new System.Drawing.Point(11, 51);
			this.newAlbumOption.Name = "newAlbumOption";
			this.newAlbumOption.Size = new System.Drawing.Size(253, 63);
			this.newAlbumOption.TabIndex = 0;
			this.newAlbumOption.TabStop = true;
			this.newAlbumOption.Text = "Add photos to a new web album";
			this.newAlbumOption.CheckedChanged += new System.EventHandler(this.newAlbumOption_CheckedChanged);
			// 
			// newAlbum
			// 
			this.newAlbum.Location = new System.Drawing.Point(315, 71);
			this.newAlbum.MaxLength = 32;
			this.newAlbum.Name = "newAlbum";
			this.newAlbum.Size = new System.Drawing.Size(160, 22);
			this.newAlbum.TabIndex = 3;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(570, 129);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(180, 170);
			this.pictureBox3.TabIndex = 8;
			this.pictureBox3.TabStop = false;
			// 
			// albumList1
			// 
			this.albumList1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
			this.albumList1.EmptyListTextPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.albumList1.Enabled = false;
			this.albumList1.FlatArrowColor = System.Drawing.SystemColors.ControlDarkDark;
			this.albumList1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.albumList1.HeaderBackColor = System.Drawing.Color.LightSteelBlue;
			this.albumList1.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.albumList1.HeaderNumberOfLines = 2;
			this.albumList1.HideSelection = false;
			this.albumList1.Location = new System.Drawing.Point(315, 139);
			this.albumList1.MultiSelect = false;
			this.albumList1.Name = "albumList1";
			this.albumList1.Size = new System.Drawing.Size(159, 260);
			this.albumList1.SortArrowStyle = SharpLibrary.WinControls.SortArrowStyle.Flat;
			this.albumList1.SortedColumnBackColor = System.Drawing.Color.White;
			this.albumList1.TabIndex = 9;
			this.albumList1.UseCompatibleStateImageBehavior = false;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Existing Albums";
			this.columnHeader2.Width = 155;
			// 
			// uploadQuality
			// 
			this.uploadQuality.BackColor = System.Drawing.SystemColors.Window;
			this.uploadQuality.DropDownCloseMode = SharpLibrary.WinControls.DropDownCloseMode.Normal;
			this.uploadQuality.DropDownHeight = 350;
			this.uploadQuality.DropDownWidth = 210;
			this.uploadQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.uploadQuality.HorizontalMargin = 0;
			this.uploadQuality.Location = new System.Drawing.Point(11, 376);
			// 
			// 
			// 
			this.uploadQuality.MultilineList.BackColor = System.Drawing.SystemColors.Window;
			this.uploadQuality.MultilineList.Controls.Add(this.uploadQuality.MultilineList.HorizontalScrollBar);
			this.uploadQuality.MultilineList.Controls.Add(this.uploadQuality.MultilineList.VerticalScrollBar);
			this.uploadQuality.MultilineList.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uploadQuality.MultilineList.ItemFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uploadQuality.MultilineList.Items.AddRange(new SharpLibrary.WinControls.MultilineListBoxItem[] {
            this.multilineListBoxItem1,
            this.multilineListBoxItem2,
            this.multilineListBoxItem3,
            this.multilineListBoxItem4,
            this.multilineListBoxItem5,
            this.multilineListBoxItem6});
			this.uploadQuality.MultilineList.Location = new System.Drawing.Point(0, 0);
			this.uploadQuality.MultilineList.Name = "";
			this.uploadQuality.MultilineList.NumberOfLines = 3;
			this.uploadQuality.MultilineList.Size = new System.Drawing.Size(210, 400);
			this.uploadQuality.MultilineList.SubItemFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uploadQuality.MultilineList.TabIndex = 0;
			this.uploadQuality.Name = "uploadQuality";
			this.uploadQuality.Size = new System.Drawing.Size(132, 22);
			this.uploadQuality.TabIndex = 10;
			this.uploadQuality.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2003;
			// 
			// pageSelectPhotos
			// 
			this.pageSelectPhotos.Controls.Add(this.pictureList);
			this.pageSelectPhotos.Controls.Add(this.label23);
			this.pageSelectPhotos.Controls.Add(this.preview);
			this.pageSelectPhotos.Controls.Add(this.label24);
			this.pageSelectPhotos.Controls.Add(this.remove);
			this.pageSelectPhotos.Controls.Add(this.addPhotos);
			this.pageSelectPhotos.Controls.Add(this.selectLabel);
			this.pageSelectPhotos.Controls.Add(this.pictureBox1);
			this.pageSelectPhotos.Location = new System.Drawing.Point(17, 76);
			this.pageSelectPhotos.Name = "pageSelectPhotos";
			this.pageSelectPhotos.PageCaption = "";
			this.pageSelectPhotos.PageDescription = "Click \'Add\' to choose photos for your web album";
			this.pageSelectPhotos.PageTitleBarText = "";
			this.pageSelectPhotos.Size = new System.Drawing.Size(760, 419);
			this.pageSelectPhotos.TabIndex = 3;
			this.pageSelectPhotos.Load += new System.EventHandler(this.pageSelectPhotos_Load);
			this.pageSelectPhotos.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageSelectPhotos_NextButtonClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(7, 107);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(109, 107);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 60;
			this.pictureBox1.TabStop = false;
			// 
			// selectLabel
			// 
			this.selectLabel.Location = new System.Drawing.Point(136, 120);
			this.selectLabel.Name = "selectLabel";
			this.selectLabel.Size = new System.Drawing.Size(118, 55);
			this.selectLabel.TabIndex = 2;
			this.selectLabel.Text = "Click \'Add\' to select more photos";
			// 
			// remove
			// 
			this.remove.BackColor = System.Drawing.SystemColors.Control;
			this.remove.Enabled = false;
			this.remove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.remove.Location = new System.Drawing.Point(139, 230);
			this.remove.Name = "remove";
			this.remove.Size = new System.Drawing.Size(85, 26);
			this.remove.TabIndex = 5;
			this.remove.Text = "Remove";
			this.remove.UseVisualStyleBackColor = false;
			this.remove.Click += new System.EventHandler(this.remove_Click);
			// 
			// addPhotos
			// 
			this.addPhotos.BackColor = System.Drawing.SystemColors.Control;
			this.addPhotos.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addPhotos.Location = new System.Drawing.Point(139, 200);
			this.addPhotos.Name = "addPhotos";
			this.addPhotos.Size = new System.Drawing.Size(85, 26);
			this.addPhotos.TabIndex = 5;
			this.addPhotos.Text = "Add...";
			this.addPhotos.UseVisualStyleBackColor = false;
			this.addPhotos.Click += new System.EventHandler(this.addPhotos_Click);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(442, 57);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(65, 18);
			this.label24.TabIndex = 1;
			this.label24.Text = "Preview:";
			// 
			// preview
			// 
			this.preview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.preview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.preview.Location = new System.Drawing.Point(444, 79);
			this.preview.Name = "preview";
			this.preview.Size = new System.Drawing.Size(314, 268);
			this.preview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.preview.TabIndex = 19;
			this.preview.TabStop = false;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(270, 57);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(103, 18);
			this.label23.TabIndex = 0;
			this.label23.Text = "Photos:";
			// 
			// pictureList
			// 
			this.pictureList.FullRowSelect = true;
			this.pictureList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.pictureList.HideSelection = false;
			this.pictureList.Location = new System.Drawing.Point(271, 78);
			this.pictureList.Name = "pictureList";
			this.pictureList.Size = new System.Drawing.Size(159, 270);
			this.pictureList.TabIndex = 3;
			this.pictureList.UseCompatibleStateImageBehavior = false;
			this.pictureList.View = System.Windows.Forms.View.Details;
			this.pictureList.WheelFocus = null;
			this.pictureList.SelectedIndexChanged += new System.EventHandler(this.pictureList_SelectedIndexChanged);
			this.pictureList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pictureList_KeyDown);
			// 
			// pageIntroduction
			// 
			this.pageIntroduction.BackColor = System.Drawing.Color.LightSteelBlue;
			this.pageIntroduction.Controls.Add(this.dealerNamePanel);
			this.pageIntroduction.Controls.Add(this.logonEMailLabel);
			this.pageIntroduction.Controls.Add(this.logonPassword);
			this.pageIntroduction.Controls.Add(this.logonEMail);
			this.pageIntroduction.Controls.Add(this.pictureBox2);
			this.pageIntroduction.Controls.Add(this.groupBox1);
			this.pageIntroduction.Controls.Add(this.header);
			this.pageIntroduction.Controls.Add(this.introductionImage);
			this.pageIntroduction.Controls.Add(this.logonPasswordLabel);
			this.pageIntroduction.Controls.Add(this.newMember);
			this.pageIntroduction.Controls.Add(this.forgotPassword);
			this.pageIntroduction.Controls.Add(this.signinImage);
			this.pageIntroduction.Controls.Add(this.signinLabel1);
			this.pageIntroduction.Controls.Add(this.membershipAdLabel);
			this.pageIntroduction.Location = new System.Drawing.Point(17, 76);
			this.pageIntroduction.Name = "pageIntroduction";
			this.pageIntroduction.PageCaption = "";
			this.pageIntroduction.PageDescription = "Share your photos on the web with friends and family";
			this.pageIntroduction.PageTitleBarText = "";
			this.pageIntroduction.Size = new System.Drawing.Size(760, 419);
			this.pageIntroduction.TabIndex = 20;
			this.pageIntroduction.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageIntroduction_NextButtonClick);
			// 
			// membershipAdLabel
			// 
			this.membershipAdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.membershipAdLabel.ForeColor = System.Drawing.Color.Navy;
			this.membershipAdLabel.Location = new System.Drawing.Point(49, 277);
			this.membershipAdLabel.Name = "membershipAdLabel";
			this.membershipAdLabel.Size = new System.Drawing.Size(398, 19);
			this.membershipAdLabel.TabIndex = 41;
			this.membershipAdLabel.Text = "Members enjoy special benefits - click here to learn more";
			this.membershipAdLabel.Click += new System.EventHandler(this.membershipAdLabel_Click);
			// 
			// signinLabel1
			// 
			this.signinLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.signinLabel1.ForeColor = System.Drawing.Color.Black;
			this.signinLabel1.Location = new System.Drawing.Point(49, 257);
			this.signinLabel1.Name = "signinLabel1";
			this.signinLabel1.Size = new System.Drawing.Size(415, 19);
			this.signinLabel1.TabIndex = 41;
			this.signinLabel1.Text = "You must be a member to create photo web pages";
			// 
			// signinImage
			// 
			this.signinImage.Image = ((System.Drawing.Image)(resources.GetObject("signinImage.Image")));
			this.signinImage.Location = new System.Drawing.Point(52, 326);
			this.signinImage.Name = "signinImage";
			this.signinImage.Size = new System.Drawing.Size(66, 22);
			this.signinImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.signinImage.TabIndex = 61;
			this.signinImage.TabStop = false;
			this.signinImage.Click += new System.EventHandler(this.signinImage_Click);
			// 
			// forgotPassword
			// 
			this.forgotPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
			this.forgotPassword.ForeColor = System.Drawing.Color.Navy;
			this.forgotPassword.Location = new System.Drawing.Point(287, 369);
			this.forgotPassword.Name = "forgotPassword";
			this.forgotPassword.Size = new System.Drawing.Size(137, 18);
			this.forgotPassword.TabIndex = 50;
			this.forgotPassword.Text = "Forgot password?";
			this.forgotPassword.Click += new System.EventHandler(this.forgotPassword_Click);
			// 
			// newMember
			// 
			this.newMember.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
			this.newMember.ForeColor = System.Drawing.Color.Navy;
			this.newMember.Location = new System.Drawing.Point(287, 333);
			this.newMember.Name = "newMember";
			this.newMember.Size = new System.Drawing.Size(139, 18);
			this.newMember.TabIndex = 50;
			this.newMember.Text = "Become a member";
			this.newMember.Click += new System.EventHandler(this.newMember_Click);
			// 
			// logonPasswordLabel
			// 
			this.logonPasswordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.logonPasswordLabel.Location = new System.Drawing.Point(138, 349);
			this.logonPasswordLabel.Name = "logonPasswordLabel";
			this.logonPasswordLabel.Size = new System.Drawing.Size(100, 14);
			this.logonPasswordLabel.TabIndex = 50;
			this.logonPasswordLabel.Text = "Password";
			// 
			// introductionImage
			// 
			this.introductionImage.Image = ((System.Drawing.Image)(resources.GetObject("introductionImage.Image")));
			this.introductionImage.Location = new System.Drawing.Point(475, 112);
			this.introductionImage.Name = "introductionImage";
			this.introductionImage.Size = new System.Drawing.Size(255, 260);
			this.introductionImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.introductionImage.TabIndex = 43;
			this.introductionImage.TabStop = false;
			// 
			// header
			// 
			this.header.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.header.ForeColor = System.Drawing.Color.Black;
			this.header.Location = new System.Drawing.Point(45, 202);
			this.header.Name = "header";
			this.header.Size = new System.Drawing.Size(365, 35);
			this.header.TabIndex = 41;
			this.header.Text = "Sign in below to begin";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(52, 171);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(220, 2);
			this.groupBox1.TabIndex = 45;
			this.groupBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(42, 29);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(376, 54);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 46;
			this.pictureBox2.TabStop = false;
			// 
			// logonEMail
			// 
			this.logonEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.logonEMail.Location = new System.Drawing.Point(138, 326);
			this.logonEMail.MaxLength = 256;
			this.logonEMail.Name = "logonEMail";
			this.logonEMail.Size = new System.Drawing.Size(135, 20);
			this.logonEMail.TabIndex = 48;
			// 
			// logonPassword
			// 
			this.logonPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.logonPassword.Location = new System.Drawing.Point(138, 363);
			this.logonPassword.MaxLength = 32;
			this.logonPassword.Name = "logonPassword";
			this.logonPassword.PasswordChar = '*';
			this.logonPassword.Size = new System.Drawing.Size(134, 20);
			this.logonPassword.TabIndex = 49;
			// 
			// logonEMailLabel
			// 
			this.logonEMailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.logonEMailLabel.Location = new System.Drawing.Point(138, 312);
			this.logonEMailLabel.Name = "logonEMailLabel";
			this.logonEMailLabel.Size = new System.Drawing.Size(100, 14);
			this.logonEMailLabel.TabIndex = 50;
			this.logonEMailLabel.Text = "E-Mail";
			// 
			// dealerNamePanel
			// 
			this.dealerNamePanel.BackColor = System.Drawing.Color.Transparent;
			this.dealerNamePanel.Location = new System.Drawing.Point(46, 100);
			this.dealerNamePanel.Name = "dealerNamePanel";
			this.dealerNamePanel.Size = new System.Drawing.Size(338, 60);
			this.dealerNamePanel.TabIndex = 0;
			this.dealerNamePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dealerNamePanel_Paint);
			// 
			// signinMessage
			// 
			this.signinMessage.BackColor = System.Drawing.Color.Transparent;
			this.signinMessage.Location = new System.Drawing.Point(14, 524);
			this.signinMessage.Name = "signinMessage";
			this.signinMessage.Size = new System.Drawing.Size(243, 20);
			this.signinMessage.TabIndex = 1;
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Location = new System.Drawing.Point(223, 560);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(37, 19);
			this.cancel.TabIndex = 3;
			this.cancel.Text = "cancel";
			this.cancel.UseVisualStyleBackColor = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(56, 19);
			this.button1.TabIndex = 4;
			this.button1.Text = "button1";
			// 
			// uploadProgressLabel
			// 
			this.uploadProgressLabel.BackColor = System.Drawing.Color.Transparent;
			this.uploadProgressLabel.Location = new System.Drawing.Point(404, 524);
			this.uploadProgressLabel.Name = "uploadProgressLabel";
			this.uploadProgressLabel.Size = new System.Drawing.Size(98, 20);
			this.uploadProgressLabel.TabIndex = 2;
			this.uploadProgressLabel.Text = "Uploading:";
			this.uploadProgressLabel.Visible = false;
			// 
			// uploadProgress
			// 
			this.uploadProgress.BackColor = System.Drawing.Color.Transparent;
			this.uploadProgress.Location = new System.Drawing.Point(474, 524);
			this.uploadProgress.Name = "uploadProgress";
			this.uploadProgress.Size = new System.Drawing.Size(54, 20);
			this.uploadProgress.TabIndex = 3;
			this.uploadProgress.Text = "0";
			this.uploadProgress.Visible = false;
			// 
			// wizard
			// 
			this.wizard.BackButtonWidth = 80;
			this.wizard.BackColor = System.Drawing.Color.LightSteelBlue;
			this.wizard.ButtonAreaBackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizard.ButtonAreaBackgroundImage")));
			this.wizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
			this.wizard.CancelButtonWidth = 80;
			this.wizard.CausesValidation = false;
			this.wizard.Controls.Add(this.uploadProgress);
			this.wizard.Controls.Add(this.uploadProgressLabel);
			this.wizard.Controls.Add(this.button1);
			this.wizard.Controls.Add(this.cancel);
			this.wizard.Controls.Add(this.signinMessage);
			this.wizard.Controls.Add(this.pageIntroduction);
			this.wizard.Controls.Add(this.pageSelectPhotos);
			this.wizard.Controls.Add(this.pageChooseAlbum);
			this.wizard.Controls.Add(this.pageShare);
			this.wizard.Controls.Add(this.pageCompleted);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.FinishButtonWidth = 80;
			this.wizard.FormCancelButton = ActiproSoftware.Wizard.WizardCancelButtonDefault.True;
			this.wizard.HeaderBackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizard.HeaderBackgroundImage")));
			this.wizard.HeaderImage = null;
			this.wizard.HelpButtonWidth = 0;
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "wizard";
			this.wizard.NextButtonWidth = 80;
			this.wizard.PageCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wizard.PageCaptionOffset = 12;
			this.wizard.PageDescriptionColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.wizard.PageDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
			this.wizard.PageDescriptionOffset = 14;
			this.wizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
            this.pageIntroduction,
            this.pageSelectPhotos,
            this.pageChooseAlbum,
            this.pageShare,
            this.pageCompleted});
			this.wizard.Size = new System.Drawing.Size(794, 550);
			this.wizard.TabIndex = 0;
			this.wizard.AfterPageSelect += new System.EventHandler(this.wizard_AfterPageSelect);
			this.wizard.FinishButtonClick += new System.EventHandler(this.wizard_FinishButtonClick);
			this.wizard.CancelButtonClick += new System.EventHandler(this.wizard_CancelButtonClick);
			// 
			// WebWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(794, 550);
			this.Controls.Add(this.wizard);
			this.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebWizard";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Photo Finale";
			this.pageCompleted.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.completeImage)).EndInit();
			this.pageShare.ResumeLayout(false);
			this.pageShare.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.pageChooseAlbum.ResumeLayout(false);
			this.pageChooseAlbum.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.pageSelectPhotos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.preview)).EndInit();
			this.pageIntroduction.ResumeLayout(false);
			this.pageIntroduction.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.signinImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.introductionImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.wizard.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		private void addPhotos_Click(object sender, System.EventArgs e)
		{
			this.AddPhotos();
		}

		#region After Page Select

		/// <summary>
		/// Only traces arrival at the album and completed pages, and no page state changes here.
		/// </summary>
		private void wizard_AfterPageSelect(object sender, System.EventArgs e)
		{
			if ( this.wizard.SelectedPage == this.pageChooseAlbum )
			{
				Log.Trace( "Begin AfterPageSelect pageChooseAlbum" );
				return;
			}

			if ( this.wizard.SelectedPage == this.pageCompleted )
			{
				Log.Trace( "Begin AfterPageSelect pageChooseAlbumCompleted" );
				return;
			}
		}

		#endregion

		/// <summary>
		/// Remove is enabled only while the list has rows, and an empty list also clears the
		/// preview.
		/// </summary>
		private void ValidateUI()
		{
			if ( this.pictureList.Items.Count > 0 )
				this.remove.Enabled = true;
			else
			{
				this.remove.Enabled = false;
				this.preview.Image = null;
			}
		}

		private void remove_Click(object sender, System.EventArgs e)
		{
			this.RemoveSelected();
		}

		/// <summary>
		/// Removes every selected row from both _selectedPhotos and the list, reselects the focused
		/// row and refreshes the preview once.
		/// </summary>
		private void RemoveSelected()
		{
			try
			{
				// Nothing happens without rows or a selection.
				if ( this.pictureList.Items.Count <= 0 || this.pictureList.SelectedItems.Count <= 0 )
					return;

				for ( int i = 0; i < this.pictureList.SelectedItems.Count; i++ )
				{
					// The list index of each selected row maps it back to its PhotoInfo.
					int index = this.pictureList.SelectedItems[i].Index;
					PhotoInfo pi = (PhotoInfo)this.pictureList.GetUserData( index );

					// Photos are removed from the collection first, while the list indexes still
					// match the selected items.
					this._selectedPhotos.Remove( pi, false, false );
				}

				// Preview refresh is suppressed while items are removed, then done once below.
				this._refreshDisabled = true;
				// BeginUpdate and EndUpdate hold redraws until the removal and reselection are
				// done.
				this.pictureList.BeginUpdate();
				this.pictureList.RemoveSelectedItems();
				// After removal the focused item is reselected so the preview still shows a photo.
				if ( this.pictureList.SelectedItems.Count == 0 && this.pictureList.FocusedItem != null )
					this.pictureList.FocusedItem.Selected = true;

				this.pictureList.EndUpdate();
				this._refreshDisabled = false;

				// refresh preview
				this.UpdatePictureListPreview();

				// Disables Remove and clears the preview once the last row is gone.
				this.ValidateUI();
			}
			catch( Exception exp )
			{
				Log.Exception( exp );
			}
		}

		/// <summary>
		/// Shows the first selected photo scaled to the preview box's size. With no selection, the
		/// old image stays.
		/// </summary>
		private void UpdatePictureListPreview()
		{
			if (this.pictureList.SelectedItems.Count < 1)
				return;

			int index = this.pictureList.SelectedIndices[0];
			PhotoInfo pi = (PhotoInfo)this.pictureList.GetUserData( index );

			this.preview.Image = ImageCache.GetPhoto( pi, preview.Size );
		}

		/// <summary>
		/// The Delete key works like the Remove button.
		/// </summary>
		private void pictureList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Delete )
				this.RemoveSelected();
		}

		/// <summary>
		/// The parameter has the same name as the field it is given. Only shareable local photos
		/// get rows, and the first row is selected so a preview shows. An error is logged and then
		/// thrown again as an ApplicationException.
		/// </summary>
		private void InitializePhotoSelectionPage( PhotoCollection _selectedPhotos )
		{
			try
			{
				this.pictureList.Columns.Add( "Photos", 155, HorizontalAlignment.Left );

				for ( int i = 0; i < _selectedPhotos.Count; i++ )
				{
					PhotoInfo pi =_selectedPhotos[i];
					FileFormatInfo ffi = FileFormat.FromPath( pi.FileInfo.FullName );
					// This uses the same shareable and not-remote filter as the constructor, so
					// the list matches _selectedPhotos.
					if ( ffi.Shareable && !pi.Remote )
					{
						ListViewItem item = new ListViewItem();
						item.Text =  pi.FileName;
						item.ImageIndex = 0;

						this.pictureList.AddUserDataItem( item, pi );
					}
				}

				if ( pictureList.Items.Count > 0 )
					pictureList.Items[0].Selected = true;

				this.ValidateUI();
			}
			catch( Exception exp )
			{
				Log.Exception( exp );
				throw new ApplicationException( "Photo selection initialize error." );
			}
		}
		
		/// <summary>
		/// Next is allowed only with 1 to 10000 photos listed. Otherwise a message is shown and the
		/// page stays.
		/// </summary>
		private void pageSelectPhotos_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			BusyForm busyForm = null;

			try
			{
				if ( pictureList.Items.Count < 1 )
				{
					MessageBox.Show( "No photos have been selected.  Please click the 'Select Photos' button to choose photos for your web album.", this._posHelper.AppDef.Brand.Name );
					e.Cancel = true;
					return;
				}
		
				// At most 10000 photos can be uploaded in one pass.
				if ( pictureList.Items.Count > 10000 )
				{
					MessageBox.Show( "Only 10000 photos at a time can be uploaded.  Please select and remove some photos from the list.", this._posHelper.AppDef.Brand.Name );
					e.Cancel = true;
					return;
				}

				busyForm = new BusyForm( "Loading Photos" );
				busyForm.Show();
				Application.DoEvents();
			}
			catch( Exception exp )
			{
				Log.Exception( exp );
				MessageBox.Show( "Photo selection error." );
			}
			finally
			{
				if ( busyForm != null )
					busyForm.Close();
			}
		}
		
		/// <summary>
		/// The progress form is closed and cleared before the transfer is stopped and the wizard
		/// closes with Cancel.
		/// </summary>
		private void wizard_CancelButtonClick(object sender, System.EventArgs e)
		{
			if ( uploadProgressForm != null )
			{
				uploadProgressForm.Close();
				uploadProgressForm = null;
			}

			// Pumps messages so the progress window closes before the transfer state is changed.
			Application.DoEvents();

			this.StopPhotoUpload();
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Finish is the only place the form sets DialogResult OK.
		/// </summary>
		private void wizard_FinishButtonClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Fills the album page with either the starting album alone, or every album of the
		/// signed-in user plus a unique default name for a new album. A failure shows a message and
		/// closes the wizard with Cancel, and the album agent is disposed either way.
		/// </summary>
		private void InitializeAlbumPage()
		{
            AlbumAgent albumAgent = null;
			try
			{
				if ( _startingAlbum != null )
				{
					// A starting album is the only choice: it is listed alone, preselected, and
					// the new-album option is disabled. _albumDataSet is not loaded in this case.
					albumList1.Items.Add( new ListViewItem( _startingAlbum.Name ) );
					albumList1.Items[0].Tag = _startingAlbum.Row;
					albumList1.Items[0].Selected = true;
					this.existingAlbumOption.Checked = true;
					this.newAlbumOption.Enabled = false;

				}
				else
				{
                    albumAgent = new AlbumAgent();

                    // The albums are fetched by the current user's id.
                    this._albumDataSet = albumAgent.GetUserAlbums( (EntityKey)NormeroUser.Current.UserData.idUser );
					for (int i=0; i<this._albumDataSet.Album.Count; i++)
					{
						ListViewItem item = new ListViewItem( this._albumDataSet.Album[i].Name );
						albumList1.Items.Add( item );
						// The Tag holds the AlbumRow that pageChooseAlbum_NextButtonClick and
						// UploadAlbumPhotos read back.
						item.Tag = this._albumDataSet.Album[i];
					}
					if ( albumList1.Items.Count > 0 )
						albumList1.Items[0].Selected = true;

					// generate unique default name
					int count = 2;
					// The default name is today's short date. If that exists, " - 2", " - 3" and
					// so on are appended until the name is unused.
					string uniqueName = DateTime.Now.ToShortDateString();
					// For example, when the date alone and the date plus " - 2" both exist, the
					// loop tries " - 3" and stops there if that name is free.
					while ( this.ContainsAlbumName( uniqueName ) )
					{
						uniqueName = DateTime.Now.ToShortDateString() + " - " + count.ToString();
						count++;
					}
					newAlbum.Text = uniqueName;
				}
			}
			catch( Exception exp )
			{
				Log.Exception( exp );
				MessageBox.Show( "There was a problem accessing web albums.", Application.ProductName );
				this.DialogResult = DialogResult.Cancel;
				// Closing here ends the wizard from inside the page's Load.
				this.Close();
			}
			finally
			{
				if ( albumAgent != null )
					albumAgent.Dispose();
			}
		}

		/// <summary>
		/// This is an exact, case-sensitive match against the loaded album names, unlike the
		/// case-insensitive file name check.
		/// </summary>
		private bool ContainsAlbumName( string name )
		{
			// Every row is checked with no early exit. With no albums, the result is false.
			bool result = false;
			for ( int i = 0; i < this._albumDataSet.Album.Count; i++ )
				if ( name == this._albumDataSet.Album[i].Name )
					result = true;

			return result;
		}


		private void pageChooseAlbum_Load(object sender, System.EventArgs e)
		{
			this.InitializeAlbumPage();
		}

		/// <summary>
		/// Paints the brand name in bold 18-point Arial, dim gray, wrapped in the panel's client
		/// area.
		/// </summary>
		private void dealerNamePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Font font = null;

			try
			{
				Control c = (Control)sender;

				// A new font is created and disposed on each paint.
				font = new Font( "Arial", 18, FontStyle.Bold );
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
				e.Graphics.DrawString( this._posHelper.AppDef.Brand.Name, font, Brushes.DimGray, c.ClientRectangle );
			}
			finally
			{
				if ( font != null )
					font.Dispose();
			}
		}

		#region Upload Progress and Photo Preparation

		/// <summary>
		/// Setting Cancelled ends the polling loop and makes the next progress event cancel the
		/// transfer.
		/// </summary>
		private void StopPhotoUpload()
		{
			try
			{
				this.transferState = FileTransferState.Cancelled;
				this.uploadProgress.Text = "0%";
			}
			catch( Exception exp )
			{
				Log.Exception( exp );
			}
		}

		#endregion

		#region Sign In to website

		private void newMember_Click(object sender, System.EventArgs e)
		{
			this.OfferMembership();
		}

		private void membershipAdLabel_Click(object sender, System.EventArgs e)
		{
			this.OfferMembership();
		}
		
		/// <summary>
		/// Shows the membership dialog modally and disposes it when done. Errors are only logged.
		/// </summary>
		private void OfferMembership()
		{
			try
			{
				using ( Membership membershipForm = new Membership( this._posHelper ) )
				{
					DialogResult result = membershipForm.ShowDialog();

					// A successful membership dialog re-runs the start page setup so the controls
					// match the new sign-in state.
					if ( result == DialogResult.OK )
						this.ValidateStartPage();
				}
			}
			catch(Exception exp)
			{
				Log.Exception( exp );
			}
		}

		/// <summary>
		/// Returns true when a session already exists or a new logon succeeds. Invalid e-mail or
		/// password text, a refused logon or any exception shows a message and returns false, which
		/// keeps the wizard on the start page.
		/// </summary>
		private bool SignIn()
		{
			try
			{
				// An existing session skips the credential checks.
				if ( Normero.Platform.Security.AuthenticationService.IsAuthenticated )
					return true;

				if ( !CheckValid.EMail( this.logonEMail.Text ) )
				{
					MessageBox.Show( "Please enter a valid e-mail address.", "Invalid E-Mail Address" );
					return false;
				}

				if ( !CheckValid.Password( this.logonPassword.Text ) )
				{
					MessageBox.Show( "Please enter a valid password.", Application.ProductName );
					return false;
				}

				// The dealer code is passed as the credential's domain.
				bool authenticated = Normero.Platform.Security.AuthenticationService.Logon( new NetworkCredential( this.logonEMail.Text, this.logonPassword.Text, this._posHelper.AppDef.DealerCode ) );

				// authentication failed controls
				if ( !authenticated )
				{
					MessageBox.Show( "Unable to sign in.  Please make sure your e-mail address and password are typed in correctly.", Application.ProductName );
					return false;
				}
 
				// success
				this.ValidateStartPage();

				// Credentials are saved only after a successful sign-in. InitializeStartPage
				// reloads them unless in-store ordering is enabled.
				Config.SetValue( "My EMail Address", this.logonEMail.Text );
                Config.SetHiddenStringValue( "My Password", this.logonPassword.Text );
				Config.SaveSettings();

				return true;
			}
			catch (Exception exp )
			{
				// Any exception during sign-in counts as a failed sign-in.
				Log.Exception( exp );
				MessageBox.Show( "There was a problem with sign-in.  Please make sure your Internet connection is working properly.", Application.ProductName );
				return false;
			}
		}
		
		private void forgotPassword_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The forgotten-password dialog gets the application definition and is disposed
				// after it closes.
				using ( MembershipForgotPassword pw = new MembershipForgotPassword( this._posHelper.AppDef ) )
					pw.ShowDialog();
			}
			catch(Exception exp)
			{
				Log.Exception( exp );
			}
		}

		private void signinImage_Click(object sender, System.EventArgs e)
		{
			// The sign-in image acts like Next, advancing one page after a successful sign-in.
			if ( SignIn() )
				this.wizard.SelectedIndex = wizard.SelectedIndex + 1;
		}

		#endregion
		
		#region Web Photo Transfer

		private void transferProvider_TransferStateChanged(object sender, TransferStateChangedEventArgs state)
		{
			// Finished is left to the worker, which still adds the photos to the album.
			if ( state.TransferState != FileTransferState.Finished )
				this.transferState = state.TransferState;
		}

		private void transferProvider_FileTransferProgress(object sender, FileTransferProgressEventArgs e)
		{
			try
			{
				// Once the user has cancelled, each progress event asks the transfer to stop.
				if ( transferState == FileTransferState.Cancelled )
				{
					e.Cancel = true;
					return;
				}
				// These fields are written here and read by the polling loop in UploadAlbumPhotos.
				this._uploadProgress = e.ProgressAllFiles;
				this._filesUploaded = e.FileNumber;
				this._totalFilesToUpload = e.FileTotal;
				// The command's file name is what the polling loop turns into a thumbnail.
				this._currentFileUploading = e.Command.FileName;
			}
			catch( Exception exp )
			{
				Log.Exception( exp );
			}
		}


		#endregion

		private void newAlbumOption_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ValidateAlbumOptions();
		}

		private void existingAlbumOption_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ValidateAlbumOptions();
		}

		/// <summary>
		/// Only one of the new-name box and the album list is enabled, matching the checked option.
		/// Both radio buttons route here, so either change updates the page.
		/// </summary>
		private void ValidateAlbumOptions()
		{
			if ( this.newAlbumOption.Checked )
			{
				this.newAlbumLabel.Enabled = true;
				this.newAlbum.Enabled = true;
				this.albumList1.Enabled = false;
			}
			else
			{
				this.newAlbumLabel.Enabled = false;
				this.newAlbum.Enabled = false;
				this.albumList1.Enabled = true;
			}
		}

		/// <summary>
		/// Keeps the URL up to and including the first ".com", dropping anything after it. If
		/// ".com" is missing or at the very start, the whole URL is opened.
		/// </summary>
		private void manageAlbumsLinkLabel_Click(object sender, System.EventArgs e)
		{
			// The fallback text is what the error message names if reading the album URL fails.
			string url = "Photo Finale";
			try
			{
				url = this._targetAlbum.Row.Url;
				int saas = url.IndexOf( ".com" ); 
				if ( saas > 0 )
					url = url.Substring( 0, saas + 4 );

				System.Diagnostics.Process.Start( url );
			}
			catch( Exception exp )
			{
				MessageBox.Show( "The web page " + url + " could not be started.", Application.ProductName );
				Log.Exception( exp );
			}
		}

		/// <summary>
		/// Opens the target album's web address from the completed page, which is reached only
		/// after _targetAlbum is set.
		/// </summary>
		private void newAlbumLinkLabel_Click(object sender, System.EventArgs e)
		{
			string url = "Photo Finale";
			try
			{
				url = this._targetAlbum.Row.Url;

				System.Diagnostics.Process.Start( url );
			}
			catch( Exception exp )
			{
				MessageBox.Show( "The web page " + url + " could not be started.", Application.ProductName );
				Log.Exception( exp );
			}
		}

		/// <summary>
		/// Opens the address book. A cancel or an empty choice leaves the current recipients
		/// unchanged.
		/// </summary>
		private void to_Click(object sender, System.EventArgs e)
		{	// choose recipients
			using ( AddressBookForm abf = new AddressBookForm( this._addressBookLocation ) )
			{
				DialogResult dr = abf.ShowDialog( this );

				if ( dr == DialogResult.Cancel )
					return;
				if ( abf.RecipientAddresses.Count == 0 )
					return;

				this._recipientNames = abf.RecipientNames;
				this._recipientAddresses = abf.RecipientAddresses;
			}

			// For example, addresses A and B become the text "A; B; ", which ParseRecipients would
			// also split back into A and B.
			if ( _recipientAddresses.Count > 0 )
			{
				string listString = "";
				foreach( string a in this._recipientAddresses )
					listString += a + "; ";

				// Change watching is turned off so that writing the chosen addresses does not
				// clear them in recipients_TextChanged.
				this._watchTextChange = false;
				this.recipients.Text = listString;
				this._watchTextChange = true;
			}
		}

		/// <summary>
		/// Set to false only while to_Click writes the text box.
		/// </summary>
		private bool _watchTextChange = true;

		/// <summary>
		/// Runs for both typing and writes made from code.
		/// </summary>
		private void recipients_TextChanged(object sender, System.EventArgs e)
		{
			if ( this._watchTextChange )
			{
				// Typing discards the address-book list, so ParseRecipients reparses the text.
				this._recipientAddresses = null;
				this._recipientNames = null;
			}

			// Any recipient text turns sharing on, and empty text turns it off.
			if ( recipients.Text != "" )
				this.shareAlbumOption.Checked = true;
			else
				this.shareAlbumOption.Checked = false;
		}

		/// <summary>
		/// Returns true when address-book addresses are already set or the box is empty, meaning no
		/// mail. Otherwise the text is split on ',' and ';' after trimming separators and spaces
		/// from both ends, so a trailing "; " yields no empty entry. It stops at the first invalid
		/// address.
		/// </summary>
		private bool ParseRecipients()
		{
			if ( this._recipientAddresses != null )
				return true;

			if ( recipients.Text == "" )
				return true;
			
			char[] separators = new char[] { ',', ';' }; 
			char[] trims = new char[] { ',', ';', ' ' }; 
			string temp = this.recipients.Text.Trim( trims );
			// For example, " A , B ; " trims to "A , B" and splits into "A " and " B", which the
			// loop then trims to A and B.
			this._recipientAddresses = new List<string>( temp.Split( separators ) );
			for ( int i = 0; i < this._recipientAddresses.Count; i++ )
			{
				this._recipientAddresses[i] = this._recipientAddresses[i].Trim();
				// Characters invalid in file names are removed before the e-mail check, so a
				// stored address can differ from what was typed.
				this._recipientAddresses[i] = StringUtil.RemoveInvalidFilenameCharacters( this._recipientAddresses[i] );
				if ( !CheckValid.EMail( this._recipientAddresses[i] ) )
				{
					// Clearing the list makes the next Next click parse the text again.
					this._recipientAddresses = null;
					MessageBox.Show( "Please check that the e-mail address is valid.", Application.ProductName );
					return false;
				}
			}
			
			return true;
		}
	}
	#endregion
}
