/*
 * Shows a modal settings dialog with four tabs and copies each stored Config value into its
 * control when it is built. It also records the current AutoPlay state and the file associations
 * for five checkboxes, so it can later tell which ones the user changed. OK_Click writes every
 * setting back to Config. It then changes AutoPlay and file associations only where a checkbox
 * differs from its recorded state. ValidateUI keeps the external-editor controls and the
 * full-screen option consistent, and runs both at construction and whenever either checkbox
 * changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// The caller is expected to show this form modally; both buttons also set DialogResult, so the
	/// caller can tell OK from Cancel after it closes.
	/// </summary>
	public class Options : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage General;
		private System.Windows.Forms.CheckBox viewerHighQuality;
		private System.Windows.Forms.CheckBox showWelcome;
		private System.Windows.Forms.CheckBox showThumbExtensions;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.CheckBox showMailSelect;
		private System.Windows.Forms.TabPage display;
		private System.Windows.Forms.TabPage fileTypes;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox jpgFormat;
		private System.Windows.Forms.CheckBox tifFormat;
		private System.Windows.Forms.CheckBox pngFormat;
		private System.Windows.Forms.CheckBox bmpFormat;
		private System.Windows.Forms.CheckBox proFormat;

		/// <summary>
		/// These snapshots are taken in the constructor and compared in OK_Click, so system
		/// registrations are touched only for boxes the user actually toggled; proOriginalState
		/// below belongs to this group.
		/// </summary>
		private bool autoPlayOriginalState;
		private bool jpgOriginalState;
		private bool tifOriginalState;
		private bool pngOriginalState;
		private bool bmpOriginalState;

		private System.Windows.Forms.Label backgroundColorLabel;
		private Normero.PhotoFinale.Controls.ColorSelectorComboBox viewerColor;
		private Normero.PhotoFinale.Controls.ColorSelectorComboBox folderColor;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.CheckBox updates;
		private System.Windows.Forms.CheckBox maximizeOnStart;
		private System.Windows.Forms.CheckBox showFullPath;
		private System.Windows.Forms.CheckBox addChanged;
		private System.Windows.Forms.TabPage editPage;
		private System.Windows.Forms.CheckBox fullScreenEditing;
		private System.Windows.Forms.CheckBox useExternalEditor;
		private System.Windows.Forms.Button selectApp;
		private System.Windows.Forms.TextBox externalAppPath;
		private System.Windows.Forms.NumericUpDown undoLevels;
		private System.Windows.Forms.Label undoLevelsLabel;
		private System.Windows.Forms.Label calendarAdvanceMonthsLabel;
		private System.Windows.Forms.NumericUpDown calendarAdvanceMonths;
		private System.Windows.Forms.Label defaultFileHandlerLabel;
		private System.Windows.Forms.Label autoPlayLabel;
		private System.Windows.Forms.CheckBox autoPlay;
		private System.Windows.Forms.CheckBox autoSignIn;
		private System.Windows.Forms.CheckBox rememberSlideshowOption;
		/// <summary>
		/// Reflects only the .crw registration, yet OK_Click uses it to decide all five
		/// professional raw extensions at once.
		/// </summary>
		private bool proOriginalState;

		public Options()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			// The Welcome checkbox is hidden unless the package is Retail or the brand account
			// name equals one of the two listed values; its value is still loaded and saved either
			// way.
			if( App.Data.Package != Package.Retail && ( App.Data.Brand.AccountName != "9998" && App.Data.Brand.AccountName != "1111" ) )
			{
				this.showWelcome.Visible = false;
			}
			
			// Each cast assumes Config holds a boxed bool under that key; any other stored type
			// throws InvalidCastException and the form cannot be built.
			showWelcome.Checked = (bool)Config.GetValue("Show Welcome");
			showThumbExtensions.Checked = (bool)Config.GetValue("Show Thumb Extensions");
			showMailSelect.Checked = (bool)Config.GetValue("Show Mail Select");
			viewerHighQuality.Checked = (bool)Config.GetValue("Viewer High Quality");
			showFullPath.Checked = (bool)Config.GetValue("Full Path in Titlebar");
			fullScreenEditing.Checked = (bool)Config.GetValue("Full Screen Editing");
			updates.Checked = (bool)Config.GetValue("Download Updates Automatically");
			autoSignIn.Checked = (bool)Config.GetValue("Sign In Automatically");
			addChanged.Checked = (bool)Config.GetValue("Use Changed Suffix");
			maximizeOnStart.Checked = (bool)Config.GetValue("Maximize on Start");
			useExternalEditor.Checked = (bool)Config.GetValue("External Editor");
			rememberSlideshowOption.Checked = (bool)Config.GetValue("Remember Slideshow Option");
            autoPlay.Checked = (bool)Config.GetValue("AutoPlay");
            // Kept so OK_Click registers or unregisters AutoPlay only when the box was toggled.
            autoPlayOriginalState = autoPlay.Checked;

			externalAppPath.Text = (string)Config.GetValue("External Editor Path");
			viewerColor.SelectedColorArgb = (int)Config.GetValue("Viewer Background");
			folderColor.SelectedColorArgb = (int)Config.GetValue("Folder Background");
			// The stored values must be boxed decimals, and they must fit the designer ranges:
			// 1–20 for undo levels and 0–24 for calendar months; NumericUpDown throws
			// ArgumentOutOfRangeException outside them.
			undoLevels.Value = (decimal)Config.GetValue("Undo Levels");
			calendarAdvanceMonths.Value = (decimal)Config.GetValue("Calendar Advance Months");

			try
			{
				// The chained assignment fills the checkbox and its snapshot from the same query,
				// so an untouched box always compares equal in OK_Click.
				jpgFormat.Checked = jpgOriginalState = PhotoFinaleFileAssociation.IsRegistered(".jpg");
				tifFormat.Checked = tifOriginalState = PhotoFinaleFileAssociation.IsRegistered(".tif");
				pngFormat.Checked = pngOriginalState = PhotoFinaleFileAssociation.IsRegistered(".png");
				bmpFormat.Checked = bmpOriginalState = PhotoFinaleFileAssociation.IsRegistered(".bmp");
				proFormat.Checked = proOriginalState = PhotoFinaleFileAssociation.IsRegistered(".crw");
			}
			catch( Exception e )
			{
				// If any query throws, all five boxes are disabled and cannot be toggled; every
				// box therefore still matches its snapshot, and OK_Click skips all association
				// changes.
				jpgFormat.Enabled = false;
				tifFormat.Enabled = false;
				pngFormat.Enabled = false;
				bmpFormat.Enabled = false;
				proFormat.Enabled = false;
				Log.Exception( e );
			}

			// Setting Checked fires CheckedChanged only when the value changes, so an unchecked
			// external-editor box would never trigger ValidateUI; this call sets the initial
			// enabled states.
			ValidateUI();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Options));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.General = new System.Windows.Forms.TabPage();
            this.calendarAdvanceMonthsLabel = new System.Windows.Forms.Label();
            this.calendarAdvanceMonths = new System.Windows.Forms.NumericUpDown();
			this.addChanged = new System.Windows.Forms.CheckBox();
			this.updates = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.showMailSelect = new System.Windows.Forms.CheckBox();
			this.showWelcome = new System.Windows.Forms.CheckBox();
			this.autoSignIn = new System.Windows.Forms.CheckBox();
			this.fileTypes = new System.Windows.Forms.TabPage();
			this.label7 = new System.Windows.Forms.Label();
			this.jpgFormat = new System.Windows.Forms.CheckBox();
			this.tifFormat = new System.Windows.Forms.CheckBox();
			this.pngFormat = new System.Windows.Forms.CheckBox();
			this.bmpFormat = new System.Windows.Forms.CheckBox();
			this.proFormat = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.defaultFileHandlerLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.autoPlayLabel = new System.Windows.Forms.Label();
			this.autoPlay = new System.Windows.Forms.CheckBox();
			this.display = new System.Windows.Forms.TabPage();
			this.rememberSlideshowOption = new System.Windows.Forms.CheckBox();
			this.showFullPath = new System.Windows.Forms.CheckBox();
			this.viewerColor = new Normero.PhotoFinale.Controls.ColorSelectorComboBox();
			this.backgroundColorLabel = new System.Windows.Forms.Label();
			this.showThumbExtensions = new System.Windows.Forms.CheckBox();
			this.viewerHighQuality = new System.Windows.Forms.CheckBox();
			this.folderColor = new Normero.PhotoFinale.Controls.ColorSelectorComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.maximizeOnStart = new System.Windows.Forms.CheckBox();
			this.editPage = new System.Windows.Forms.TabPage();
			this.undoLevelsLabel = new System.Windows.Forms.Label();
			this.undoLevels = new System.Windows.Forms.NumericUpDown();
			this.externalAppPath = new System.Windows.Forms.TextBox();
			this.fullScreenEditing = new System.Windows.Forms.CheckBox();
			this.useExternalEditor = new System.Windows.Forms.CheckBox();
			this.selectApp = new System.Windows.Forms.Button();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calendarAdvanceMonths)).BeginInit();
			this.fileTypes.SuspendLayout();
			this.display.SuspendLayout();
			this.editPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.undoLevels)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.General);
			this.tabControl1.Controls.Add(this.fileTypes);
			this.tabControl1.Controls.Add(this.display);
			this.tabControl1.Controls.Add(this.editPage);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(482, 261);
			this.tabControl1.TabIndex = 2;
			// 
			// General
			// 
			this.General.BackColor = System.Drawing.Color.LightSteelBlue;
            this.General.Controls.Add(this.calendarAdvanceMonthsLabel);
            this.General.Controls.Add(this.calendarAdvanceMonths);
			this.General.Controls.Add(this.addChanged);
			this.General.Controls.Add(this.updates);
			this.General.Controls.Add(this.pictureBox1);
			this.General.Controls.Add(this.showMailSelect);
			this.General.Controls.Add(this.showWelcome);
			this.General.Controls.Add(this.autoSignIn);
			this.General.Location = new System.Drawing.Point(4, 22);
			this.General.Name = "General";
			this.General.Size = new System.Drawing.Size(474, 235);
			this.General.TabIndex = 1;
			this.General.Text = "    General    ";
            // 
            // calendarAdvanceMonthsLabel
            // 
            this.calendarAdvanceMonthsLabel.Location = new System.Drawing.Point(87, 177);
            this.calendarAdvanceMonthsLabel.Name = "calendarAdvanceMonthsLabel";
            this.calendarAdvanceMonthsLabel.Size = new System.Drawing.Size(372, 18);
            this.calendarAdvanceMonthsLabel.TabIndex = 9;
            this.calendarAdvanceMonthsLabel.Text = "Show future calendar months";
            // 
            // calendarAdvanceMonths
            // 
            this.calendarAdvanceMonths.Location = new System.Drawing.Point(88, 199);
            this.calendarAdvanceMonths.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.calendarAdvanceMonths.Name = "calendarAdvanceMonths";
            this.calendarAdvanceMonths.Size = new System.Drawing.Size(40, 20);
            this.calendarAdvanceMonths.TabIndex = 10;
			// 
			// addChanged
			// 
			this.addChanged.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addChanged.Location = new System.Drawing.Point(89, 86);
			this.addChanged.Name = "addChanged";
			this.addChanged.Size = new System.Drawing.Size(369, 22);
			this.addChanged.TabIndex = 2;
			this.addChanged.Text = "&Add  \'changed\'  to saved filenames";
			// 
			// updates
			// 
			this.updates.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.updates.Location = new System.Drawing.Point(89, 114);
			this.updates.Name = "updates";
			this.updates.Size = new System.Drawing.Size(369, 22);
			this.updates.TabIndex = 4;
			this.updates.Text = "Download updates automatically";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(9, 55);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// showMailSelect
			// 
			this.showMailSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.showMailSelect.Location = new System.Drawing.Point(89, 58);
			this.showMailSelect.Name = "showMailSelect";
			this.showMailSelect.Size = new System.Drawing.Size(369, 22);
			this.showMailSelect.TabIndex = 1;
			this.showMailSelect.Text = "Ask which application to use before sending e-mail ";
			// 
			// showWelcome
			// 
			this.showWelcome.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.showWelcome.Location = new System.Drawing.Point(89, 30);
			this.showWelcome.Name = "showWelcome";
			this.showWelcome.Size = new System.Drawing.Size(369, 22);
			this.showWelcome.TabIndex = 0;
			this.showWelcome.Text = "&Show Welcome screen at startup";
			// 
			// autoSignIn
			// 
			this.autoSignIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.autoSignIn.Location = new System.Drawing.Point(89, 142);
			this.autoSignIn.Name = "autoSignIn";
			this.autoSignIn.Size = new System.Drawing.Size(369, 22);
			this.autoSignIn.TabIndex = 4;
			this.autoSignIn.Text = "Sign in automatically";
			// 
			// fileTypes
			// 
			this.fileTypes.BackColor = System.Drawing.Color.LightSteelBlue;
			this.fileTypes.Controls.Add(this.label7);
			this.fileTypes.Controls.Add(this.jpgFormat);
			this.fileTypes.Controls.Add(this.tifFormat);
			this.fileTypes.Controls.Add(this.pngFormat);
			this.fileTypes.Controls.Add(this.bmpFormat);
			this.fileTypes.Controls.Add(this.proFormat);
			this.fileTypes.Controls.Add(this.label2);
			this.fileTypes.Controls.Add(this.defaultFileHandlerLabel);
			this.fileTypes.Controls.Add(this.label4);
			this.fileTypes.Controls.Add(this.label5);
			this.fileTypes.Controls.Add(this.label6);
			this.fileTypes.Controls.Add(this.autoPlayLabel);
			this.fileTypes.Controls.Add(this.autoPlay);
			this.fileTypes.Location = new System.Drawing.Point(4, 22);
			this.fileTypes.Name = "fileTypes";
			this.fileTypes.Size = new System.Drawing.Size(474, 235);
			this.fileTypes.TabIndex = 3;
			this.fileTypes.Text = "   File Types   ";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(78, 211);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(381, 20);
			this.label7.TabIndex = 9;
			this.label7.Text = "Nikon NEF, Canon CRW, Fuji RAF, Olympus ORF, Minolta MRW";
			// 
			// jpgFormat
			// 
			this.jpgFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.jpgFormat.Location = new System.Drawing.Point(35, 84);
			this.jpgFormat.Name = "jpgFormat";
			this.jpgFormat.Size = new System.Drawing.Size(58, 19);
			this.jpgFormat.TabIndex = 4;
			this.jpgFormat.Text = ".JPG";
			// 
			// tifFormat
			// 
			this.tifFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.tifFormat.Location = new System.Drawing.Point(35, 110);
			this.tifFormat.Name = "tifFormat";
			this.tifFormat.Size = new System.Drawing.Size(58, 19);
			this.tifFormat.TabIndex = 4;
			this.tifFormat.Text = ".TIF";
			// 
			// pngFormat
			// 
			this.pngFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.pngFormat.Location = new System.Drawing.Point(35, 136);
			this.pngFormat.Name = "pngFormat";
			this.pngFormat.Size = new System.Drawing.Size(58, 19);
			this.pngFormat.TabIndex = 4;
			this.pngFormat.Text = ".PNG";
			// 
			// bmpFormat
			// 
			this.bmpFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bmpFormat.Location = new System.Drawing.Point(35, 162);
			this.bmpFormat.Name = "bmpFormat";
			this.bmpFormat.Size = new System.Drawing.Size(58, 19);
			this.bmpFormat.TabIndex = 4;
			this.bmpFormat.Text = ".BMP";
			// 
			// proFormat
			// 
			this.proFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.proFormat.Location = new System.Drawing.Point(35, 189);
			this.proFormat.Name = "proFormat";
			this.proFormat.Size = new System.Drawing.Size(230, 18);
			this.proFormat.TabIndex = 4;
			this.proFormat.Text = "Professional formats:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(91, 86);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(375, 20);
			this.label2.TabIndex = 9;
			this.label2.Text = "-  Good for saving space and Web use";
			// 
			// defaultFileHandlerLabel
			// 
			this.defaultFileHandlerLabel.Location = new System.Drawing.Point(18, 61);
			this.defaultFileHandlerLabel.Name = "defaultFileHandlerLabel";
			this.defaultFileHandlerLabel.Size = new System.Drawing.Size(431, 20);
			this.defaultFileHandlerLabel.TabIndex = 8;
			this.defaultFileHandlerLabel.Text = "Make Photo Finale the default viewer for these files:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(91, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(375, 20);
			this.label4.TabIndex = 9;
			this.label4.Text = "-  TIF Good for editing";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(91, 138);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(375, 20);
			this.label5.TabIndex = 9;
			this.label5.Text = "-  Good for editing and Web use";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(91, 164);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(375, 20);
			this.label6.TabIndex = 9;
			this.label6.Text = "-  Good for Windows compatibility";
			// 
			// autoPlayLabel
			// 
            this.autoPlayLabel.Location = new System.Drawing.Point(18, 10);
			this.autoPlayLabel.Name = "autoPlayLabel";
			this.autoPlayLabel.Size = new System.Drawing.Size(431, 20);
			this.autoPlayLabel.TabIndex = 8;
            this.autoPlayLabel.Text = "Auto Play:";
			// 
			// autoPlay
			// 
			this.autoPlay.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.autoPlay.Location = new System.Drawing.Point(35, 30);
			this.autoPlay.Name = "autoPlay";
			this.autoPlay.Size = new System.Drawing.Size(393, 19);
			this.autoPlay.TabIndex = 4;
			this.autoPlay.Text = "Enable auto play for cameras and memory cards";
			// 
			// display
			// 
			this.display.BackColor = System.Drawing.Color.LightSteelBlue;
			this.display.Controls.Add(this.rememberSlideshowOption);
			this.display.Controls.Add(this.showFullPath);
			this.display.Controls.Add(this.viewerColor);
			this.display.Controls.Add(this.backgroundColorLabel);
			this.display.Controls.Add(this.showThumbExtensions);
			this.display.Controls.Add(this.viewerHighQuality);
			this.display.Controls.Add(this.folderColor);
			this.display.Controls.Add(this.label8);
			this.display.Controls.Add(this.maximizeOnStart);
			this.display.Location = new System.Drawing.Point(4, 22);
			this.display.Name = "display";
			this.display.Size = new System.Drawing.Size(474, 235);
			this.display.TabIndex = 2;
			this.display.Text = "      Display     ";
			// 
			// rememberSlideshowOption
			// 
			this.rememberSlideshowOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rememberSlideshowOption.Location = new System.Drawing.Point(59, 126);
			this.rememberSlideshowOption.Name = "rememberSlideshowOption";
			this.rememberSlideshowOption.Size = new System.Drawing.Size(429, 22);
			this.rememberSlideshowOption.TabIndex = 4;
			this.rememberSlideshowOption.Text = "Remember slideshow option";
			// 
			// showFullPath
			// 
			this.showFullPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.showFullPath.Location = new System.Drawing.Point(59, 74);
			this.showFullPath.Name = "showFullPath";
			this.showFullPath.Size = new System.Drawing.Size(428, 22);
			this.showFullPath.TabIndex = 2;
			this.showFullPath.Text = "Show full path in title bar";
			// 
			// viewerColor
			// 
			this.viewerColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.viewerColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.viewerColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.viewerColor.DropDownWidth = 145;
			this.viewerColor.Location = new System.Drawing.Point(58, 165);
			this.viewerColor.MaxDropDownItems = 12;
			this.viewerColor.Name = "viewerColor";
			this.viewerColor.SelectedColor = System.Drawing.Color.White;
			this.viewerColor.SelectedColorArgb = -1;
			this.viewerColor.Size = new System.Drawing.Size(43, 21);
			this.viewerColor.TabIndex = 5;
			// 
			// backgroundColorLabel
			// 
			this.backgroundColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.backgroundColorLabel.Location = new System.Drawing.Point(106, 165);
			this.backgroundColorLabel.Name = "backgroundColorLabel";
			this.backgroundColorLabel.Size = new System.Drawing.Size(297, 19);
			this.backgroundColorLabel.TabIndex = 6;
			this.backgroundColorLabel.Text = "&Viewer background color";
			this.backgroundColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// showThumbExtensions
			// 
			this.showThumbExtensions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.showThumbExtensions.Location = new System.Drawing.Point(59, 22);
			this.showThumbExtensions.Name = "showThumbExtensions";
			this.showThumbExtensions.Size = new System.Drawing.Size(429, 22);
			this.showThumbExtensions.TabIndex = 0;
			this.showThumbExtensions.Text = "Show &file extensions in thumbnail browser";
			// 
			// viewerHighQuality
			// 
			this.viewerHighQuality.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.viewerHighQuality.Location = new System.Drawing.Point(59, 48);
			this.viewerHighQuality.Name = "viewerHighQuality";
			this.viewerHighQuality.Size = new System.Drawing.Size(429, 22);
			this.viewerHighQuality.TabIndex = 1;
			this.viewerHighQuality.Text = "&High quality viewer on";
			// 
			// folderColor
			// 
			this.folderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.folderColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.folderColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.folderColor.DropDownWidth = 145;
			this.folderColor.Location = new System.Drawing.Point(58, 188);
			this.folderColor.MaxDropDownItems = 12;
			this.folderColor.Name = "folderColor";
			this.folderColor.SelectedColor = System.Drawing.Color.White;
			this.folderColor.SelectedColorArgb = -1;
			this.folderColor.Size = new System.Drawing.Size(43, 21);
			this.folderColor.TabIndex = 7;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.Location = new System.Drawing.Point(106, 188);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(343, 19);
			this.label8.TabIndex = 8;
			this.label8.Text = "Folder and &thumbnail background color";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// maximizeOnStart
			// 
			this.maximizeOnStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.maximizeOnStart.Location = new System.Drawing.Point(59, 100);
			this.maximizeOnStart.Name = "maximizeOnStart";
			this.maximizeOnStart.Size = new System.Drawing.Size(429, 22);
			this.maximizeOnStart.TabIndex = 3;
			this.maximizeOnStart.Text = "Maximize window on start";
			// 
			// editPage
			// 
			this.editPage.BackColor = System.Drawing.Color.LightSteelBlue;
			this.editPage.Controls.Add(this.undoLevelsLabel);
			this.editPage.Controls.Add(this.undoLevels);
			this.editPage.Controls.Add(this.externalAppPath);
			this.editPage.Controls.Add(this.fullScreenEditing);
			this.editPage.Controls.Add(this.useExternalEditor);
			this.editPage.Controls.Add(this.selectApp);
			this.editPage.Location = new System.Drawing.Point(4, 22);
			this.editPage.Name = "editPage";
			this.editPage.Size = new System.Drawing.Size(474, 235);
			this.editPage.TabIndex = 4;
			this.editPage.Text = "       Edit       ";
			// 
			// undoLevelsLabel
			// 
			this.undoLevelsLabel.Location = new System.Drawing.Point(26, 159);
			this.undoLevelsLabel.Name = "undoLevelsLabel";
			this.undoLevelsLabel.Size = new System.Drawing.Size(372, 18);
			this.undoLevelsLabel.TabIndex = 7;
			this.undoLevelsLabel.Text = "Undo Levels  (higher numbers may require more memory)";
			// 
			// undoLevels
			// 
			this.undoLevels.Location = new System.Drawing.Point(28, 183);
			this.undoLevels.Maximum = new decimal(new int[] {
																20,
																0,
																0,
																0});
			this.undoLevels.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																0});
			this.undoLevels.Name = "undoLevels";
			this.undoLevels.Size = new System.Drawing.Size(40, 20);
			this.undoLevels.TabIndex = 8;
			this.undoLevels.Value = new decimal(new int[] {
															  5,
															  0,
															  0,
															  0});
			// 
			// externalAppPath
			// 
			this.externalAppPath.Location = new System.Drawing.Point(104, 104);
			this.externalAppPath.Name = "externalAppPath";
			this.externalAppPath.Size = new System.Drawing.Size(352, 20);
			this.externalAppPath.TabIndex = 3;
			this.externalAppPath.Text = "";
			// 
			// fullScreenEditing
			// 
			this.fullScreenEditing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fullScreenEditing.Location = new System.Drawing.Point(24, 40);
			this.fullScreenEditing.Name = "fullScreenEditing";
			this.fullScreenEditing.Size = new System.Drawing.Size(429, 22);
			this.fullScreenEditing.TabIndex = 2;
			this.fullScreenEditing.Text = "Open editing window maximized  (as large as possible)";
			this.fullScreenEditing.CheckedChanged += new System.EventHandler(this.fullScreenEditing_CheckedChanged);
			// 
			// useExternalEditor
			// 
			this.useExternalEditor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.useExternalEditor.Location = new System.Drawing.Point(24, 72);
			this.useExternalEditor.Name = "useExternalEditor";
			this.useExternalEditor.Size = new System.Drawing.Size(429, 22);
			this.useExternalEditor.TabIndex = 2;
			this.useExternalEditor.Text = "Use another program for editing";
			this.useExternalEditor.CheckedChanged += new System.EventHandler(this.useExternalEditor_CheckedChanged);
			// 
			// selectApp
			// 
			this.selectApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.selectApp.BackColor = System.Drawing.SystemColors.Control;
			this.selectApp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.selectApp.Location = new System.Drawing.Point(24, 102);
			this.selectApp.Name = "selectApp";
			this.selectApp.Size = new System.Drawing.Size(72, 22);
			this.selectApp.TabIndex = 0;
			this.selectApp.Text = "Select...";
			this.selectApp.Click += new System.EventHandler(this.selectApp_Click);
			// 
			// ok
			// 
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(318, 265);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(72, 22);
			this.ok.TabIndex = 0;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.OK_Click);
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(400, 265);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(72, 22);
			this.cancel.TabIndex = 2;
			this.cancel.Text = "Cancel";
			this.cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// Options
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(482, 290);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.cancel);
			this.DockPadding.Bottom = 29;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Options";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpRequested_Click);
			this.tabControl1.ResumeLayout(false);
			this.General.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.calendarAdvanceMonths)).EndInit();
			this.fileTypes.ResumeLayout(false);
			this.display.ResumeLayout(false);
			this.editPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.undoLevels)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Raised by the title-bar help button enabled in InitializeComponent.
		/// </summary>
		private void HelpRequested_Click(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Normero.PhotoFinale.Base.QuickHelp.ShowTopic( "Options" );
		}

		private void Cancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is written to Config or the registry; all edits made in the dialog are
			// discarded.
			this.Close();
		}		

		private void OK_Click(object sender, System.EventArgs e)
		{
			// Plain settings are saved unconditionally, whether or not the user changed them.
			Config.SetValue( "Show Welcome", showWelcome.Checked );
			Config.SetValue( "Show Thumb Extensions", showThumbExtensions.Checked );
			Config.SetValue( "Show Mail Select", showMailSelect.Checked );
			Config.SetValue( "Viewer High Quality", viewerHighQuality.Checked );
			Config.SetValue( "Full Path in Titlebar", showFullPath.Checked );
			Config.SetValue( "Full Screen Editing", fullScreenEditing.Checked );
			Config.SetValue( "Download Updates Automatically", updates.Checked );
			Config.SetValue( "Sign In Automatically", autoSignIn.Checked );
			Config.SetValue( "Use Changed Suffix", addChanged.Checked );
			Config.SetValue( "Maximize on Start", maximizeOnStart.Checked );
			Config.SetValue( "Remember Slideshow Option", rememberSlideshowOption.Checked );
			Config.SetValue( "AutoPlay", autoPlay.Checked );
			
			Config.SetValue( "External Editor", useExternalEditor.Checked );
			// While the external editor is off, the previously stored path is left as it was
			// rather than overwritten with the box text.
			if( useExternalEditor.Checked )
			{
				Config.SetValue( "External Editor Path", externalAppPath.Text );				
			}
			
			// Saved as a decimal, matching the (decimal) cast the constructor uses to read it
			// back.
			Config.SetValue( "Undo Levels", undoLevels.Value );

			// Compared against the stored value, so the archive date range is invalidated only on
			// a real change: going from 3 to 6 triggers it, while leaving 3 as 3 does not.
			decimal monthsBefore = (decimal) Config.GetValue( "Calendar Advance Months" );
			if( monthsBefore !=  calendarAdvanceMonths.Value )
			{
				Config.SetValue( "Calendar Advance Months", calendarAdvanceMonths.Value );
				PhotoArchive.InvalidateDateRange();
			}

			Config.SetValue( "Viewer Background", viewerColor.SelectedColorArgb );
			Config.SetValue( "Folder Background", folderColor.SelectedColorArgb );

			// Registration work happens only when the box differs from its state at load time.
			if( this.autoPlayOriginalState != autoPlay.Checked )
			{
				if( autoPlay.Checked ){ AutoPlay.Register(); }
				else{ AutoPlay.UnRegister(); }	
			}

			try
			{				
				// Each call passes the box's new state, and only extensions whose box was toggled
				// are touched.
				if( jpgOriginalState != jpgFormat.Checked ){ PhotoFinaleFileAssociation.Register( ".jpg", jpgFormat.Checked ); }
				if( tifOriginalState != tifFormat.Checked ){ PhotoFinaleFileAssociation.Register( ".tif", tifFormat.Checked ); }
				if( pngOriginalState != pngFormat.Checked ){ PhotoFinaleFileAssociation.Register( ".png", pngFormat.Checked ); }
				if( bmpOriginalState != bmpFormat.Checked ){ PhotoFinaleFileAssociation.Register( ".bmp", bmpFormat.Checked ); }

				// One checkbox drives five raw extensions together, all set to the same new state.
				if( proOriginalState != proFormat.Checked )
				{ 
					PhotoFinaleFileAssociation.Register( ".crw", proFormat.Checked ); 
					PhotoFinaleFileAssociation.Register( ".nef", proFormat.Checked ); 
					PhotoFinaleFileAssociation.Register( ".mrw", proFormat.Checked ); 
					PhotoFinaleFileAssociation.Register( ".orf", proFormat.Checked ); 
					PhotoFinaleFileAssociation.Register( ".raf", proFormat.Checked ); 
				}				
			}
			catch( Exception exc )
			{
				// An exception stops the remaining registrations at the point of failure; it is
				// logged, and the dialog still closes with the Config changes already saved.
				Log.Exception( exc );
			}			
			this.Close();
		}

		private void selectApp_Click(object sender, System.EventArgs e)
		{			
			try
			{	
				// The dialog accepts only an existing file, with filters taken from
				// FileFormat.AppFilter.
				OpenFileDialog openFileDialog		  = new OpenFileDialog();
				openFileDialog.Title                  = "Open";
				openFileDialog.ValidateNames          = true;
				openFileDialog.AddExtension           = true;
				openFileDialog.CheckFileExists        = true;
				openFileDialog.CheckPathExists        = true;
				openFileDialog.Filter                 = FileFormat.AppFilter;
				openFileDialog.InitialDirectory       = "%ProgramFiles%";

				DialogResult result = openFileDialog.ShowDialog( this );
				// Cancelling the picker leaves the typed path unchanged.
				if( result != DialogResult.OK ) return;

				externalAppPath.Text = openFileDialog.FileName; 
			}
			catch( Exception exc )
			{
				Log.Exception( exc.ToString() );				
			}
		}

		/// <summary>
		/// The external editor and full-screen editing exclude each other: the path box and picker
		/// button are enabled only with the external editor, and full-screen editing only without
		/// it.
		/// </summary>
		protected void ValidateUI()
		{
			if( this.useExternalEditor.Checked )
			{
				externalAppPath.Enabled = true;
				this.selectApp.Enabled = true;
				this.fullScreenEditing.Enabled = false;
			}
			else
			{
				externalAppPath.Enabled = false;
				this.selectApp.Enabled = false;
				this.fullScreenEditing.Enabled = true;
			}
		}

		/// <summary>
		/// Recomputes enabled states each time the external-editor box is toggled.
		/// </summary>
		private void useExternalEditor_CheckedChanged( object sender, System.EventArgs e )
		{
			ValidateUI();
		}

		private void fullScreenEditing_CheckedChanged( object sender, System.EventArgs e )
		{
			ValidateUI();
		}
	}
}
