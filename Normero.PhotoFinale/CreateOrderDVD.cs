/*
 * Shows a dialog that lets the user pick a writer drive, CD or DVD media and a write speed, and
 * holds the order path given at construction. The constructor creates one DVDWriterPro2 object,
 * hooks its write events and fills the drive list. Selecting a drive opens it, sets the media
 * option and, through the radio buttons' change handlers and a direct call, rebuilds the speed
 * list and the available capacity. During a write, the writer's events update a shared progress
 * form; the complete, cancelled and error events close that form, clear the field and close this
 * dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Normero.PhotoFinale.Utility;

using DVDPROX2Lib; 
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;

namespace Normero.PhotoFinale
{
	public partial class CreateOrderDVD : Form
	{
		private System.Windows.Forms.Button cancel;
		private DataComboBox driveList;
		private System.Windows.Forms.RadioButton dvdOption;
		private System.Windows.Forms.RadioButton cdOption;
		private DataComboBox speedList;
		private System.Windows.Forms.Label driveLabel;
		private System.Windows.Forms.Label speedLabel;
		/// <summary>
		/// Free space in MB, set only by ValidateOptions; it stays 0 until a drive has been
		/// selected.
		/// </summary>
		private float capacityAvailable = 0;
		/// <summary>
		/// Shared by all writer event handlers; the final handlers close it and set it back to
		/// null, and the other handlers' null checks rely on that.
		/// </summary>
		private BusyProgressForm progress = null;
		/// <summary>
		/// Every drive, media and speed query goes through this one object and reads whichever
		/// drive OpenDrive last opened.
		/// </summary>
		private DVDWriterPro2 dvd;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label readyLabel;
		private System.Windows.Forms.Button start;
		private string _orderPath;

		/// <summary>
		/// Any failure while opening the drives is logged and shown, and the form is still
		/// constructed; the busy form is closed on every path.
		/// </summary>
		public CreateOrderDVD(string orderPath)
		{
			// Starts as null so the finally block closes the busy form only if it was created.
			BusyForm busyForm = null;
			
			try
			{
				busyForm = new BusyForm("Reading drive information");
				busyForm.Show();
				// Lets the busy form paint before the drive scan below blocks the UI thread.
				Application.DoEvents();

				InitializeComponent();

				this._orderPath = orderPath;

				this.dvd = new DVDWriterPro2Class();
				// Handlers are attached before any write starts, so every status event reaches the
				// progress form.
				this.dvd.PreparingToWrite += dvd_PreparingToWrite;
				this.dvd.TrackWriteStatus += dvd_TrackWriteStatus;
				this.dvd.ClosingTrack += dvd_ClosingTrack;
				this.dvd.ClosingSession += dvd_ClosingSession;
				this.dvd.ClosingDisc += dvd_ClosingDisc;
				this.dvd.WriteComplete += dvd_WriteComplete;
				this.dvd.WriteCancelled += dvd_WriteCancelled;
				this.dvd.WriteError += dvd_WriteError;
				this.dvd.LicenseCode = "YOUR-DVDPRO-LICENSE-CODE";
				this.dvd.SetLogging(App.Data.ApplicationDataDirectory + "\\BurnLog.txt", true);

				// A false return is turned into an exception so it reaches the same
				// log-and-message path as the other failures.
				if(!this.dvd.InitDrives(false))
				{
					throw new ApplicationException("dvd.InitDrives(false) == false");
				}

				this.dvd.ClearISOImage();
				this.dvd.VolumeType = eVolumeType.eVolumeTypeDataMode1;

				// Drives are listed before the media query because selecting the first drive opens
				// it, and GetMediaType then reads from that drive.
				InitializeAvailableDrives();
				InitializeMediaType();
			}
			catch(Exception e)
			{
				// After a failure the dialog still opens, with whatever drives and speeds were
				// filled in before the exception.
				Log.Exception(e);

				MessageBox.Show("An error has occurred while starting create disc.", Application.ProductName);
			}
			finally
			{
				if(busyForm != null)
				{
					busyForm.Close();
				}
			}
		}

		protected void InitializeMediaType()
		{
			eMediaType mediaType = this.dvd.GetMediaType();
			// An empty drive counts as CD, so the CD option is the default when nothing is
			// inserted.
			if(mediaType == eMediaType.eMediaTypeCDR || mediaType == eMediaType.eMediaTypeCDRW || mediaType == eMediaType.eMediaTypeNoMedia)
			{
				// Checked raises CheckedChanged only when the value actually changes, so an option
				// that is already set does not rebuild the speed list here.
				cdOption.Checked = true;
			}
			else
			{
				dvdOption.Checked = true;
			}
		}

		protected void InitializeAvailableDrives()
		{
			// Only writer drives are listed; each item keeps its drive index as user data for
			// OpenDrive.
			for (int i = 0; i < this.dvd.GetDriveCount(); i++) 
			{
				if (this.dvd.IsDriveWriter(i))
				{
					// Each item's text is the drive letter, a colon and the drive model.
					string driveName = this.dvd.GetDriveLetter(i).ToString() + ": " + this.dvd.GetDriveModel(i);
					this.driveList.AddUserDataItem(driveName, i);
				}
			}
		
			if(driveList.Items.Count > 0)
			{
				// Selecting the first drive raises SelectedIndexChanged, which opens that drive
				// and fills the speed list.
				driveList.SelectedIndex = 0;
			}
		}

		protected void InitializeWriteSpeeds()
		{
			// The list is cleared first so that switching between CD and DVD replaces the speeds
			// instead of appending to them.
			speedList.ClearAll();

			int maxSpeed = this.dvd.GetMaxWriteSpeed();
			if (maxSpeed > 0) 
			{
				int curSpeed = maxSpeed;
				if (this.dvdOption.Checked) 
				{
					// As a do-while, this always adds at least one entry, even when the maximum is
					// below 1380.
					do 
					{
						// Speeds are divided by 1380 per DVD "x" and listed in 690 steps, e.g.
						// 11040 gives 8.0x, 7.5x, ... down to 1.0x at 1380.
						float speedX = (float)curSpeed / 1380F;
						string name = speedX.ToString("#.0") + "x";
						speedList.AddUserDataItem(name, curSpeed);

						curSpeed -= 690;
					} while (curSpeed >= 1380);
				}
				else 
				{
					do 
					{
						// CD speeds are divided by 176 per "x"; anything from 0 up to just under 2
						// shows as 1x.
						float speedX = (float)curSpeed / 176F;
						if (speedX > 0F && speedX < 2F) 
						{
							speedX = 1F;
						}
						// The "#" format rounds, e.g. 500 gives 2.84 and shows as "3x"; the next
						// step, 148, gives 0.84, which is raised to "1x".
						string name = speedX.ToString("#") + "x";
						speedList.AddUserDataItem(name, curSpeed);
						// Steps are 704 (4x) at 1200 and above, then 352 (2x), e.g. 1408 gives 8x,
						// 704 gives 4x, 352 gives 2x.
						if (curSpeed >= 1200) 
						{
							curSpeed -= 704;
						}
						else 
						{
							curSpeed -= 352;
						}
					} 
					while (curSpeed > 0);
				}
			}
			else
			{
				// A maximum of 0 or less leaves a single "Default" entry with speed 0.
				speedList.AddUserDataItem("Default", 0);
			}

			// If we have more than 1 speed the first one should be the best
			if (speedList.Items.Count > 0) 
			{
				speedList.SelectedIndex = 0;
			}
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CreateOrderDVD));
			this.cancel = new System.Windows.Forms.Button();
			this.driveList = new Normero.PhotoFinale.Controls.DataComboBox();
			this.dvdOption = new System.Windows.Forms.RadioButton();
			this.cdOption = new System.Windows.Forms.RadioButton();
			this.speedList = new Normero.PhotoFinale.Controls.DataComboBox();
			this.driveLabel = new System.Windows.Forms.Label();
			this.speedLabel = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.readyLabel = new System.Windows.Forms.Label();
			this.start = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(311, 207);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(69, 23);
			this.cancel.TabIndex = 8;
			this.cancel.Text = "Cancel";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// driveList
			// 
			this.driveList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.driveList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.driveList.DropDownWidth = 200;
			this.driveList.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.driveList.Location = new System.Drawing.Point(234, 113);
			this.driveList.Name = "driveList";
			this.driveList.Size = new System.Drawing.Size(126, 20);
			this.driveList.TabIndex = 4;
			this.driveList.SelectedIndexChanged += new System.EventHandler(this.driveList_SelectedIndexChanged);
			// 
			// dvdOption
			// 
			this.dvdOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dvdOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.dvdOption.Location = new System.Drawing.Point(234, 52);
			this.dvdOption.Name = "dvdOption";
			this.dvdOption.Size = new System.Drawing.Size(104, 20);
			this.dvdOption.TabIndex = 2;
			this.dvdOption.Text = "DVD";
			this.dvdOption.CheckedChanged += new System.EventHandler(this.dvdOption_CheckedChanged);
			// 
			// cdOption
			// 
			this.cdOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cdOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cdOption.Location = new System.Drawing.Point(234, 31);
			this.cdOption.Name = "cdOption";
			this.cdOption.Size = new System.Drawing.Size(104, 17);
			this.cdOption.TabIndex = 1;
			this.cdOption.Text = "CD";
			this.cdOption.CheckedChanged += new System.EventHandler(this.cdOption_CheckedChanged);
			// 
			// speedList
			// 
			this.speedList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.speedList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.speedList.DropDownWidth = 200;
			this.speedList.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.speedList.Location = new System.Drawing.Point(234, 155);
			this.speedList.Name = "speedList";
			this.speedList.Size = new System.Drawing.Size(70, 20);
			this.speedList.TabIndex = 6;
			// 
			// driveLabel
			// 
			this.driveLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.driveLabel.Location = new System.Drawing.Point(234, 98);
			this.driveLabel.Name = "driveLabel";
			this.driveLabel.Size = new System.Drawing.Size(100, 14);
			this.driveLabel.TabIndex = 3;
			this.driveLabel.Text = "Drive:";
			// 
			// speedLabel
			// 
			this.speedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.speedLabel.Location = new System.Drawing.Point(234, 140);
			this.speedLabel.Name = "speedLabel";
			this.speedLabel.Size = new System.Drawing.Size(100, 14);
			this.speedLabel.TabIndex = 5;
			this.speedLabel.Text = "Speed:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(26, 87);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(120, 112);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 18;
			this.pictureBox1.TabStop = false;
			// 
			// readyLabel
			// 
			this.readyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.readyLabel.Location = new System.Drawing.Point(25, 25);
			this.readyLabel.Name = "readyLabel";
			this.readyLabel.Size = new System.Drawing.Size(175, 69);
			this.readyLabel.TabIndex = 0;
			this.readyLabel.Text = "Click OK to write your order to disc.";
			// 
			// start
			// 
			this.start.BackColor = System.Drawing.SystemColors.Control;
			this.start.Location = new System.Drawing.Point(224, 207);
			this.start.Name = "start";
			this.start.TabIndex = 7;
			this.start.Text = "OK";
			this.start.Click += new System.EventHandler(this.start_Click);
			// 
			// CreateOrderDVD
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(390, 242);
			this.ControlBox = false;
			this.Controls.Add(this.start);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.readyLabel);
			this.Controls.Add(this.speedLabel);
			this.Controls.Add(this.driveLabel);
			this.Controls.Add(this.driveList);
			this.Controls.Add(this.dvdOption);
			this.Controls.Add(this.cdOption);
			this.Controls.Add(this.speedList);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MinimizeBox = false;
			this.Name = "CreateOrderDVD";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Save Order";
			this.ResumeLayout(false);

		}
		#endregion

		private void cdOption_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateOptions();
		}

		private void dvdOption_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateOptions();
		}

		/// <summary>
		/// Rebuilds the speed list, then sets capacityAvailable in MB: free space of the inserted
		/// disc, or else 650 for CD or 4350 for DVD when the drive is empty.
		/// </summary>
		private void ValidateOptions()
		{
			// Speeds are rebuilt first; the capacity below depends on whether media is present,
			// not on the chosen speed.
			InitializeWriteSpeeds();

			if(this.dvd.GetMediaType() != eMediaType.eMediaTypeNoMedia)
			{
				int DiscFreeTrackBlocks = dvd.GetDiscFreeSpaceBlocks();
				double DiscFreeBytes = this.dvd.ConvertBlocksToBytes(DiscFreeTrackBlocks, eWriteType.eWriteTypeData);
				// 1048576 is bytes per MB; the cast truncates, so a partial MB is dropped.
				int availableMbLocal = (int)(DiscFreeBytes / 1048576.0);
						
				this.capacityAvailable = availableMbLocal;
			}
			else if(this.cdOption.Checked)
			{
				this.capacityAvailable = 650;
			}
			else if(this.dvdOption.Checked)
			{
				this.capacityAvailable = 4350;
			}
			else
			{
				// Neither option is checked, which can happen before any media type has been
				// applied.
				this.capacityAvailable = 0;
			}
		}

		private void dvd_TrackWriteStatus(int lTrackNumber, int lBlocksWritten, int lBlocksToWrite)
		{
			// Progress runs from 0 to 1; this assumes progress is set and lBlocksToWrite is
			// non-zero.
			this.progress.Progress = ((float)lBlocksWritten) / ((float)lBlocksToWrite);
			// The message is set again on every status event, replacing "Preparing to write..."
			// once blocks are being written.
			this.progress.Message = "Writing to disc...";
		}

		private void driveList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.driveList.Items.Count > 0)
			{
				// The user data is the drive index stored by InitializeAvailableDrives.
				int driveIndex = (int)driveList.GetUserData(driveList.SelectedIndex);			
				// The drive is opened before any other step so that the capability, media and
				// speed queries that follow all refer to it.
				dvd.OpenDrive(driveIndex);
			
				bool cdrSupport = dvd.GetDriveCapabilityFlag(eCapabilities.eCapabilitiesCDR);
				bool cdrwSupport = dvd.GetDriveCapabilityFlag(eCapabilities.eCapabilitiesCDRW);
				bool dvdrSupport = dvd.GetDriveCapabilityFlag(eCapabilities.eCapabilitiesDVDR);
				bool dvdrsSupport = dvd.GetDriveCapabilityFlag(eCapabilities.eCapabilitiesDVDRAM);
				bool dvdrwSupport = dvd.GetDriveCapabilityFlag(eCapabilities.eCapabilitiesDVDRW);
				// If none of these write capabilities is reported, DVD is disabled and CD forced
				// on.
				if(!cdrSupport && !cdrwSupport && !dvdrSupport && !dvdrsSupport && !dvdrwSupport)
				{
					this.dvdOption.Enabled = false;
					// Checking CD raises its CheckedChanged, and so ValidateOptions, only if CD
					// was not already checked.
					this.cdOption.Checked = true;
				}
				else
				{
					this.dvdOption.Enabled = true;
				}

				InitializeMediaType();
				// Called directly so the speed list and capacity are rebuilt for the new drive
				// even when the media option did not change.
				ValidateOptions();
			}
		}

		private void dvd_ClosingSession()
		{
			if(this.progress != null)
			{
				// Each status handler brings the progress form forward and replaces its message;
				// all of them do nothing when no progress form exists.
				this.progress.BringToFront();
				this.progress.Message = "Closing session...";
			}
		}

		private void dvd_ClosingTrack(int lTrackNumber)
		{
			if(this.progress != null)
			{
				this.progress.BringToFront();
				this.progress.Message = "Closing track...";
			}
		}

		private void dvd_ClosingDisc()
		{
			if(this.progress != null)
			{
				this.progress.BringToFront();
				this.progress.Message = "Closing disc...";
			}
		}

		private void dvd_PreparingToWrite()
		{
			if(this.progress != null)
			{
				this.progress.BringToFront();
				this.progress.Message = "Preparing to write...";
			}
		}

		private void dvd_WriteCancelled()
		{
			// Only when a progress form exists does this close it and the dialog; otherwise the
			// dialog stays open.
			if(this.progress != null)
			{
				this.progress.BringToFront();
				this.progress.Message = "Write cancelled";
				this.progress.Close();
				this.progress = null;
				Close();
			}
		}

		/// <summary>
		/// Unlike the cancel and error handlers, this ejects the disc, closes the dialog and
		/// reports success even when no progress form exists.
		/// </summary>
		private void dvd_WriteComplete()
		{
			if(this.progress != null)
			{
				this.progress.BringToFront();
				this.progress.Message = "Write complete";
				this.progress.Close();
				this.progress = null;
			}

			// Passing false ejects the disc, so it comes out once writing is finished.
			this.dvd.EjectLoad(false);
			Close();
			// The success message is shown after Close, so it appears once the dialog is gone.
			MessageBox.Show("The disc has been successfully written.", Application.ProductName);
		}

		private void dvd_WriteError(eWriteErrorType WriteError, eCDError DriveError, string sErrorInfo, string sSenseInfo)
		{
			if(this.progress != null)
			{
				this.progress.Message = "Write error";
				this.progress.Close();
				this.progress = null;
				// Only sErrorInfo is shown to the user; the dialog closes only when a progress
				// form exists.
				MessageBox.Show("There was an error writing this disc: " + sErrorInfo, Application.ProductName);
				Close();
			}
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			// This button is also the form's CancelButton, so pressing Escape runs the same Close.
			Close();
		}

		private void start_Click(object sender, System.EventArgs e)
		{
			// The OK button begins the write with the drive and speed currently selected.
			StartWriting();
		}
	}
}
