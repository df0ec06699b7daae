/*
 * Shows a crop side panel over the viewer. It fills a list of print sizes, each row carrying a
 * SizeF, and turns the selected row into a Constraint on a SelectionTool attached to the viewer. A
 * row choice has no effect until ShowSelection has created the tool, because SetCropConstraint
 * returns while the field is null. OK reads the tool's SelectionRectangleImage, detaches the tool,
 * runs a CropCommand on a PFImage built from the viewer's image, and loads the output into the
 * viewer. Cancel only detaches the tool, then both raise Close, while status text from the tool is
 * forwarded through StatusInfoChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Crop side panel docked over the viewer. It owns one SelectionTool per ShowSelection call,
	/// and HideSelection disposes it. Close is raised after OK or Cancel so the host can remove the
	/// panel.
	/// </summary>
	public class CropPanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label cropDescriptionLabel;
		private System.Windows.Forms.Label cropTitleLabel;
		private System.Windows.Forms.Label cropSizeListLabel;
		/// <summary>
		/// Null until the first ShowSelection, which replaces it on every call. HideSelection
		/// disposes the tool but leaves the field pointing at it.
		/// </summary>
		private SelectionTool			selectionTool;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DataListView cropSizeList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private TransparentButton ok;
		private TransparentButton cancel;
		/// <summary>
		/// The viewer given to the constructor. It hosts the tool and receives the cropped image.
		/// </summary>
		private Viewer					viewer;

		public delegate void CloseEventHandler();
		public delegate void StatusInfoChangedEventHandler(string status);
		public event CloseEventHandler Close;
		/// <summary>
		/// Raised with each status string the current tool reports, so the host can show it.
		/// </summary>
		public event StatusInfoChangedEventHandler StatusInfoChanged;


		public CropPanel(Viewer viewer)
		{
			InitializeComponent();
			// Filling the list selects a default entry while selectionTool is still null.
			// SetCropConstraint returns early here, and ShowSelection applies that entry later.
			SetEnglishCropSizes();
			this.viewer			= viewer;
			this.Dock			= DockStyle.Fill;
		}




		// -------------------------------------------------------------
		// ShowSelection
		//
		// Hide other image editing controls and show crop UI.
		// -------------------------------------------------------------
		public void ShowSelection()
		{
			// Lets pending window messages run before the tool is created and attached.
			Application.DoEvents();

			selectionTool = new SelectionTool(viewer);

			// Hook event handler. Allow selection tool to change Status Bar text
			selectionTool.StatusInfoChanged += new Normero.PhotoFinale.Imaging.SelectionTool.StatusInfoChangedEventHandler(SelectionTool_StatusInfoChanged);

			selectionTool.DisplaySelectionRatio = true;

			selectionTool.Visible	= true;
			selectionTool.Enabled	= true;

			viewer.UseTool(selectionTool);
			// Applies the entry that is already selected, because no SelectedIndexChanged fires
			// for it once the tool exists.
			SetCropConstraint();
		}




		// -------------------------------------------------------------
		// HideSelection
		//
		// Hide crop UI and show hidden image editing controls.
		// -------------------------------------------------------------
		public void HideSelection()
		{
			// This also runs from Dispose and after OK or Cancel, so it can run before any tool
			// exists or after one is disposed. Failures are logged, not thrown.
			try
			{
				// With no tool yet, this access throws and the catch logs it, so the later steps
				// are skipped.
				selectionTool.Visible = false;
				selectionTool.Enabled = false;

				viewer.StopUsingTool(selectionTool);
				// The field still refers to the disposed tool afterwards, so a second call runs
				// these steps on a disposed object and relies on the catch.
				selectionTool.Dispose();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
		}





		// -------------------------------------------------------------
		// SetMetricCropSizes
		// -------------------------------------------------------------
		private void SetMetricCropSizes()
		{
			// SetCropConstraint hands each row's SizeF to the tool as it is, so "6x8 cm Portrait"
			// becomes Constraint (6, 8).
			cropSizeList.AddUserDataItem("6x8 cm Portrait",			new SizeF(6, 8));
			cropSizeList.AddUserDataItem("10x13 cm Portrait",		new SizeF(10, 13));
			cropSizeList.AddUserDataItem("13x17 cm Portrait",		new SizeF(13, 17));
			cropSizeList.AddUserDataItem("20x27 cm Portrait",		new SizeF(20, 27));

			// A row added without user data acts as a separator. When GetUserData yields null for
			// it, SetCropConstraint leaves the constraint unchanged.
			cropSizeList.Items.Add("");

			cropSizeList.AddUserDataItem("8x6 cm",					new SizeF(8, 6));
			cropSizeList.AddUserDataItem("13x10 cm",				new SizeF(13, 10));
			cropSizeList.AddUserDataItem("17x13 cm",				new SizeF(17, 13));
			cropSizeList.AddUserDataItem("27x20 cm",				new SizeF(27, 20));

			cropSizeList.Items.Add("");

			// Counted the same way: 4 rows, a blank, 4 rows, a blank, so 'No constraint' is index
			// 10.
			cropSizeList.AddUserDataItem("No constraint",			new SizeF(0, 0));
			// A width of -1 marks the entry that opens the CropSize dialog instead of giving a
			// ratio.
			cropSizeList.AddUserDataItem("Custom size...",			new SizeF(-1, -1));

			// Select 'No constraint'
			cropSizeList.Items[10].Selected = true;
		}




		// -------------------------------------------------------------
		// SetEnglishCropSizes
		// -------------------------------------------------------------
		private void SetEnglishCropSizes()
		{
			// Portrait rows put the shorter side first, as in (4, 6). The landscape rows below
			// swap the two values, as in (6, 4).
			cropSizeList.AddUserDataItem("3.5\" x 5\" Portrait",		new SizeF(3.5f, 5));
			cropSizeList.AddUserDataItem("4\" x 6\" Portrait",		new SizeF(4, 6));
			cropSizeList.AddUserDataItem("5\" x 7\" Portrait",		new SizeF(5, 7));
			cropSizeList.AddUserDataItem("8\" x 10\" Portrait",		new SizeF(8, 10));
			cropSizeList.AddUserDataItem("11\" x 14\" Portrait",		new SizeF(11, 14));

			cropSizeList.Items.Add("");

			cropSizeList.AddUserDataItem("5\" x 3.5\"",				new SizeF(5, 3.5f));
			cropSizeList.AddUserDataItem("6\" x 4\"",				new SizeF(6, 4));
			cropSizeList.AddUserDataItem("7\" x 5\"",				new SizeF(7, 5));
			cropSizeList.AddUserDataItem("10\" x 8\"",				new SizeF(10, 8));
			cropSizeList.AddUserDataItem("14\" x 11\"",				new SizeF(14, 11));

			cropSizeList.Items.Add("");

			// The selected index below counts the blank separator rows: 5 portrait rows (0-4),
			// blank 5, 5 landscape rows (6-10), blank 11, so 'No constraint' is 12. Adding or
			// removing a row shifts it.
			cropSizeList.AddUserDataItem("No constraint",			new SizeF(0, 0));
			// Choosing this row makes SetCropConstraint open the CropSize dialog.
			cropSizeList.AddUserDataItem("Custom size...",			new SizeF(-1, -1));

			// Select 'No constraint'
			cropSizeList.Items[12].Selected = true;
		}





		/// <summary>
		/// Attached to each new tool in ShowSelection. It forwards the text only when the event has
		/// a subscriber.
		/// </summary>
		private void SelectionTool_StatusInfoChanged(string status)
		{
			// Re-broadcast event
			if (StatusInfoChanged != null)
				StatusInfoChanged(status);
		}









		// -----------------------------------------------------------------------
		// CropSizeList_DoubleClick
		// -----------------------------------------------------------------------
		private void cropSizeList_DoubleClick(object sender, System.EventArgs e)
		{
			// Opens the CropSize dialog whatever row is selected and applies its Result. A
			// cancelled dialog leaves the tool unchanged.
			SizeF size;

			CropSize cropSize = new CropSize();
			if (cropSize.ShowDialog(this) == DialogResult.OK)
				size = cropSize.Result;
			else
				return;

			// Needs the tool that ShowSelection creates.
			selectionTool.Constraint = size;
			selectionTool.Visible = true;
		}




		// -----------------------------------------------------------------------
		// CropSizeList_SelectedIndexChanged
		// -----------------------------------------------------------------------
		private void cropSizeList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Also fires during the constructor's list filling. At that point the null-tool guard
			// makes it do nothing.
			SetCropConstraint();
		}




		// -----------------------------------------------------------------------
		// SetCropConstraint
		// -----------------------------------------------------------------------
		private void SetCropConstraint()
		{
			// A ListView can raise SelectedIndexChanged while no row is selected, and this guard
			// keeps SelectedItems[0] from being read then.
			if (cropSizeList.SelectedItems.Count == 0)
				return;

			if (selectionTool == null)
				return;

			object		obj			= null;
			SizeF		cropSize;

			// Only the first selected row counts.
			ListViewItem	item	= cropSizeList.SelectedItems[0];
			// Data is looked up by the row's text, not by index.
			obj					= cropSizeList.GetUserData(item.Text);

			// Returns for rows with no data, leaving the current constraint unchanged.
			if (obj == null)
				return;

			// Unboxes the stored SizeF. 'No constraint' reaches the tool as (0, 0).
			cropSize = (SizeF) obj;

			// If the dialog is cancelled, the tool keeps its previous constraint even though the
			// list now shows 'Custom size...'.
			if (cropSize.Width == -1)
			{
				CropSize sizeWnd = new CropSize();
				if (sizeWnd.ShowDialog(this) == DialogResult.OK)
					cropSize = sizeWnd.Result;
				else
					return;
			}

			selectionTool.Constraint = cropSize;
			selectionTool.Visible = true;
		}



		#region Windows Form Designer generated code



		protected override void Dispose( bool disposing )
		{
			// HideSelection runs only on explicit disposal and not from a finalizer, since the
			// viewer and tool are managed objects that may already be collected there.
			if( disposing )
			{
				// Detaches the tool from the viewer before the control goes away.
				HideSelection();
			}

			base.Dispose( disposing );
		}



		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CropPanel));
			this.cropTitleLabel = new System.Windows.Forms.Label();
			this.cropSizeListLabel = new System.Windows.Forms.Label();
			this.cropDescriptionLabel = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.cropSizeList = new Normero.PhotoFinale.Controls.DataListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.ok = new Normero.PhotoFinale.Controls.TransparentButton();
			this.cancel = new Normero.PhotoFinale.Controls.TransparentButton();
			this.SuspendLayout();
			// 
			// cropTitleLabel
			// 
			this.cropTitleLabel.AccessibleDescription = resources.GetString("cropTitleLabel.AccessibleDescription");
			this.cropTitleLabel.AccessibleName = resources.GetString("cropTitleLabel.AccessibleName");
			this.cropTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cropTitleLabel.Anchor")));
			this.cropTitleLabel.AutoSize = ((bool)(resources.GetObject("cropTitleLabel.AutoSize")));
			this.cropTitleLabel.BackColor = System.Drawing.Color.Transparent;
			this.cropTitleLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cropTitleLabel.Dock")));
			this.cropTitleLabel.Enabled = ((bool)(resources.GetObject("cropTitleLabel.Enabled")));
			this.cropTitleLabel.Font = ((System.Drawing.Font)(resources.GetObject("cropTitleLabel.Font")));
			this.cropTitleLabel.ForeColor = System.Drawing.Color.White;
			this.cropTitleLabel.Image = ((System.Drawing.Image)(resources.GetObject("cropTitleLabel.Image")));
			this.cropTitleLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cropTitleLabel.ImageAlign")));
			this.cropTitleLabel.ImageIndex = ((int)(resources.GetObject("cropTitleLabel.ImageIndex")));
			this.cropTitleLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cropTitleLabel.ImeMode")));
			this.cropTitleLabel.Location = ((System.Drawing.Point)(resources.GetObject("cropTitleLabel.Location")));
			this.cropTitleLabel.Name = "cropTitleLabel";
			this.cropTitleLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cropTitleLabel.RightToLeft")));
			this.cropTitleLabel.Size = ((System.Drawing.Size)(resources.GetObject("cropTitleLabel.Size")));
			this.cropTitleLabel.TabIndex = ((int)(resources.GetObject("cropTitleLabel.TabIndex")));
			this.cropTitleLabel.Text = resources.GetString("cropTitleLabel.Text");
			this.cropTitleLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cropTitleLabel.TextAlign")));
			this.cropTitleLabel.Visible = ((bool)(resources.GetObject("cropTitleLabel.Visible")));
			// 
			// cropSizeListLabel
			// 
			this.cropSizeListLabel.AccessibleDescription = resources.GetString("cropSizeListLabel.AccessibleDescription");
			this.cropSizeListLabel.AccessibleName = resources.GetString("cropSizeListLabel.AccessibleName");
			this.cropSizeListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cropSizeListLabel.Anchor")));
			this.cropSizeListLabel.AutoSize = ((bool)(resources.GetObject("cropSizeListLabel.AutoSize")));
			this.cropSizeListLabel.BackColor = System.Drawing.Color.Transparent;
			this.cropSizeListLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cropSizeListLabel.Dock")));
			this.cropSizeListLabel.Enabled = ((bool)(resources.GetObject("cropSizeListLabel.Enabled")));
			this.cropSizeListLabel.Font = ((System.Drawing.Font)(resources.GetObject("cropSizeListLabel.Font")));
			this.cropSizeListLabel.ForeColor = System.Drawing.Color.White;
			this.cropSizeListLabel.Image = ((System.Drawing.Image)(resources.GetObject("cropSizeListLabel.Image")));
			this.cropSizeListLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cropSizeListLabel.ImageAlign")));
			this.cropSizeListLabel.ImageIndex = ((int)(resources.GetObject("cropSizeListLabel.ImageIndex")));
			this.cropSizeListLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cropSizeListLabel.ImeMode")));
			this.cropSizeListLabel.Location = ((System.Drawing.Point)(resources.GetObject("cropSizeListLabel.Location")));
			this.cropSizeListLabel.Name = "cropSizeListLabel";
			this.cropSizeListLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cropSizeListLabel.RightToLeft")));
			this.cropSizeListLabel.Size = ((System.Drawing.Size)(resources.GetObject("cropSizeListLabel.Size")));
			this.cropSizeListLabel.TabIndex = ((int)(resources.GetObject("cropSizeListLabel.TabIndex")));
			this.cropSizeListLabel.Text = resources.GetString("cropSizeListLabel.Text");
			this.cropSizeListLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cropSizeListLabel.TextAlign")));
			this.cropSizeListLabel.Visible = ((bool)(resources.GetObject("cropSizeListLabel.Visible")));
			// 
			// cropDescriptionLabel
			// 
			this.cropDescriptionLabel.AccessibleDescription = resources.GetString("cropDescriptionLabel.AccessibleDescription");
			this.cropDescriptionLabel.AccessibleName = resources.GetString("cropDescriptionLabel.AccessibleName");
			this.cropDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cropDescriptionLabel.Anchor")));
			this.cropDescriptionLabel.AutoSize = ((bool)(resources.GetObject("cropDescriptionLabel.AutoSize")));
			this.cropDescriptionLabel.BackColor = System.Drawing.Color.Transparent;
			this.cropDescriptionLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cropDescriptionLabel.Dock")));
			this.cropDescriptionLabel.Enabled = ((bool)(resources.GetObject("cropDescriptionLabel.Enabled")));
			this.cropDescriptionLabel.Font = ((System.Drawing.Font)(resources.GetObject("cropDescriptionLabel.Font")));
			this.cropDescriptionLabel.ForeColor = System.Drawing.Color.White;
			this.cropDescriptionLabel.Image = ((System.Drawing.Image)(resources.GetObject("cropDescriptionLabel.Image")));
			this.cropDescriptionLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cropDescriptionLabel.ImageAlign")));
			this.cropDescriptionLabel.ImageIndex = ((int)(resources.GetObject("cropDescriptionLabel.ImageIndex")));
			this.cropDescriptionLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cropDescriptionLabel.ImeMode")));
			this.cropDescriptionLabel.Location = ((System.Drawing.Point)(resources.GetObject("cropDescriptionLabel.Location")));
			this.cropDescriptionLabel.Name = "cropDescriptionLabel";
			this.cropDescriptionLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cropDescriptionLabel.RightToLeft")));
			this.cropDescriptionLabel.Size = ((System.Drawing.Size)(resources.GetObject("cropDescriptionLabel.Size")));
			this.cropDescriptionLabel.TabIndex = ((int)(resources.GetObject("cropDescriptionLabel.TabIndex")));
			this.cropDescriptionLabel.Text = resources.GetString("cropDescriptionLabel.Text");
			this.cropDescriptionLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cropDescriptionLabel.TextAlign")));
			this.cropDescriptionLabel.Visible = ((bool)(resources.GetObject("cropDescriptionLabel.Visible")));
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
			this.pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
			this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
			this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
			this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
			this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
			this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
			this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
			this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
			// 
			// cropSizeList
			// 
			this.cropSizeList.AccessibleDescription = resources.GetString("cropSizeList.AccessibleDescription");
			this.cropSizeList.AccessibleName = resources.GetString("cropSizeList.AccessibleName");
			this.cropSizeList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("cropSizeList.Alignment")));
			this.cropSizeList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cropSizeList.Anchor")));
			this.cropSizeList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cropSizeList.BackgroundImage")));
			this.cropSizeList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader1});
			this.cropSizeList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cropSizeList.Dock")));
			this.cropSizeList.Enabled = ((bool)(resources.GetObject("cropSizeList.Enabled")));
			this.cropSizeList.Font = ((System.Drawing.Font)(resources.GetObject("cropSizeList.Font")));
			this.cropSizeList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.cropSizeList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cropSizeList.ImeMode")));
			this.cropSizeList.LabelWrap = ((bool)(resources.GetObject("cropSizeList.LabelWrap")));
			this.cropSizeList.Location = ((System.Drawing.Point)(resources.GetObject("cropSizeList.Location")));
			this.cropSizeList.Name = "cropSizeList";
			this.cropSizeList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cropSizeList.RightToLeft")));
			this.cropSizeList.Scrollable = false;
			this.cropSizeList.Size = ((System.Drawing.Size)(resources.GetObject("cropSizeList.Size")));
			this.cropSizeList.TabIndex = ((int)(resources.GetObject("cropSizeList.TabIndex")));
			this.cropSizeList.Text = resources.GetString("cropSizeList.Text");
			this.cropSizeList.View = System.Windows.Forms.View.Details;
			this.cropSizeList.Visible = ((bool)(resources.GetObject("cropSizeList.Visible")));
			this.cropSizeList.WheelFocus = null;
			this.cropSizeList.SelectedIndexChanged += new System.EventHandler(this.cropSizeList_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = resources.GetString("columnHeader1.Text");
			this.columnHeader1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader1.TextAlign")));
			this.columnHeader1.Width = ((int)(resources.GetObject("columnHeader1.Width")));
			// 
			// ok
			// 
			this.ok.AccessibleDescription = resources.GetString("ok.AccessibleDescription");
			this.ok.AccessibleName = resources.GetString("ok.AccessibleName");
			this.ok.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ok.Anchor")));
			this.ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ok.BackgroundImage")));
			this.ok.ButtonImage = ((System.Drawing.Image)(resources.GetObject("ok.ButtonImage")));
			this.ok.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("ok.ButtonImageHover")));
			this.ok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ok.Dock")));
			this.ok.Enabled = ((bool)(resources.GetObject("ok.Enabled")));
			this.ok.Font = ((System.Drawing.Font)(resources.GetObject("ok.Font")));
			this.ok.ForeColor = System.Drawing.Color.White;
			this.ok.Image = null;
			this.ok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ok.ImeMode")));
			this.ok.Location = ((System.Drawing.Point)(resources.GetObject("ok.Location")));
			this.ok.Name = "ok";
			this.ok.PadLeft = 0;
			this.ok.PadMiddle = 0;
			this.ok.PadTop = 0;
			this.ok.RepeatOnHold = false;
			this.ok.RepeatOnHoldInitialDelay = 1000;
			this.ok.RepeatOnHoldInterval = 333;
			this.ok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ok.RightToLeft")));
			this.ok.Size = ((System.Drawing.Size)(resources.GetObject("ok.Size")));
			this.ok.TabIndex = ((int)(resources.GetObject("ok.TabIndex")));
			this.ok.Text = resources.GetString("ok.Text");
			this.ok.Visible = ((bool)(resources.GetObject("ok.Visible")));
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.AccessibleDescription = resources.GetString("cancel.AccessibleDescription");
			this.cancel.AccessibleName = resources.GetString("cancel.AccessibleName");
			this.cancel.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cancel.Anchor")));
			this.cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cancel.BackgroundImage")));
			this.cancel.ButtonImage = ((System.Drawing.Image)(resources.GetObject("cancel.ButtonImage")));
			this.cancel.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("cancel.ButtonImageHover")));
			this.cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cancel.Dock")));
			this.cancel.Enabled = ((bool)(resources.GetObject("cancel.Enabled")));
			this.cancel.Font = ((System.Drawing.Font)(resources.GetObject("cancel.Font")));
			this.cancel.ForeColor = System.Drawing.Color.White;
			this.cancel.Image = null;
			this.cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cancel.ImeMode")));
			this.cancel.Location = ((System.Drawing.Point)(resources.GetObject("cancel.Location")));
			this.cancel.Name = "cancel";
			this.cancel.PadLeft = 0;
			this.cancel.PadMiddle = 0;
			this.cancel.PadTop = 0;
			this.cancel.RepeatOnHold = false;
			this.cancel.RepeatOnHoldInitialDelay = 1000;
			this.cancel.RepeatOnHoldInterval = 333;
			this.cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cancel.RightToLeft")));
			this.cancel.Size = ((System.Drawing.Size)(resources.GetObject("cancel.Size")));
			this.cancel.TabIndex = ((int)(resources.GetObject("cancel.TabIndex")));
			this.cancel.Text = resources.GetString("cancel.Text");
			this.cancel.Visible = ((bool)(resources.GetObject("cancel.Visible")));
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// CropPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(139)), ((System.Byte)(191)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.cropSizeList);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.cropTitleLabel);
			this.Controls.Add(this.cropSizeListLabel);
			this.Controls.Add(this.cropDescriptionLabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CropPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion


		private void ok_Click(object sender, System.EventArgs e)
		{
			// Rectangle is a struct, so this local keeps its values after the tool is disposed
			// below.
			Rectangle rect	= selectionTool.SelectionRectangleImage;

			// A width or height of zero or less shows a message and returns, leaving the panel
			// open and the tool attached.
			if (rect.Width <= 0  || rect.Height <= 0)
			{
				System.Windows.Forms.MessageBox.Show(	"   The crop area width and height cannot be zero.   ",
														Application.ProductName,
														MessageBoxButtons.OK);
				return;
			}

			// The rectangle is read before this call, because HideSelection disposes the tool.
			HideSelection();

			// Create and configure command
			CropCommand command = new CropCommand();

			// Input image
			command.Image = new PFImage(viewer.PFImage);
			// The crop area is the rectangle checked above.
			command.Area = rect;

			// Execute command
			command.Do();

			// Display new image
			viewer.LoadImage(viewer.PhotoInfo, command.OutputImage);

			// Handler can remove this contorl
			if (Close != null)
				Close();
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is applied, and the viewer keeps its current image.
			HideSelection();

			if (Close != null)
				Close();
		}
	}
}
