/*
 * Builds a dialog that asks where to search for photos, how small a folder's average file size may
 * be before the folder is skipped, whether to skip system folders, and which image formats to look
 * for. The constructor lists local drives, then network drives, then the "All" entries and the two
 * special folders in a combo box. It restores the last location and the minimum size from Config
 * and checks every readable format. OK_Click turns the selections into AutoFindOptions and writes
 * the location and size back to Config. The caller reads AutoFindOptions after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SharpLibrary.WinControls;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Dialog that introduces and configures the automatic search for photos.
	/// </summary>
	public class AutoFindIntro : Form
	{
		#region Implementation

		/// <summary>
		/// The options associated with the auto find dialog.
		/// </summary>
		public AutoFindOptions AutoFindOptions
		{
			get { return _autoFindOptions; }
		}
		/// <summary>
		/// Filled in only by OK_Click; after Cancel it stays as newly constructed.
		/// </summary>
		private AutoFindOptions _autoFindOptions = new AutoFindOptions();

		/// <summary>
		/// When "All Local Drives" is chosen, this list instance itself becomes SearchLocations, so
		/// the options and the dialog share it.
		/// </summary>
		private List<string> _localDrivesList = new List<string>();
		private List<string> _networkDrivesList = new List<string>();
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoFindIntro"/> class.
		/// </summary>
		public AutoFindIntro()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Created after InitializeComponent because it is added to the options tab, which must
			// exist first.
			searchLocationComboBox = new DataComboBox();
			this.searchLocationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.searchLocationComboBox.Location = new Point(20, 40);
			this.searchLocationComboBox.Name = "searchLocationComboBox";
			this.searchLocationComboBox.Size = new Size(205, 24);
			this.searchLocationComboBox.DropDownWidth = 250;
			this.searchLocationComboBox.TabIndex = 1;
			this.options.Controls.Add(this.searchLocationComboBox);

			// Populate list with search drives
			try
			{
				string localDriveStr = "";
				string networkDriveStr = "";
				uint acDriveType; // drive type

				// Local drives are enumerated in a separate first pass so they are listed before
				// any network drive.
				foreach (string aDrive in System.IO.Directory.GetLogicalDrives())
				{
					acDriveType = Normero.PhotoFinale.Utility.Win32.GetDriveType(aDrive);

					if (acDriveType == 3u) // 3 => local drive
					{
						searchLocationComboBox.AddUserDataItem(aDrive, aDrive);
						_localDrivesList.Add(aDrive);
						// With C:\ and D:\ this builds "C:\, D:\, "; the trim below makes the
						// entry "All Local Drives (C:\, D:\)".
						localDriveStr = localDriveStr + aDrive + ", ";
					}
				}

				foreach (string aDrive in System.IO.Directory.GetLogicalDrives())
				{
					acDriveType = Normero.PhotoFinale.Utility.Win32.GetDriveType(aDrive);
					if (acDriveType == 4u) // 4 => network drive
					{
						searchLocationComboBox.AddUserDataItem(aDrive, aDrive);
						_networkDrivesList.Add(aDrive);
						networkDriveStr = networkDriveStr + aDrive + ", ";
					}
				}

				// Add the option to look in all local drives, if more than one exists
				if (_localDrivesList.Count > 1)
				{
					// Get rid of the extra comma and space at the end of the string
					localDriveStr = localDriveStr.Substring(0, localDriveStr.Length - 2);
					localDriveStr = "All Local Drives (" + localDriveStr + ")";
					searchLocationComboBox.AddUserDataItem(localDriveStr, AutoFindLocations.AllLocalDrives);
				}

				// Add the option to look in all network drives, if more than one exists
				if (_networkDrivesList.Count > 1)
				{
					// Get rid of the extra comma and space at the end of the string
					networkDriveStr = networkDriveStr.Substring(0, networkDriveStr.Length - 2);
					networkDriveStr = "All Network Drives (" + networkDriveStr + ")";
					searchLocationComboBox.AddUserDataItem(networkDriveStr, AutoFindLocations.AllNetworkDrives);
				}

				// Add "My Pictures" and "My Documents" regardless because they will always exist
				// on Windows (2000 or XP)
				searchLocationComboBox.AddUserDataItem("My Pictures", AutoFindLocations.MyPictures);
				searchLocationComboBox.AddUserDataItem("My Documents", AutoFindLocations.MyDocuments);

				try
				{
					// Read the search location
					string lastSearch = (string)Config.GetValue("Auto Find Last Search");
					// The saved value is either a drive root or an AutoFindLocations constant, as
					// written by OK_Click. If the read or the cast throws, the catch selects "All
					// Local Drives" instead.
					int index = searchLocationComboBox.IndexOfUserData(lastSearch);
					this.searchLocationComboBox.SelectedIndex = index;
				}
				catch
				{
					// Default to searching all local drives
					int index = searchLocationComboBox.IndexOfUserData(AutoFindLocations.AllLocalDrives);
					this.searchLocationComboBox.SelectedIndex = index;
				}
				// A saved location that is no longer listed selects nothing, and with a single local
				// drive there is no "All Local Drives" entry: the default is then all local drives,
				// or else the first entry, the only local drive when there is one.
				if (this.searchLocationComboBox.SelectedIndex == -1)
				{
					// Example: with only C:\ and no network drives, the items are C:\, My Pictures
					// and My Documents, so index 0 selects C:\. The special folders are always
					// added, so index 0 exists.
					this.searchLocationComboBox.SelectedIndex = Math.Max(searchLocationComboBox.IndexOfUserData(AutoFindLocations.AllLocalDrives), 0);
				}
				

				// Read the minimum size
				int value = (int)Config.GetValue("Minimum Search Size");
				// The setting is stored in bytes and shown in thousands: 75000 becomes 75. If this
				// read throws, the format list below is never filled.
				this.minimumFileSizeValue.Value  = (decimal)(value / 1000.0f);

				// Populate the list with image formats available
				foreach (FileFormatInfo format in FileFormat.ReadableFormats)
				{
					DataListItem listItem = new DataListItem(format, format.Extension);
					// Each format starts checked, and the DataListItem keeps the FileFormatInfo
					// that OK_Click reads back.
					this.typeList.Items.Add(listItem, true);
				}

			}
			catch (Exception exception)
			{
				// Any failure is only logged, and the dialog opens with whatever was filled in
				// before it.
				Log.Exception(exception);
			}

		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private CheckedListBoxEx typeList;
		private Label minimumFileSizeLabel;
		private NumericUpDown minimumFileSizeValue;
		private DataComboBox searchLocationComboBox;
		private Button OK;
		private Button cancel;
		private CheckBox excludeSystemFolders;
		private Label searchLocationComboBoxLabel;
		private TabPage options;
		private TabPage start;
		private Button allTypes;
		private Label minimumFileSizeLabelKB;
		private Label typeListLabel;
		private TabControl tabControl1;
		private PictureBox autoFindPicture;
		private Label instructionLabel1;
		private Label instructionLabel2;
		private Button noTypes;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoFindIntro));
			this.OK = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.options = new System.Windows.Forms.TabPage();
			this.noTypes = new System.Windows.Forms.Button();
			this.typeList = new SharpLibrary.WinControls.CheckedListBoxEx();
			this.excludeSystemFolders = new System.Windows.Forms.CheckBox();
			this.minimumFileSizeLabel = new System.Windows.Forms.Label();
			this.minimumFileSizeValue = new System.Windows.Forms.NumericUpDown();
			this.searchLocationComboBoxLabel = new System.Windows.Forms.Label();
			this.minimumFileSizeLabelKB = new System.Windows.Forms.Label();
			this.typeListLabel = new System.Windows.Forms.Label();
			this.allTypes = new System.Windows.Forms.Button();
			this.start = new System.Windows.Forms.TabPage();
			this.autoFindPicture = new System.Windows.Forms.PictureBox();
			this.instructionLabel1 = new System.Windows.Forms.Label();
			this.instructionLabel2 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.options.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.minimumFileSizeValue)).BeginInit();
			this.start.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.autoFindPicture)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.OK.BackColor = System.Drawing.SystemColors.Control;
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Location = new System.Drawing.Point(347, 276);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(80, 24);
			this.OK.TabIndex = 1;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = false;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(437, 276);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(80, 24);
			this.cancel.TabIndex = 2;
			this.cancel.Text = "Cancel";
			this.cancel.UseVisualStyleBackColor = false;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// options
			// 
			this.options.BackColor = System.Drawing.Color.LightSteelBlue;
			this.options.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.options.Controls.Add(this.noTypes);
			this.options.Controls.Add(this.typeList);
			this.options.Controls.Add(this.excludeSystemFolders);
			this.options.Controls.Add(this.minimumFileSizeLabel);
			this.options.Controls.Add(this.minimumFileSizeValue);
			this.options.Controls.Add(this.searchLocationComboBoxLabel);
			this.options.Controls.Add(this.minimumFileSizeLabelKB);
			this.options.Controls.Add(this.typeListLabel);
			this.options.Controls.Add(this.allTypes);
			this.options.Location = new System.Drawing.Point(4, 28);
			this.options.Name = "options";
			this.options.Size = new System.Drawing.Size(515, 245);
			this.options.TabIndex = 1;
			this.options.Text = "    Options    ";
			// 
			// noTypes
			// 
			this.noTypes.BackColor = System.Drawing.SystemColors.Control;
			this.noTypes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.noTypes.Location = new System.Drawing.Point(422, 194);
			this.noTypes.Name = "noTypes";
			this.noTypes.Size = new System.Drawing.Size(70, 23);
			this.noTypes.TabIndex = 7;
			this.noTypes.Text = "None";
			this.noTypes.UseVisualStyleBackColor = false;
			this.noTypes.Click += new System.EventHandler(this.noTypes_Click);
			// 
			// typeList
			// 
			this.typeList.Location = new System.Drawing.Point(321, 40);
			this.typeList.Name = "typeList";
			this.typeList.ScrollAlwaysVisible = true;
			this.typeList.Size = new System.Drawing.Size(172, 148);
			this.typeList.TabIndex = 6;
			// 
			// excludeSystemFolders
			// 
			this.excludeSystemFolders.Checked = true;
			this.excludeSystemFolders.CheckState = System.Windows.Forms.CheckState.Checked;
			this.excludeSystemFolders.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.excludeSystemFolders.Location = new System.Drawing.Point(20, 166);
			this.excludeSystemFolders.Name = "excludeSystemFolders";
			this.excludeSystemFolders.Size = new System.Drawing.Size(266, 42);
			this.excludeSystemFolders.TabIndex = 4;
			this.excludeSystemFolders.Text = "Skip folders that usually don\'t contain photos";
			// 
			// minimumFileSizeLabel
			// 
			this.minimumFileSizeLabel.Location = new System.Drawing.Point(20, 93);
			this.minimumFileSizeLabel.Name = "minimumFileSizeLabel";
			this.minimumFileSizeLabel.Size = new System.Drawing.Size(292, 20);
			this.minimumFileSizeLabel.TabIndex = 1;
			this.minimumFileSizeLabel.Text = "Skip folders average size less than:";
			// 
			// minimumFileSizeValue
			// 
			this.minimumFileSizeValue.Increment = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.minimumFileSizeValue.Location = new System.Drawing.Point(20, 116);
			this.minimumFileSizeValue.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
			this.minimumFileSizeValue.Name = "minimumFileSizeValue";
			this.minimumFileSizeValue.Size = new System.Drawing.Size(65, 23);
			this.minimumFileSizeValue.TabIndex = 2;
			this.minimumFileSizeValue.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
			// 
			// searchLocationComboBoxLabel
			// 
			this.searchLocationComboBoxLabel.Location = new System.Drawing.Point(20, 16);
			this.searchLocationComboBoxLabel.Name = "searchLocationComboBoxLabel";
			this.searchLocationComboBoxLabel.Size = new System.Drawing.Size(184, 16);
			this.searchLocationComboBoxLabel.TabIndex = 0;
			this.searchLocationComboBoxLabel.Text = "Look in:";
			// 
			// minimumFileSizeLabelKB
			// 
			this.minimumFileSizeLabelKB.Location = new System.Drawing.Point(93, 118);
			this.minimumFileSizeLabelKB.Name = "minimumFileSizeLabelKB";
			this.minimumFileSizeLabelKB.Size = new System.Drawing.Size(124, 20);
			this.minimumFileSizeLabelKB.TabIndex = 3;
			this.minimumFileSizeLabelKB.Text = "Kb";
			// 
			// typeListLabel
			// 
			this.typeListLabel.Location = new System.Drawing.Point(320, 16);
			this.typeListLabel.Name = "typeListLabel";
			this.typeListLabel.Size = new System.Drawing.Size(292, 20);
			this.typeListLabel.TabIndex = 5;
			this.typeListLabel.Text = "Search for types:";
			// 
			// allTypes
			// 
			this.allTypes.BackColor = System.Drawing.SystemColors.Control;
			this.allTypes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.allTypes.Location = new System.Drawing.Point(346, 194);
			this.allTypes.Name = "allTypes";
			this.allTypes.Size = new System.Drawing.Size(70, 23);
			this.allTypes.TabIndex = 7;
			this.allTypes.Text = "All";
			this.allTypes.UseVisualStyleBackColor = false;
			this.allTypes.Click += new System.EventHandler(this.allTypes_Click);
			// 
			// start
			// 
			this.start.BackColor = System.Drawing.Color.LightSteelBlue;
			this.start.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.start.Controls.Add(this.autoFindPicture);
			this.start.Controls.Add(this.instructionLabel1);
			this.start.Controls.Add(this.instructionLabel2);
			this.start.Location = new System.Drawing.Point(4, 28);
			this.start.Name = "start";
			this.start.Size = new System.Drawing.Size(515, 245);
			this.start.TabIndex = 0;
			this.start.Text = "     Start     ";
			// 
			// autoFindPicture
			// 
			this.autoFindPicture.Image = ((System.Drawing.Image)(resources.GetObject("autoFindPicture.Image")));
			this.autoFindPicture.Location = new System.Drawing.Point(15, 38);
			this.autoFindPicture.Name = "autoFindPicture";
			this.autoFindPicture.Size = new System.Drawing.Size(96, 93);
			this.autoFindPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.autoFindPicture.TabIndex = 1;
			this.autoFindPicture.TabStop = false;
			// 
			// instructionLabel1
			// 
			this.instructionLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.instructionLabel1.Location = new System.Drawing.Point(134, 56);
			this.instructionLabel1.Name = "instructionLabel1";
			this.instructionLabel1.Size = new System.Drawing.Size(334, 65);
			this.instructionLabel1.TabIndex = 0;
			this.instructionLabel1.Text = "Automatically find photos on your computer and make them easy to browse and organ" +
				"ize.";
			// 
			// instructionLabel2
			// 
			this.instructionLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.instructionLabel2.Location = new System.Drawing.Point(134, 131);
			this.instructionLabel2.Name = "instructionLabel2";
			this.instructionLabel2.Size = new System.Drawing.Size(248, 29);
			this.instructionLabel2.TabIndex = 0;
			this.instructionLabel2.Text = "Click OK to start now.";
			// 
			// tabControl1
			// 
			this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControl1.Controls.Add(this.start);
			this.tabControl1.Controls.Add(this.options);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(523, 277);
			this.tabControl1.TabIndex = 0;
			// 
			// AutoFindIntro
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(523, 304);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.cancel);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AutoFindIntro";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 27);
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Find and Add Photos";
			this.options.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.minimumFileSizeValue)).EndInit();
			this.start.ResumeLayout(false);
			this.start.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.autoFindPicture)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// The OK button has DialogResult.OK, so ShowDialog reports OK after this handler fills the
		/// options and closes the form.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			string searchLocation;

			int index = this.searchLocationComboBox.SelectedIndex;
			// The user data is cast to string, so drive roots and AutoFindLocations constants are
			// compared alike in the switch.
			string searchLocationData = (string)this.searchLocationComboBox.GetUserData(index);
			
			// Add the search locations
			switch (searchLocationData)
			{
				// User has selected all local drives
				case AutoFindLocations.AllLocalDrives:
					// Assigns the list instance; later changes to SearchLocations also change
					// _localDrivesList.
					_autoFindOptions.SearchLocations = _localDrivesList;
					break;
				// User has selected all network drives
				case AutoFindLocations.AllNetworkDrives:
					_autoFindOptions.SearchLocations = _networkDrivesList;
					break;
				// User has selected My Documents
				case AutoFindLocations.MyDocuments:
					// Special folders are resolved when OK is pressed, not when the list is built,
					// and are added to the existing SearchLocations list.
					searchLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					_autoFindOptions.SearchLocations.Add(searchLocation);
					break;
				// User has selected My Pictures
				case AutoFindLocations.MyPictures:
					searchLocation = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
					_autoFindOptions.SearchLocations.Add(searchLocation);
					break;
				// User has selected a specific drive or directory, not one of the generic options
				default:
					// Reached for a single drive root taken from GetLogicalDrives, such as C:\.
					_autoFindOptions.SearchLocations.Add(searchLocationData);
					break;
			}
			
			// Read the minimum size
			_autoFindOptions.MinimumImageSize = (int)(this.minimumFileSizeValue.Value * 1000);

			// Read the "exclude system folders" setting
			_autoFindOptions.ExcludeSystemFolders = this.excludeSystemFolders.Checked;

			// Save the search drive
			Config.SetValue("Auto Find Last Search", searchLocationData);

			// Save the minimum size in bytes
			Config.SetValue("Minimum Search Size", _autoFindOptions.MinimumImageSize);

			// Read the checked items in the type list box
			var formats = new List<FileFormatInfo>();
		
			// If no format is checked, SearchFormats ends up as an empty list.
			for ( int i = 0; i < this.typeList.Items.Count; ++i )
			{
				if ( this.typeList.GetItemChecked(i) )
				{
					var item = (DataListItem)this.typeList.Items[i];
					var format = (FileFormatInfo)item.Value;
					formats.Add(format);
				}
			}

			// Set the file formats to search for
			_autoFindOptions.SearchFormats = formats;

			// Make the dialog go away
			Close();
			
		}

		/// <summary>
		/// Leaves AutoFindOptions untouched and saves nothing to Config.
		/// </summary>
		private void cancel_Click(object sender, System.EventArgs e)
		{		
			// Make the dialog go away
			Close();
		}


		/// <summary>
		/// Checks every listed format; noTypes_Click below clears them the same way.
		/// </summary>
		private void allTypes_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < this.typeList.Items.Count; ++i)
			{
				this.typeList.SetItemChecked(i, true);
			}
		}

		private void noTypes_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < this.typeList.Items.Count; ++i)
			{
				this.typeList.SetItemChecked(i, false);
			}
		}
	}
}
