/*
 * A dialog that backs up photos to one or more CDs or DVDs through a hidden disc-writer ActiveX
 * control. Setup opens the first writable drive and picks CD or DVD from the loaded media.
 * ValidateOptions then rebuilds the speed list, the capacity and the photo set, and UpdateDisplay
 * estimates how many discs are needed. OK runs StartBackupToDisc, which fills one disc image at a
 * time from the photo set and starts its write. The writer's events report progress, and
 * WriteComplete clears _writingDisk so the message-pumping loop can go on to the next disc.
 * _currentDisc, _discCount, _writingDisk, _cancelWrite and the progress form are shared between
 * that loop and the event handlers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Base;


namespace Normero.PhotoFinale
{
	/// <summary>
	/// Backs up photos to CD or DVD.
	/// </summary>
	public class CreateDVD : System.Windows.Forms.Form
	{
		#region Design Code
		
		private System.Windows.Forms.Button cancel;
		private Normero.PhotoFinale.Controls.DataComboBox driveList;
		private System.Windows.Forms.RadioButton dvdOption;
		private System.Windows.Forms.RadioButton cdOption;
		private Normero.PhotoFinale.Controls.DataComboBox speedList;
		private System.Windows.Forms.Label readyLabel;
		private System.Windows.Forms.Label driveLabel;
		private System.Windows.Forms.Label speedLabel;
	/// <summary>
	/// Progress form for the disc being written; it is created for each disc in StartBackupToDisc
	/// and set back to null by the cancel, error and completion handlers.
	/// </summary>
	private Normero.PhotoFinale.Base.BusyProgressForm progress;
	private System.Windows.Forms.Form _parentForm;
	private System.Windows.Forms.PictureBox pictureBox3;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label discCountLabel;
	private System.Windows.Forms.Label photoCountLabel;
	private Normero.PhotoFinale.Base.PhotoCollection _selectedPhotos;
	private int _discCount; // Number of discs needed.
	private int _currentDisc = 0; // Disc currently writing.
    private int _discItemCount = 0; // Items on the current disc.
	private bool _validateEnabled = false;
	/// <summary>
	/// True from a started write until WriteComplete clears it; StartBackupToDisc waits on it
	/// before preparing the next disc.
	/// </summary>
	private bool _writingDisk = false;
	/// <summary>
	/// Set by the error and cancel handlers to end the current run; cleared again at the start of
	/// every run.
	/// </summary>
	private bool _cancelWrite = false;
	private ArrayList _writtenPhotos = new ArrayList(); // Photos placed on discs in this run.
	private float _capacityAvailableMegabytes; // Stores available megabytes on blank disc.
	private AxDVDPROX2Lib.AxDVDWriterPro2 dvdControl;
		private System.Windows.Forms.Button ok;
	/// <summary>
	/// Byte limit used when packing one disc; set together with _capacityAvailableMegabytes in
	/// ValidateOptions.
	/// </summary>
	private long _capacityAvailableBytes;
	private System.Windows.Forms.CheckBox onlySelectedItems;
	private System.Windows.Forms.CheckBox changedSinceLastBackup;
	/// <summary>
	/// Total size of the photo set, recomputed by UpdateDisplay and shown in the final success
	/// message.
	/// </summary>
	private long _totalContentSizeBytes = 0;
		#endregion
		
		#region Constructors ------------------------------------------------------------
	
		public CreateDVD( Form parentForm, PhotoCollection selectedPhotos )
		{
			Base.BusyForm busy = null;

			try
			{
                Log.Trace("CreateDVD: Constructor entered.");
				_parentForm = parentForm;
				_selectedPhotos = selectedPhotos;
	
				// The busy form is shown and the message queue pumped so it paints before the slow
				// drive scan; the finally block closes it even when setup throws.
				busy = new Base.BusyForm("Reading drive information", parentForm);
				busy.Show();
				Application.DoEvents();

                Log.Trace("CreateDVD: Initialize component started.");
				InitializeComponent();
                Log.Trace("CreateDVD: Initialize component completed.");

				onlySelectedItems.Checked = (bool) Config.GetValue("Backup Only Selected");
				changedSinceLastBackup.Checked = (bool) Config.GetValue("Backup Changed");

				// Update last backup info.
				DateTime lastBackup = (DateTime) Config.GetValue("Last Successul Backup");
                Log.Trace("CreateDVD: Last backup " + lastBackup.ToShortDateString());
				// Year 1 is DateTime's minimum value, read here as no backup ever recorded, so the
				// date is appended only when one exists.
				if (lastBackup.Year != 1)
				{
					changedSinceLastBackup.Text += "\r\n(" + lastBackup.ToShortDateString() + ")";
				}

				// License code.
				dvdControl.LicenseCode = "YOUR-DVDWRITER-LICENSE-CODE";

				// Set log file.
				dvdControl.SetLogging(App.Data.ApplicationDataDirectory + "\\BurnLog.txt", true);

				// Initialize.
				if (!dvdControl.InitDrives(false))
				{
					// Throwing skips the rest of setup; the catch below logs it and tells the
					// user, and the dialog is still constructed.
					throw new ApplicationException("dvdControl.InitDrives(false) == false");
				}
                Log.Trace("CreateDVD: InitDrives completed.");

				// Select joliet as volume type by default.
				dvdControl.VolumeType = DVDPROX2Lib.eVolumeType.eVolType_Joliet;

				// Allow appending to disc.
				dvdControl.CloseDisc = (bool) Config.GetValue("Photo CD Finalize");
				dvdControl.CloseSession = true;

				// Volume type.
				if ((bool) Config.GetValue("Photo CD Use Joliet"))
				{
					dvdControl.VolumeType = DVDPROX2Lib.eVolumeType.eVolType_Joliet;
				}
				else
				{
					dvdControl.VolumeType = DVDPROX2Lib.eVolumeType.eVolType_ISO;
				}
			
				// Setup advanced options for high performance.
				dvdControl.CacheImage = false;
				dvdControl.DVDHighCompatibilityMode = false;
				dvdControl.WriteType = DVDPROX2Lib.eWriteType.eWriteType_TAO; // DAO is incompatible with OldNero.
				dvdControl.TestWrite = false;
                Log.Trace("CreateDVD: Control properties set.");

				// Make sure we have a drive.
				InitializeAvailableDrives();
                Log.Trace("CreateDVD: InitializeAvailableDrives completed.");

				// Media type.			
				InitializeMediaType();
                Log.Trace("CreateDVD: InitializeMediaType completed.");

				// Write speed list.
				_validateEnabled = true;
				// _validateEnabled stays false until here, so the CheckedChanged and
				// SelectedIndexChanged events raised during setup return early from
				// ValidateOptions; this single call then builds speeds, capacity and the photo set
				// once every control is ready.
				ValidateOptions();
                Log.Trace("CreateDVD: Constructor completed.");
			}
			catch ( Exception exception )
			{
				Log.Exception( exception );
                MessageBox.Show( "An error has occurred while starting create disc.", Application.ProductName );
			}
            finally
            {
                if (busy != null)
                {
                    busy.Close();
                }
            }
		}
		#endregion

		#region Code ------------------------------------------------------------		

		/// <summary>
		/// CD-R, CD-RW and an unsupported or absent medium select the CD option, and any other
		/// media type selects DVD; checking a radio button raises its CheckedChanged handler, which
		/// calls ValidateOptions.
		/// </summary>
		protected void InitializeMediaType()
		{
			DVDPROX2Lib.eMediaType eMediaType = dvdControl.GetMediaType();
			if(( eMediaType == DVDPROX2Lib.eMediaType.eMediaType_CD_R ) ||
				( eMediaType == DVDPROX2Lib.eMediaType.eMediaType_CD_RW ) ||
				( eMediaType == DVDPROX2Lib.eMediaType.eMediaType_Unsupported ))
			{
				cdOption.Checked = true;
			}
			else
			{
				dvdOption.Checked = true;
			}
		}
		
		/// <summary>
		/// Only drives that report themselves as writers are listed, each with the control's drive
		/// index as item data; selecting the first raises driveList_SelectedIndexChanged, which
		/// opens it.
		/// </summary>
		protected void InitializeAvailableDrives()
		{
			// Drives.
			for( int i=0; i<dvdControl.GetDriveCount(); i++ )
			{
				if( dvdControl.IsDriveWriter( i ))
				{
					string deviceText = dvdControl.GetDriveLetter( i ) + ": " + dvdControl.GetDriveModel( i );
					driveList.AddUserDataItem( deviceText, i );
				}
			}
			
			// If we have at least one drive, select it.
			if( driveList.Items.Count > 0 )
			{
				driveList.SelectedIndex = 0;
			}
		}
		
		/// <summary>
		/// Rebuilds speedList by stepping down from the drive's maximum write speed, storing each
		/// raw speed value as item data for StartBackupToDisc.
		/// </summary>
		protected void InitializeWriteSpeeds()
		{
			speedList.ClearAll();

			// Write speeds.
			int iMaxWriteSpeed = dvdControl.GetMaxWriteSpeed();
			if( iMaxWriteSpeed > 0 )
			{
				int iTmpSpeed = iMaxWriteSpeed;
				if(dvdOption.Checked)
				{
					// DVD steps down by 690 and stops below 1380; e.g. a maximum of 5520 lists
					// 4.0x, 3.5x, 3.0x, 2.5x, 2.0x, 1.5x and 1.0x, and then 690 ends the loop.
					do
					{
						float k = (float)iTmpSpeed/1380.0f;
						string s = k.ToString("#.0")+"x";
						speedList.AddUserDataItem( s, iTmpSpeed );
						iTmpSpeed = iTmpSpeed-690;
					}while(iTmpSpeed >= 1380);
				}
				else
				{
					// CD steps down by 704 while at or above 1200 and by 352 below it, until zero;
					// e.g. 7040 lists 40x, 36x, … 8x at 1408, then 4x at 704 and 2x at 352.
					do
					{
						float k = (float)iTmpSpeed/176.0f;
						// Clamping keeps a ratio such as 1.5 from being rounded up to "2" by the
						// "#" format.
						if( k > 0 && k < 2 )
						{
							k = 1;
						}
						string s = k.ToString("#")+"x";
						speedList.AddUserDataItem( s, iTmpSpeed );
						if(iTmpSpeed >= 1200)
						{
							iTmpSpeed = iTmpSpeed-704;
						}
						else
						{
							iTmpSpeed = iTmpSpeed-352;
						}
					}while(iTmpSpeed > 0);
				}
			}
			else 
			{
				// A maximum of zero or less leaves a single Default entry with speed 0.
				speedList.AddUserDataItem( "Default", 0 );
			}

			// If we have at least one speed, select it.
			if( speedList.Items.Count > 0 )
			{
				speedList.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Builds the dialog's controls and wires their events to the handlers in this class; the
		/// writer control is kept invisible and only drives the burning.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CreateDVD));
			this.cancel = new System.Windows.Forms.Button();
			this.driveList = new Normero.PhotoFinale.Controls.DataComboBox();
			this.readyLabel = new System.Windows.Forms.Label();
			this.dvdOption = new System.Windows.Forms.RadioButton();
			this.cdOption = new System.Windows.Forms.RadioButton();
			this.speedList = new Normero.PhotoFinale.Controls.DataComboBox();
			this.driveLabel = new System.Windows.Forms.Label();
			this.speedLabel = new System.Windows.Forms.Label();
			this.photoCountLabel = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.discCountLabel = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.dvdControl = new AxDVDPROX2Lib.AxDVDWriterPro2();
			this.onlySelectedItems = new System.Windows.Forms.CheckBox();
			this.changedSinceLastBackup = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.dvdControl)).BeginInit();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(438, 306);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(69, 23);
			this.cancel.TabIndex = 13;
			this.cancel.Text = "Cancel";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// driveList
			// 
			this.driveList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.driveList.DropDownWidth = 200;
			this.driveList.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.driveList.Location = new System.Drawing.Point(22, 174);
			this.driveList.Name = "driveList";
			this.driveList.Size = new System.Drawing.Size(126, 20);
			this.driveList.TabIndex = 8;
			this.driveList.SelectedIndexChanged += new System.EventHandler(this.driveList_SelectedIndexChanged);
			// 
			// readyLabel
			// 
			this.readyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.readyLabel.Location = new System.Drawing.Point(22, 23);
			this.readyLabel.Name = "readyLabel";
			this.readyLabel.Size = new System.Drawing.Size(143, 20);
			this.readyLabel.TabIndex = 0;
			this.readyLabel.Text = "Photos to backup:";
			// 
			// dvdOption
			// 
			this.dvdOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.dvdOption.Location = new System.Drawing.Point(22, 129);
			this.dvdOption.Name = "dvdOption";
			this.dvdOption.Size = new System.Drawing.Size(104, 20);
			this.dvdOption.TabIndex = 6;
			this.dvdOption.Text = "DVD";
			this.dvdOption.CheckedChanged += new System.EventHandler(this.dvdOption_CheckedChanged);
			// 
			// cdOption
			// 
			this.cdOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cdOption.Location = new System.Drawing.Point(22, 108);
			this.cdOption.Name = "cdOption";
			this.cdOption.Size = new System.Drawing.Size(104, 17);
			this.cdOption.TabIndex = 5;
			this.cdOption.Text = "CD";
			this.cdOption.CheckedChanged += new System.EventHandler(this.cdOption_CheckedChanged);
			// 
			// speedList
			// 
			this.speedList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.speedList.DropDownWidth = 200;
			this.speedList.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.speedList.Location = new System.Drawing.Point(22, 216);
			this.speedList.Name = "speedList";
			this.speedList.Size = new System.Drawing.Size(70, 20);
			this.speedList.TabIndex = 10;
			// 
			// driveLabel
			// 
			this.driveLabel.Location = new System.Drawing.Point(22, 157);
			this.driveLabel.Name = "driveLabel";
			this.driveLabel.Size = new System.Drawing.Size(100, 18);
			this.driveLabel.TabIndex = 7;
			this.driveLabel.Text = "Drive:";
			// 
			// speedLabel
			// 
			this.speedLabel.Location = new System.Drawing.Point(22, 199);
			this.speedLabel.Name = "speedLabel";
			this.speedLabel.Size = new System.Drawing.Size(100, 18);
			this.speedLabel.TabIndex = 9;
			this.speedLabel.Text = "Speed:";
			// 
			// photoCountLabel
			// 
			this.photoCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.photoCountLabel.Location = new System.Drawing.Point(169, 23);
			this.photoCountLabel.Name = "photoCountLabel";
			this.photoCountLabel.Size = new System.Drawing.Size(88, 18);
			this.photoCountLabel.TabIndex = 1;
			this.photoCountLabel.Text = "0";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(308, 69);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(180, 170);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 16;
			this.pictureBox3.TabStop = false;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(22, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(204, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Number of discs required:";
			// 
			// discCountLabel
			// 
			this.discCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.discCountLabel.Location = new System.Drawing.Point(220, 48);
			this.discCountLabel.Name = "discCountLabel";
			this.discCountLabel.Size = new System.Drawing.Size(88, 18);
			this.discCountLabel.TabIndex = 3;
			this.discCountLabel.Text = "0";
			// 
			// ok
			// 
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(352, 306);
			this.ok.Name = "ok";
			this.ok.TabIndex = 12;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// dvdControl
			// 
			this.dvdControl.Enabled = true;
			this.dvdControl.Location = new System.Drawing.Point(477, 12);
			this.dvdControl.Name = "dvdControl";
			this.dvdControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("dvdControl.OcxState")));
			this.dvdControl.Size = new System.Drawing.Size(32, 32);
			this.dvdControl.TabIndex = 11;
			this.dvdControl.Visible = false;
			this.dvdControl.ClosingDisc += new System.EventHandler(this.dvdControl_ClosingDisc);
			this.dvdControl.PreparingToWrite += new System.EventHandler(this.dvdControl_PreparingToWrite);
			this.dvdControl.ClosingTrack += new AxDVDPROX2Lib._IDVDWriterPro2Events_ClosingTrackEventHandler(this.dvdControl_ClosingTrack);
			this.dvdControl.ClosingSession += new System.EventHandler(this.dvdControl_ClosingSession);
			this.dvdControl.TrackWriteStatus += new AxDVDPROX2Lib._IDVDWriterPro2Events_TrackWriteStatusEventHandler(this.dvdControl_TrackWriteStatus);
			this.dvdControl.WriteCancelled += new System.EventHandler(this.dvdControl_WriteCancelled);
			this.dvdControl.WriteError += new AxDVDPROX2Lib._IDVDWriterPro2Events_WriteErrorEventHandler(this.dvdControl_WriteError);
			this.dvdControl.WriteComplete += new System.EventHandler(this.dvdControl_WriteComplete);
			// 
			// onlySelectedItems
			// 
			this.onlySelectedItems.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.onlySelectedItems.Location = new System.Drawing.Point(22, 253);
			this.onlySelectedItems.Name = "onlySelectedItems";
			this.onlySelectedItems.Size = new System.Drawing.Size(166, 24);
			this.onlySelectedItems.TabIndex = 17;
			this.onlySelectedItems.Text = "Backup only selected items";
			this.onlySelectedItems.CheckedChanged += new System.EventHandler(this.onlySelectedItems_CheckedChanged);
			// 
			// changedSinceLastBackup
			// 
			this.changedSinceLastBackup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.changedSinceLastBackup.Location = new System.Drawing.Point(22, 279);
			this.changedSinceLastBackup.Name = "changedSinceLastBackup";
			this.changedSinceLastBackup.Size = new System.Drawing.Size(161, 62);
			this.changedSinceLastBackup.TabIndex = 17;
			this.changedSinceLastBackup.Text = "Backup only items changed since last backup";
			this.changedSinceLastBackup.CheckedChanged += new System.EventHandler(this.changedSinceLastBackup_CheckedChanged);
			// 
			// CreateDVD
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(517, 342);
			this.Controls.Add(this.onlySelectedItems);
			this.Controls.Add(this.photoCountLabel);
			this.Controls.Add(this.discCountLabel);
			this.Controls.Add(this.dvdControl);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.speedLabel);
			this.Controls.Add(this.driveLabel);
			this.Controls.Add(this.driveList);
			this.Controls.Add(this.readyLabel);
			this.Controls.Add(this.dvdOption);
			this.Controls.Add(this.cdOption);
			this.Controls.Add(this.speedList);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.changedSinceLastBackup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateDVD";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Backup Photos on CD or DVD";
			((System.ComponentModel.ISupportInitialize)(this.dvdControl)).EndInit();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Sums the file sizes in the current set, skipping any photo whose size throws, and rounds
		/// the size over the per-disc capacity up to a whole disc count; e.g. 1000 MB on a 650 MB
		/// CD gives ceil(1.54) = 2. StartBackupToDisc later corrects this estimate as it packs.
		/// </summary>
		private void UpdateDisplay()
		{
			// Calculate order size.
			_totalContentSizeBytes = 0;
			foreach ( PhotoInfo photo in _selectedPhotos )
			{
				try
				{
					_totalContentSizeBytes += photo.FileSize;
				}
				catch
				{}
			}

			// Photo count.
			photoCountLabel.Text = _selectedPhotos.Count.ToString( "n0" );
	
			// Disc count.
			if( _capacityAvailableMegabytes > 0 )
			{
				float ContentSizeMegabytes = (float) ((float)_totalContentSizeBytes/1048576.00);
				
				_discCount = (int) Math.Ceiling(ContentSizeMegabytes/_capacityAvailableMegabytes);
				discCountLabel.Text = _discCount.ToString();

				ok.Enabled = true;
			}
			else
			{
				// Zero capacity, when neither medium option is checked, leaves the count unknown
				// and disables OK.
				discCountLabel.Text = "-";
				ok.Enabled = false;
			}
		}



		#endregion  //-------------------------------------------------------------------


		#region Event Handlers --------------------------------------------------

		private void cdOption_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the newly checked button validates, so switching between CD and DVD validates
			// once even though the unchecked button also raises its event.
			if( cdOption.Checked )
			{
				ValidateOptions();
			}
		}
		
		private void dvdOption_CheckedChanged(object sender, System.EventArgs e)
		{
			if( dvdOption.Checked )
			{
				ValidateOptions();
			}
		}
		
		private void cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	
		private void ok_Click(object sender, System.EventArgs e)
		{
			StartBackupToDisc();
		}

		/// <summary>
		/// Writes the photo set disc by disc. Each pass waits for the previous write to finish,
		/// checks for a drive and a blank disc, and fills a fresh image from where the previous
		/// disc stopped. It then corrects _discCount and starts the write, whose end arrives
		/// through WriteComplete. After the last disc the loop test fails, so that final write
		/// finishes after this method returns.
		/// </summary>
		private void StartBackupToDisc()
		{
			// Options and variables.
			bool bOK;
			long iSize = 0;
			int iProcessed = 0;
		

			// Write speed.
			int iSpeed = (int) speedList.GetUserData( speedList.SelectedIndex );
			dvdControl.SetWriteSpeed( iSpeed );

			// Volume name.
			dvdControl.VolumeIdentifier = (string) Config.GetValue("Photo CD Volume Identifier");

			// Each run starts with no write pending.
			_cancelWrite = false;
			_writingDisk = false;
			_writtenPhotos.Clear();

			try
			{
				// Write disks.
				for ( _currentDisc = 0; _currentDisc < _discCount; _currentDisc ++)
				{
					// Wait for this disk to complete writing.
					while ( _writingDisk && !_cancelWrite )
					{
						// Sleeping briefly and pumping messages lets the writer's events run.
						// WriteComplete clears _writingDisk, and WriteError or WriteCancelled sets
						// _cancelWrite; either one ends this wait.
						System.Threading.Thread.Sleep(1);
                        
						Application.DoEvents();

						// Cancel write.
						if( progress != null )
						{
							// Abort on the progress form cancels the running write and leaves the
							// whole backup.
							if( progress.DialogResult == DialogResult.Abort)
							{
								dvdControl.CancelWrite();
                                return;
							}
						}
					}

					// User canceled.
					if(_cancelWrite)
					{
						return;
					}
					

					// Reset disc item count.
					iSize = 0;
					_discItemCount = 0;

					// Make sure we've got at least one drive.
					if( driveList.Items.Count == 0 )
					{
						MessageBox.Show( "There are no drives detected.", Application.ProductName );
						return;
					}

					// These prompts repeat while the drive reports an unsupported media type. OK
					// re-checks the media and Cancel ends the backup; the multi-disc version names
					// which disc to insert.
					while(( _discCount > 1 ) && ( dvdControl.GetMediaType() == DVDPROX2Lib.eMediaType.eMediaType_Unsupported ))
					{
						DialogResult insertAnotherDiscResult = MessageBox.Show( 
							"Please insert blank disc " + (_currentDisc+1) + " of "  + _discCount + " to continue the backup.", 
							Application.ProductName + " Backup", 
							MessageBoxButtons.OKCancel );
						if( DialogResult.OK != insertAnotherDiscResult )
						{
							return;
						}
					}

					while(( _discCount == 1 ) && ( dvdControl.GetMediaType() == DVDPROX2Lib.eMediaType.eMediaType_Unsupported ))
					{
						DialogResult insertDiscResult = MessageBox.Show( 
							"Please insert a blank disc into the drive before continuing.", 
							Application.ProductName, 
							MessageBoxButtons.OKCancel );

						if( DialogResult.OK != insertDiscResult )
						{
							return;
						}
					}

					// Progress.
					progress = new Base.BusyProgressForm( "Preparing to write", _parentForm );
					progress.Progress = 0;
					progress.Show();
					Application.DoEvents();


					// Add the photos to the ISO image.
					dvdControl.ClearISOImage();

					// Buffer protection.
					if( dvdControl.GetDriveCapabilityFlag(DVDPROX2Lib.eCapabilities.eCapCanProvideBufferProtection) == true )
					{
						dvdControl.SetBufferProtection( true );
					}

 						// Volume label has more allowable characters in Joliet.
						if( dvdControl.DoesFileSystemExist( DVDPROX2Lib.eFileSystem.eFileSystem_Joliet ))
						{
							// Import existing files so they're not overwritten.
							bOK = dvdControl.ImportISOTrack(true);
						}
						else  // Just import and overwrite.
						{
							bOK = dvdControl.ImportISOTrack(false);
						}

						// photo keeps the last photo tried, which the not-enough-space message
						// below names.
						PhotoInfo photo = null;
						// Photos are added in collection order from iProcessed, which carries
						// across discs, so each disc continues where the previous one stopped. A
						// photo that would reach or pass the capacity ends this disc and is
						// written first on the next disc.
						do
						{
							photo = _selectedPhotos[iProcessed];

							// A photo whose size or file info throws is dropped by the empty
							// catch, and iProcessed still moves past it.
							try
							{
								if ((iSize + photo.FileSize) < _capacityAvailableBytes)
								{
									string _itemName = photo.FileInfo.Name;
									// Names already in the image, including files imported from
									// the disc, are passed to DefaultFile.GetIncrementedFileName
									// until one is free, so same-named photos from different
									// folders don't collide.
									while(dvdControl.DoesISOItemExist("\\" + _itemName))
									{
										_itemName = DefaultFile.GetIncrementedFileName( _itemName );
									}

									dvdControl.InsertISOItem("\\" + _itemName, photo.FileInfo.FullName );
									_discItemCount ++;
									// WriteComplete stamps this whole list and compares its count
									// with the photo set.
									_writtenPhotos.Add( photo );
								}
								else
								{
									// This photo starts the next disc.
									break;
								}
								// Only inserted photos count toward the disc size.
								iSize += photo.FileSize;
							}
							catch
							{
							}

							// Process next photo.
							iProcessed ++;
						}
						while((iSize < _capacityAvailableBytes) && (iProcessed < _selectedPhotos.Count));

					// Failed to add anything.
					if (_discItemCount == 0)
					{
						// Reached when nothing was inserted, e.g. when the first photo tried is at
						// least as large as the whole capacity; the backup stops here.
						MessageBox.Show(
							"There is not enough space on this disc.\r\n\r\n" +
							"Item: " + photo.Name + " (" + StringUtil.FormatStorageSize(photo.FileSize) + ")\r\n" +
							"Disc space available: " + StringUtil.FormatStorageSize(_capacityAvailableBytes), 
							Application.ProductName );
						return;
					}

					// The disc count follows the photos actually left to write.
					if (iProcessed >= _selectedPhotos.Count)
					{
						// Example: with 2 discs estimated but photos still left after disc index
						// 1, _discCount becomes 3 so the loop runs once more; if index 1 already
						// took the last photo of a 3-disc estimate, _discCount drops to 2 and the
						// loop ends.
						_discCount = _currentDisc + 1;
					}
					else if (_currentDisc + 1 >= _discCount)
					{
						_discCount = _currentDisc + 2;
					}

					// Update window.
					Application.DoEvents();

					// Write this disc.
					bOK = dvdControl.WriteDisc();
					// On failure the backup stops with _writingDisk still false.
					if(!bOK)
					{
						MessageBox.Show( "Disc Write could not be started.", Application.ProductName );
						return;
					}

					// Loop.
					_writingDisk = true;
				}
			}
			catch (Exception exception)
			{
                Log.Exception(exception);
                MessageBox.Show("An error has occurred while writing to the disk.", Application.ProductName);
			}
		}

		/// <summary>
		/// Opens the chosen drive and disables the DVD option when none of the five write
		/// capability flags is set. It then re-reads the media type and revalidates, so speeds and
		/// capacity match the new drive.
		/// </summary>
		private void driveList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Select the drive.
			if( driveList.Items.Count > 0 )
			{
				// Which device?
				int iDrv = (int) driveList.GetUserData( driveList.SelectedIndex );
				dvdControl.OpenDrive( iDrv );

				// Does the drive support...?
				bool CanWriteCDR = dvdControl.GetDriveCapabilityFlag(DVDPROX2Lib.eCapabilities.eCapCanWriteCDR);
				bool eCapCanWriteCDRW = dvdControl.GetDriveCapabilityFlag(DVDPROX2Lib.eCapabilities.eCapCanWriteCDRW);
				bool eCapCanWriteDVDR = dvdControl.GetDriveCapabilityFlag(DVDPROX2Lib.eCapabilities.eCapCanWriteDVDR);
				bool eCapCanWriteDVDRW = dvdControl.GetDriveCapabilityFlag(DVDPROX2Lib.eCapabilities.eCapCanWriteDVDRW);
				bool eCapCanWriteDVDRDL = dvdControl.GetDriveCapabilityFlag(DVDPROX2Lib.eCapabilities.eCapCanWriteDVDRDL);
							
				// Hide DVD options if not available.
				if((CanWriteCDR == false) && 
					(eCapCanWriteCDRW == false) && 
					(eCapCanWriteDVDR == false) && 
					(eCapCanWriteDVDRW == false) && 
					(eCapCanWriteDVDRDL == false))
				{
					dvdOption.Enabled = false;
					cdOption.Checked = true;
				}
				else
				{
					dvdOption.Enabled = true;
				}

				// Drive status.
				InitializeMediaType();
				
				// Available disc space.
				ValidateOptions();
			}
		}

		private void dvdControl_TrackWriteStatus(object sender, AxDVDPROX2Lib._IDVDWriterPro2Events_TrackWriteStatusEvent e)
		{
			progress.Progress = (float) e.lBlocksWritten/(float) e.lBlocksToWrite;
			// While StartBackupToDisc waits, or after it has returned, its loop has already
			// advanced _currentDisc past the zero-based index of the disc being written, so this
			// text reads as one-based. Progress is the fraction of blocks written, e.g. 500 of
			// 2000 gives 0.25.
			progress.Message = "Writing " + _discItemCount + " items to disc " + _currentDisc + " of " + _discCount + "...";
		}

		/// <summary>
		/// The stage handlers each log the stage, bring the progress form forward and update its
		/// text when a form exists.
		/// </summary>
		private void dvdControl_ClosingDisc(object sender, EventArgs e)
		{
            Log.Trace("CreateDVD: Closing disc.");
		
			if (progress != null)
			{
				progress.BringToFront();
				progress.Message = "Closing disc " + _currentDisc + "...";
			}
		}

		private void dvdControl_ClosingSession(object sender, EventArgs e) 
		{
            Log.Trace("CreateDVD: Closing session.");
		
			if (progress != null)
			{
				progress.BringToFront();
				progress.Message = "Closing session for disc " + _currentDisc + "...";
			}
		}
        
		private void dvdControl_ClosingTrack(object sender, AxDVDPROX2Lib._IDVDWriterPro2Events_ClosingTrackEvent e)
		{
            Log.Trace("CreateDVD: Closing track.");
		
			if (progress != null)
			{
				progress.BringToFront();
				progress.Message = "Closing track...";
			}		
		}
		
		private void dvdControl_PreparingToWrite(object sender, EventArgs e)
		{
            Log.Trace("CreateDVD: Preparing to write.");
		
			if (progress != null)
			{
				progress.BringToFront();
				progress.Message = "Preparing to write disc " + _currentDisc + " of "  + _discCount + "...";
			}		
		}

		/// <summary>
		/// Closes the progress form and sets _cancelWrite, which ends StartBackupToDisc's wait;
		/// nothing happens when no progress form exists.
		/// </summary>
		private void dvdControl_WriteCancelled(object sender, EventArgs e)
		{
            Log.Trace("CreateDVD: Write cancelled.");

			if (progress != null)
			{
				progress.BringToFront();
				progress.Message = "Write cancelled";
				progress.Close();
				progress = null;

				_cancelWrite = true;
			}		
		}

		private void dvdControl_WriteComplete(object sender, EventArgs e)
		{
            Log.Trace("CreateDVD: Time Stamp.");
			// One timestamp is shared by every stamped photo and by the saved backup date.
			DateTime backupTime = DateTime.Now;
			// Photos placed on discs written so far in this backup are stamped.
			foreach ( PhotoInfo photo in _writtenPhotos )
			{
				try
				{
					photo.LastBackup = backupTime;
				}
				catch
				{
				}
			}
			
			// Save configuration options.
			Config.SetValue("Backup Only Selected", onlySelectedItems.Checked);
			Config.SetValue("Backup Changed", changedSinceLastBackup.Checked);
			// The backup date is kept only once the last disc is written and holds every selected photo.
			if (((_discCount == 1) || (_currentDisc == _discCount)) && (_writtenPhotos.Count == _selectedPhotos.Count))
			{
				// E.g. in a 3-disc run _currentDisc reaches 3 only after the third write, because
				// StartBackupToDisc's loop has already advanced it; earlier discs leave the saved
				// date unchanged.
				Config.SetValue("Last Successul Backup", backupTime);
			}

			// Save last backup info.
			PhotoArchive.SaveFolders();


            Log.Trace("CreateDVD: Write complete.");
		
			if (progress != null)
			{
				progress.BringToFront();
				progress.Message = "Write complete";
				progress.Close();
				progress = null;
			}		

			dvdControl.EjectLoad( false );
		
			// Finish.
			{
				string message = "(" + _selectedPhotos.Count + " items, " + StringUtil.FormatStorageSize(_totalContentSizeBytes) + ")";
				// Only the final disc shows the summary and closes the dialog. After an earlier
				// disc, clearing _writingDisk lets StartBackupToDisc prepare the next one.
				if( _discCount == 1 )
				{
					MessageBox.Show( "The disc has been successfully written " + message + ".", Application.ProductName);
					Close();
				}
				else if( _currentDisc == _discCount )
				{
					MessageBox.Show( _discCount + " discs have been successfully written " + message + ".", Application.ProductName);
					Close();
				}
				_writingDisk = false;
			}					
		}
	
		/// <summary>
		/// Shows the control's error text and sets _cancelWrite so StartBackupToDisc's wait ends;
		/// like the cancel handler, it acts only while a progress form exists.
		/// </summary>
		private void dvdControl_WriteError(object sender, AxDVDPROX2Lib._IDVDWriterPro2Events_WriteErrorEvent e)
		{
            Log.Trace("CreateDVD: Write error.");
		
			if ( progress != null)
			{
				progress.Message = "Write error";
				progress.Close();
				progress = null;
				MessageBox.Show( "There was an error writing this disc: " + e.sErrorInfo, Application.ProductName );
				_cancelWrite = true;
			}		
		}

		/// <summary>
		/// Refresh called by setup and by every option change. It rebuilds the speed list, sets the
		/// capacity for the chosen medium, rebuilds the photo set and refreshes the counts.
		/// </summary>
		private void ValidateOptions()
		{
			// Disable write speeds and sizes.
			if( _validateEnabled == false )
			{
				return;
			}

			// Update options.
			InitializeWriteSpeeds();

			// CD options.
			if ( cdOption.Checked )
			{
				// The byte capacities equal the megabyte figures times 1048576, e.g. 650 × 1048576
				// = 681574400.
				_capacityAvailableMegabytes = 650.0f;
				_capacityAvailableBytes = 681574400;
			}
			// DVD options.
			else if ( dvdOption.Checked )
			{
				_capacityAvailableMegabytes = 4350.0f;
				_capacityAvailableBytes = 4561305600;
			}
			else
			{
				// Zero megabytes here makes UpdateDisplay disable OK.
				_capacityAvailableMegabytes = 0.0f;
			}

			// Photo selection.
			if( onlySelectedItems.Checked )
			{
				// The set is rebuilt from scratch on each call and replaces the collection given
				// to the constructor, so removals from earlier calls never pile up.
				_selectedPhotos = new PhotoCollection(App.Data.MainForm._thumbBrowser.GetDefaultPhotoCollection(false));
			}
			else
			{
				_selectedPhotos = new PhotoCollection(PhotoArchive.AllPhotos);
			}

			// Remove recently backed up photos.
			DateTime lastBackupTime = (DateTime) Config.GetValue("Last Successul Backup");
			ArrayList photosToRemove = new ArrayList();
			// A photo is dropped only when its file was last written before the saved backup date
			// and it has its own LastBackup (year other than 1). Photos never backed up stay even
			// if unchanged, and photos whose file info throws are kept.
			if( changedSinceLastBackup.Checked )
			{
				foreach ( PhotoInfo photo in _selectedPhotos )
				{
					try
					{
						if ( photo.FileInfo.LastWriteTime < lastBackupTime )
						{
							if( photo.LastBackup.Year != 1 )
							{
								photosToRemove.Add( photo );
							}
						}
					}
					catch
					{}
				}
				// Removal happens in a separate pass, so the collection is not changed while it is
				// being enumerated.
				foreach ( PhotoInfo photo in photosToRemove )
				{
					_selectedPhotos.Remove( photo );
				}
			}

			// Update display.
			UpdateDisplay();
		}
		
		/// <summary>
		/// Either checkbox change rebuilds the photo set, the estimated disc count and the speed
		/// list.
		/// </summary>
		private void onlySelectedItems_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateOptions();
		}

		private void changedSinceLastBackup_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateOptions();
		}

#endregion

	}
}
