/*
 * Hosts the manual and automatic red-eye tools beside a Viewer. The constructor resets the zoom,
 * builds a RedEyeBrush wrapped in a BrushTool that the viewer uses, and, where the automatic
 * command is available, runs one automatic pass. Fix More reruns that pass until its click count
 * passes 2. The two sliders feed strength and darkness into the brush, and Done restores
 * fit-to-screen and raises Close. Dispose undoes the tool registration made in the constructor.
 */
using System;
using System.Data;
using System.Drawing;
using SharpLibrary.Scripting;
using App = Normero.PhotoFinale.App;
using Normero.PhotoFinale.Imaging;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Red eye removal of a photo
	/// </summary>
	public class RedEyePanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox redeyePanelIcon;
		private System.Windows.Forms.Label redeyeTitle1;
		private System.Windows.Forms.Label label1;
		private Viewer viewer;
		/// <summary>
		/// Created and disposed by this panel; the slider handlers write its Strength and Darkness.
		/// </summary>
		private RedEyeBrush redEyeBrush;
		private BrushTool brushTool;
		private Normero.PhotoFinale.Controls.TransparentButton done;
		private System.Windows.Forms.Label firstLabel;
		private Normero.PhotoFinale.Controls.TransparentButton fixMore;
		private System.Windows.Forms.Label thirdLabel;
		private System.Windows.Forms.Label secondLabel;
		private System.Windows.Forms.Label strengthTextLabel;
		private System.Windows.Forms.Label darknessTextLabel;
		private System.Windows.Forms.Label darknessValueLabel;
		private System.Windows.Forms.Label strengthValueLabel;
		private System.Windows.Forms.Label label2;
		private SharpLibrary.WinControls.HSkinnedSlider redeyeStrengthSlider;
		private SharpLibrary.WinControls.ImageListEx imageListEx1;
		private SharpLibrary.WinControls.HSkinnedSlider redeyeDarknessSlider;
		/// <summary>
		/// Counts Fix More clicks; once it exceeds 2 the button is disabled.
		/// </summary>
		private int fixMoreAttempts = 0;

		public delegate void CloseEventHandler();
		/// <summary>
		/// Raised only from done_Click; the panel does nothing else to close itself.
		/// </summary>
		public event CloseEventHandler Close;

		public RedEyePanel(Viewer viewer)
		{
			InitializeComponent();

			//We want it to fill its parent container
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			// Kept for the handlers and Dispose, which all act on this same viewer.
			this.viewer = viewer;

			//The viewer must restart at fit-to-screen
			viewer.ZoomMode = ViewerZoomMode.FitToScreen;

			//The brush will edit red-eye and update the image
			RedEyeCommand redEyeCommand = new RedEyeCommand();
			// The brush gets a new PFImage built from the viewer's image as well as the viewer's
			// image itself.
			redEyeBrush = new RedEyeBrush(4, 4, new PFImage(viewer.PFImage), viewer.PFImage, redEyeCommand);

			//The brush is a tool with which we can use in the viewer,
			//so that the user can work directly on the viewer
			brushTool = new BrushTool(viewer, redEyeBrush);
			// The tool is registered with the viewer here, and Dispose must unregister it before
			// disposing it.
			viewer.UseTool(brushTool);

			// if full automatic is licensed then do the first shot:
			AutoRedEyeCommand thisCommandOnlyTemp = new AutoRedEyeCommand();
			if (App.Command.Available(thisCommandOnlyTemp, false))
			{
				firstLabel.Text = "The red eye should be removed.";
				secondLabel.Text = "If still there, click Fix More or use brush tools.";
				AutoRedEyeCommand.ResetStatistics();
				// The first automatic pass runs inside the constructor, so the viewer's image
				// changes before the panel is first shown.
				FixRedEyeFullAuto(thisCommandOnlyTemp);
			}
			else
			{
				// The star marks the button when automatic removal is unavailable, since it stays
				// clickable.
				fixMore.Text += "*";
				firstLabel.Text = "Fully automatic removal is not available in this version.";
				secondLabel.Text = "Please use the brush tools below to remove the red.";
			}

			// These lines append to the designer text instead of replacing it.
			thirdLabel.Text += "Zoom in very closely on the eyes, ";
			thirdLabel.Text += "click on an eye and brush away the red\r\n\r\n";
			thirdLabel.Text += "Hold down Control to partially Undo" + "\r\n\r\n";
			thirdLabel.Text += "Hold down Shift to blend";

			// These replace the Maximum loaded from resources, so both sliders end at 10 whatever
			// the designer holds.
			redeyeStrengthSlider.Maximum = 10;
			redeyeDarknessSlider.Maximum = 10;
		}

		protected override void Dispose (bool disposing)
		{
			if(disposing)
			{
				if (brushTool != null)
				{
					// Stop the viewer using the tool before disposing it, so the viewer does not
					// keep a disposed tool.
					viewer.StopUsingTool(brushTool);
					brushTool.Dispose();
					// Nulling the field makes a second Dispose skip this block.
					brushTool = null;
				}

				if (redEyeBrush != null)
				{
					redEyeBrush.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RedEyePanel));
			this.redeyePanelIcon = new System.Windows.Forms.PictureBox();
			this.redeyeTitle1 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.firstLabel = new System.Windows.Forms.Label();
			this.secondLabel = new System.Windows.Forms.Label();
			this.done = new Normero.PhotoFinale.Controls.TransparentButton();
			this.fixMore = new Normero.PhotoFinale.Controls.TransparentButton();
			this.thirdLabel = new System.Windows.Forms.Label();
			this.strengthTextLabel = new System.Windows.Forms.Label();
			this.darknessTextLabel = new System.Windows.Forms.Label();
			this.darknessValueLabel = new System.Windows.Forms.Label();
			this.strengthValueLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.imageListEx1 = new SharpLibrary.WinControls.ImageListEx();
			this.redeyeStrengthSlider = new SharpLibrary.WinControls.HSkinnedSlider();
			this.redeyeDarknessSlider = new SharpLibrary.WinControls.HSkinnedSlider();
			this.SuspendLayout();
			// 
			// redeyePanelIcon
			// 
			this.redeyePanelIcon.AccessibleDescription = resources.GetString("redeyePanelIcon.AccessibleDescription");
			this.redeyePanelIcon.AccessibleName = resources.GetString("redeyePanelIcon.AccessibleName");
			this.redeyePanelIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("redeyePanelIcon.Anchor")));
			this.redeyePanelIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("redeyePanelIcon.BackgroundImage")));
			this.redeyePanelIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("redeyePanelIcon.Dock")));
			this.redeyePanelIcon.Enabled = ((bool)(resources.GetObject("redeyePanelIcon.Enabled")));
			this.redeyePanelIcon.Font = ((System.Drawing.Font)(resources.GetObject("redeyePanelIcon.Font")));
			this.redeyePanelIcon.Image = ((System.Drawing.Image)(resources.GetObject("redeyePanelIcon.Image")));
			this.redeyePanelIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("redeyePanelIcon.ImeMode")));
			this.redeyePanelIcon.Location = ((System.Drawing.Point)(resources.GetObject("redeyePanelIcon.Location")));
			this.redeyePanelIcon.Name = "redeyePanelIcon";
			this.redeyePanelIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("redeyePanelIcon.RightToLeft")));
			this.redeyePanelIcon.Size = ((System.Drawing.Size)(resources.GetObject("redeyePanelIcon.Size")));
			this.redeyePanelIcon.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("redeyePanelIcon.SizeMode")));
			this.redeyePanelIcon.TabIndex = ((int)(resources.GetObject("redeyePanelIcon.TabIndex")));
			this.redeyePanelIcon.TabStop = false;
			this.redeyePanelIcon.Text = resources.GetString("redeyePanelIcon.Text");
			this.redeyePanelIcon.Visible = ((bool)(resources.GetObject("redeyePanelIcon.Visible")));
			// 
			// redeyeTitle1
			// 
			this.redeyeTitle1.AccessibleDescription = resources.GetString("redeyeTitle1.AccessibleDescription");
			this.redeyeTitle1.AccessibleName = resources.GetString("redeyeTitle1.AccessibleName");
			this.redeyeTitle1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("redeyeTitle1.Anchor")));
			this.redeyeTitle1.AutoSize = ((bool)(resources.GetObject("redeyeTitle1.AutoSize")));
			this.redeyeTitle1.BackColor = System.Drawing.Color.Transparent;
			this.redeyeTitle1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("redeyeTitle1.Dock")));
			this.redeyeTitle1.Enabled = ((bool)(resources.GetObject("redeyeTitle1.Enabled")));
			this.redeyeTitle1.Font = ((System.Drawing.Font)(resources.GetObject("redeyeTitle1.Font")));
			this.redeyeTitle1.ForeColor = System.Drawing.Color.White;
			this.redeyeTitle1.Image = ((System.Drawing.Image)(resources.GetObject("redeyeTitle1.Image")));
			this.redeyeTitle1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("redeyeTitle1.ImageAlign")));
			this.redeyeTitle1.ImageIndex = ((int)(resources.GetObject("redeyeTitle1.ImageIndex")));
			this.redeyeTitle1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("redeyeTitle1.ImeMode")));
			this.redeyeTitle1.Location = ((System.Drawing.Point)(resources.GetObject("redeyeTitle1.Location")));
			this.redeyeTitle1.Name = "redeyeTitle1";
			this.redeyeTitle1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("redeyeTitle1.RightToLeft")));
			this.redeyeTitle1.Size = ((System.Drawing.Size)(resources.GetObject("redeyeTitle1.Size")));
			this.redeyeTitle1.TabIndex = ((int)(resources.GetObject("redeyeTitle1.TabIndex")));
			this.redeyeTitle1.Text = resources.GetString("redeyeTitle1.Text");
			this.redeyeTitle1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("redeyeTitle1.TextAlign")));
			this.redeyeTitle1.Visible = ((bool)(resources.GetObject("redeyeTitle1.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// firstLabel
			// 
			this.firstLabel.AccessibleDescription = resources.GetString("firstLabel.AccessibleDescription");
			this.firstLabel.AccessibleName = resources.GetString("firstLabel.AccessibleName");
			this.firstLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("firstLabel.Anchor")));
			this.firstLabel.AutoSize = ((bool)(resources.GetObject("firstLabel.AutoSize")));
			this.firstLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("firstLabel.Dock")));
			this.firstLabel.Enabled = ((bool)(resources.GetObject("firstLabel.Enabled")));
			this.firstLabel.Font = ((System.Drawing.Font)(resources.GetObject("firstLabel.Font")));
			this.firstLabel.ForeColor = System.Drawing.Color.White;
			this.firstLabel.Image = ((System.Drawing.Image)(resources.GetObject("firstLabel.Image")));
			this.firstLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("firstLabel.ImageAlign")));
			this.firstLabel.ImageIndex = ((int)(resources.GetObject("firstLabel.ImageIndex")));
			this.firstLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("firstLabel.ImeMode")));
			this.firstLabel.Location = ((System.Drawing.Point)(resources.GetObject("firstLabel.Location")));
			this.firstLabel.Name = "firstLabel";
			this.firstLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("firstLabel.RightToLeft")));
			this.firstLabel.Size = ((System.Drawing.Size)(resources.GetObject("firstLabel.Size")));
			this.firstLabel.TabIndex = ((int)(resources.GetObject("firstLabel.TabIndex")));
			this.firstLabel.Text = resources.GetString("firstLabel.Text");
			this.firstLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("firstLabel.TextAlign")));
			this.firstLabel.Visible = ((bool)(resources.GetObject("firstLabel.Visible")));
			// 
			// secondLabel
			// 
			this.secondLabel.AccessibleDescription = resources.GetString("secondLabel.AccessibleDescription");
			this.secondLabel.AccessibleName = resources.GetString("secondLabel.AccessibleName");
			this.secondLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("secondLabel.Anchor")));
			this.secondLabel.AutoSize = ((bool)(resources.GetObject("secondLabel.AutoSize")));
			this.secondLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("secondLabel.Dock")));
			this.secondLabel.Enabled = ((bool)(resources.GetObject("secondLabel.Enabled")));
			this.secondLabel.Font = ((System.Drawing.Font)(resources.GetObject("secondLabel.Font")));
			this.secondLabel.ForeColor = System.Drawing.Color.White;
			this.secondLabel.Image = ((System.Drawing.Image)(resources.GetObject("secondLabel.Image")));
			this.secondLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("secondLabel.ImageAlign")));
			this.secondLabel.ImageIndex = ((int)(resources.GetObject("secondLabel.ImageIndex")));
			this.secondLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("secondLabel.ImeMode")));
			this.secondLabel.Location = ((System.Drawing.Point)(resources.GetObject("secondLabel.Location")));
			this.secondLabel.Name = "secondLabel";
			this.secondLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("secondLabel.RightToLeft")));
			this.secondLabel.Size = ((System.Drawing.Size)(resources.GetObject("secondLabel.Size")));
			this.secondLabel.TabIndex = ((int)(resources.GetObject("secondLabel.TabIndex")));
			this.secondLabel.Text = resources.GetString("secondLabel.Text");
			this.secondLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("secondLabel.TextAlign")));
			this.secondLabel.Visible = ((bool)(resources.GetObject("secondLabel.Visible")));
			// 
			// done
			// 
			this.done.AccessibleDescription = resources.GetString("done.AccessibleDescription");
			this.done.AccessibleName = resources.GetString("done.AccessibleName");
			this.done.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.done.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("done.Anchor")));
			this.done.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("done.BackgroundImage")));
			this.done.ButtonImage = ((System.Drawing.Image)(resources.GetObject("done.ButtonImage")));
			this.done.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("done.ButtonImageHover")));
			this.done.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("done.Dock")));
			this.done.Enabled = ((bool)(resources.GetObject("done.Enabled")));
			this.done.Font = ((System.Drawing.Font)(resources.GetObject("done.Font")));
			this.done.ForeColor = System.Drawing.Color.White;
			this.done.Image = null;
			this.done.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("done.ImeMode")));
			this.done.Location = ((System.Drawing.Point)(resources.GetObject("done.Location")));
			this.done.Name = "done";
			this.done.PadLeft = 0;
			this.done.PadMiddle = 0;
			this.done.PadTop = 0;
			this.done.RepeatOnHold = false;
			this.done.RepeatOnHoldInitialDelay = 1000;
			this.done.RepeatOnHoldInterval = 333;
			this.done.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("done.RightToLeft")));
			this.done.Size = ((System.Drawing.Size)(resources.GetObject("done.Size")));
			this.done.TabIndex = ((int)(resources.GetObject("done.TabIndex")));
			this.done.Text = resources.GetString("done.Text");
			this.done.Tooltip = "";
			this.done.Visible = ((bool)(resources.GetObject("done.Visible")));
			this.done.Click += new System.EventHandler(this.done_Click);
			// 
			// fixMore
			// 
			this.fixMore.AccessibleDescription = resources.GetString("fixMore.AccessibleDescription");
			this.fixMore.AccessibleName = resources.GetString("fixMore.AccessibleName");
			this.fixMore.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.fixMore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("fixMore.Anchor")));
			this.fixMore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fixMore.BackgroundImage")));
			this.fixMore.ButtonImage = ((System.Drawing.Image)(resources.GetObject("fixMore.ButtonImage")));
			this.fixMore.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("fixMore.ButtonImageHover")));
			this.fixMore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("fixMore.Dock")));
			this.fixMore.Enabled = ((bool)(resources.GetObject("fixMore.Enabled")));
			this.fixMore.Font = ((System.Drawing.Font)(resources.GetObject("fixMore.Font")));
			this.fixMore.ForeColor = System.Drawing.Color.White;
			this.fixMore.Image = null;
			this.fixMore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("fixMore.ImeMode")));
			this.fixMore.Location = ((System.Drawing.Point)(resources.GetObject("fixMore.Location")));
			this.fixMore.Name = "fixMore";
			this.fixMore.PadLeft = 0;
			this.fixMore.PadMiddle = 0;
			this.fixMore.PadTop = 0;
			this.fixMore.RepeatOnHold = false;
			this.fixMore.RepeatOnHoldInitialDelay = 1000;
			this.fixMore.RepeatOnHoldInterval = 333;
			this.fixMore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("fixMore.RightToLeft")));
			this.fixMore.Size = ((System.Drawing.Size)(resources.GetObject("fixMore.Size")));
			this.fixMore.TabIndex = ((int)(resources.GetObject("fixMore.TabIndex")));
			this.fixMore.Text = resources.GetString("fixMore.Text");
			this.fixMore.Tooltip = "";
			this.fixMore.Visible = ((bool)(resources.GetObject("fixMore.Visible")));
			this.fixMore.Click += new System.EventHandler(this.fixMore_Click);
			// 
			// thirdLabel
			// 
			this.thirdLabel.AccessibleDescription = resources.GetString("thirdLabel.AccessibleDescription");
			this.thirdLabel.AccessibleName = resources.GetString("thirdLabel.AccessibleName");
			this.thirdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("thirdLabel.Anchor")));
			this.thirdLabel.AutoSize = ((bool)(resources.GetObject("thirdLabel.AutoSize")));
			this.thirdLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("thirdLabel.Dock")));
			this.thirdLabel.Enabled = ((bool)(resources.GetObject("thirdLabel.Enabled")));
			this.thirdLabel.Font = ((System.Drawing.Font)(resources.GetObject("thirdLabel.Font")));
			this.thirdLabel.ForeColor = System.Drawing.Color.White;
			this.thirdLabel.Image = ((System.Drawing.Image)(resources.GetObject("thirdLabel.Image")));
			this.thirdLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("thirdLabel.ImageAlign")));
			this.thirdLabel.ImageIndex = ((int)(resources.GetObject("thirdLabel.ImageIndex")));
			this.thirdLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("thirdLabel.ImeMode")));
			this.thirdLabel.Location = ((System.Drawing.Point)(resources.GetObject("thirdLabel.Location")));
			this.thirdLabel.Name = "thirdLabel";
			this.thirdLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("thirdLabel.RightToLeft")));
			this.thirdLabel.Size = ((System.Drawing.Size)(resources.GetObject("thirdLabel.Size")));
			this.thirdLabel.TabIndex = ((int)(resources.GetObject("thirdLabel.TabIndex")));
			this.thirdLabel.Text = resources.GetString("thirdLabel.Text");
			this.thirdLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("thirdLabel.TextAlign")));
			this.thirdLabel.Visible = ((bool)(resources.GetObject("thirdLabel.Visible")));
			// 
			// strengthTextLabel
			// 
			this.strengthTextLabel.AccessibleDescription = resources.GetString("strengthTextLabel.AccessibleDescription");
			this.strengthTextLabel.AccessibleName = resources.GetString("strengthTextLabel.AccessibleName");
			this.strengthTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("strengthTextLabel.Anchor")));
			this.strengthTextLabel.AutoSize = ((bool)(resources.GetObject("strengthTextLabel.AutoSize")));
			this.strengthTextLabel.BackColor = System.Drawing.Color.Transparent;
			this.strengthTextLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("strengthTextLabel.Dock")));
			this.strengthTextLabel.Enabled = ((bool)(resources.GetObject("strengthTextLabel.Enabled")));
			this.strengthTextLabel.Font = ((System.Drawing.Font)(resources.GetObject("strengthTextLabel.Font")));
			this.strengthTextLabel.ForeColor = System.Drawing.Color.White;
			this.strengthTextLabel.Image = ((System.Drawing.Image)(resources.GetObject("strengthTextLabel.Image")));
			this.strengthTextLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("strengthTextLabel.ImageAlign")));
			this.strengthTextLabel.ImageIndex = ((int)(resources.GetObject("strengthTextLabel.ImageIndex")));
			this.strengthTextLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("strengthTextLabel.ImeMode")));
			this.strengthTextLabel.Location = ((System.Drawing.Point)(resources.GetObject("strengthTextLabel.Location")));
			this.strengthTextLabel.Name = "strengthTextLabel";
			this.strengthTextLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("strengthTextLabel.RightToLeft")));
			this.strengthTextLabel.Size = ((System.Drawing.Size)(resources.GetObject("strengthTextLabel.Size")));
			this.strengthTextLabel.TabIndex = ((int)(resources.GetObject("strengthTextLabel.TabIndex")));
			this.strengthTextLabel.Text = resources.GetString("strengthTextLabel.Text");
			this.strengthTextLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("strengthTextLabel.TextAlign")));
			this.strengthTextLabel.Visible = ((bool)(resources.GetObject("strengthTextLabel.Visible")));
			// 
			// darknessTextLabel
			// 
			this.darknessTextLabel.AccessibleDescription = resources.GetString("darknessTextLabel.AccessibleDescription");
			this.darknessTextLabel.AccessibleName = resources.GetString("darknessTextLabel.AccessibleName");
			this.darknessTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("darknessTextLabel.Anchor")));
			this.darknessTextLabel.AutoSize = ((bool)(resources.GetObject("darknessTextLabel.AutoSize")));
			this.darknessTextLabel.BackColor = System.Drawing.Color.Transparent;
			this.darknessTextLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("darknessTextLabel.Dock")));
			this.darknessTextLabel.Enabled = ((bool)(resources.GetObject("darknessTextLabel.Enabled")));
			this.darknessTextLabel.Font = ((System.Drawing.Font)(resources.GetObject("darknessTextLabel.Font")));
			this.darknessTextLabel.ForeColor = System.Drawing.Color.White;
			this.darknessTextLabel.Image = ((System.Drawing.Image)(resources.GetObject("darknessTextLabel.Image")));
			this.darknessTextLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("darknessTextLabel.ImageAlign")));
			this.darknessTextLabel.ImageIndex = ((int)(resources.GetObject("darknessTextLabel.ImageIndex")));
			this.darknessTextLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("darknessTextLabel.ImeMode")));
			this.darknessTextLabel.Location = ((System.Drawing.Point)(resources.GetObject("darknessTextLabel.Location")));
			this.darknessTextLabel.Name = "darknessTextLabel";
			this.darknessTextLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("darknessTextLabel.RightToLeft")));
			this.darknessTextLabel.Size = ((System.Drawing.Size)(resources.GetObject("darknessTextLabel.Size")));
			this.darknessTextLabel.TabIndex = ((int)(resources.GetObject("darknessTextLabel.TabIndex")));
			this.darknessTextLabel.Text = resources.GetString("darknessTextLabel.Text");
			this.darknessTextLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("darknessTextLabel.TextAlign")));
			this.darknessTextLabel.Visible = ((bool)(resources.GetObject("darknessTextLabel.Visible")));
			// 
			// darknessValueLabel
			// 
			this.darknessValueLabel.AccessibleDescription = resources.GetString("darknessValueLabel.AccessibleDescription");
			this.darknessValueLabel.AccessibleName = resources.GetString("darknessValueLabel.AccessibleName");
			this.darknessValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("darknessValueLabel.Anchor")));
			this.darknessValueLabel.AutoSize = ((bool)(resources.GetObject("darknessValueLabel.AutoSize")));
			this.darknessValueLabel.BackColor = System.Drawing.Color.Transparent;
			this.darknessValueLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("darknessValueLabel.Dock")));
			this.darknessValueLabel.Enabled = ((bool)(resources.GetObject("darknessValueLabel.Enabled")));
			this.darknessValueLabel.Font = ((System.Drawing.Font)(resources.GetObject("darknessValueLabel.Font")));
			this.darknessValueLabel.ForeColor = System.Drawing.Color.White;
			this.darknessValueLabel.Image = ((System.Drawing.Image)(resources.GetObject("darknessValueLabel.Image")));
			this.darknessValueLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("darknessValueLabel.ImageAlign")));
			this.darknessValueLabel.ImageIndex = ((int)(resources.GetObject("darknessValueLabel.ImageIndex")));
			this.darknessValueLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("darknessValueLabel.ImeMode")));
			this.darknessValueLabel.Location = ((System.Drawing.Point)(resources.GetObject("darknessValueLabel.Location")));
			this.darknessValueLabel.Name = "darknessValueLabel";
			this.darknessValueLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("darknessValueLabel.RightToLeft")));
			this.darknessValueLabel.Size = ((System.Drawing.Size)(resources.GetObject("darknessValueLabel.Size")));
			this.darknessValueLabel.TabIndex = ((int)(resources.GetObject("darknessValueLabel.TabIndex")));
			this.darknessValueLabel.Text = resources.GetString("darknessValueLabel.Text");
			this.darknessValueLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("darknessValueLabel.TextAlign")));
			this.darknessValueLabel.Visible = ((bool)(resources.GetObject("darknessValueLabel.Visible")));
			// 
			// strengthValueLabel
			// 
			this.strengthValueLabel.AccessibleDescription = resources.GetString("strengthValueLabel.AccessibleDescription");
			this.strengthValueLabel.AccessibleName = resources.GetString("strengthValueLabel.AccessibleName");
			this.strengthValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("strengthValueLabel.Anchor")));
			this.strengthValueLabel.AutoSize = ((bool)(resources.GetObject("strengthValueLabel.AutoSize")));
			this.strengthValueLabel.BackColor = System.Drawing.Color.Transparent;
			this.strengthValueLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("strengthValueLabel.Dock")));
			this.strengthValueLabel.Enabled = ((bool)(resources.GetObject("strengthValueLabel.Enabled")));
			this.strengthValueLabel.Font = ((System.Drawing.Font)(resources.GetObject("strengthValueLabel.Font")));
			this.strengthValueLabel.ForeColor = System.Drawing.Color.White;
			this.strengthValueLabel.Image = ((System.Drawing.Image)(resources.GetObject("strengthValueLabel.Image")));
			this.strengthValueLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("strengthValueLabel.ImageAlign")));
			this.strengthValueLabel.ImageIndex = ((int)(resources.GetObject("strengthValueLabel.ImageIndex")));
			this.strengthValueLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("strengthValueLabel.ImeMode")));
			this.strengthValueLabel.Location = ((System.Drawing.Point)(resources.GetObject("strengthValueLabel.Location")));
			this.strengthValueLabel.Name = "strengthValueLabel";
			this.strengthValueLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("strengthValueLabel.RightToLeft")));
			this.strengthValueLabel.Size = ((System.Drawing.Size)(resources.GetObject("strengthValueLabel.Size")));
			this.strengthValueLabel.TabIndex = ((int)(resources.GetObject("strengthValueLabel.TabIndex")));
			this.strengthValueLabel.Text = resources.GetString("strengthValueLabel.Text");
			this.strengthValueLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("strengthValueLabel.TextAlign")));
			this.strengthValueLabel.Visible = ((bool)(resources.GetObject("strengthValueLabel.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// imageListEx1
			// 
			this.imageListEx1.Image = ((System.Drawing.Bitmap)(resources.GetObject("imageListEx1.Image")));
			this.imageListEx1.Images.AddRange(new System.Drawing.Image[] {
																			 ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images"))),
																			 ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images1"))),
																			 ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images2"))),
																			 ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images3")))});
			this.imageListEx1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageListEx1.ImageSize")));
			this.imageListEx1.StripOrientation = ((SharpLibrary.WinControls.Orientation)(resources.GetObject("imageListEx1.StripOrientation")));
			this.imageListEx1.TransparentColor = ((System.Drawing.Color)(resources.GetObject("imageListEx1.TransparentColor")));
			// 
			// redeyeStrengthSlider
			// 
			this.redeyeStrengthSlider.AccessibleDescription = resources.GetString("redeyeStrengthSlider.AccessibleDescription");
			this.redeyeStrengthSlider.AccessibleName = resources.GetString("redeyeStrengthSlider.AccessibleName");
			this.redeyeStrengthSlider.AllowScaleCore = ((bool)(resources.GetObject("redeyeStrengthSlider.AllowScaleCore")));
			this.redeyeStrengthSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("redeyeStrengthSlider.Anchor")));
			this.redeyeStrengthSlider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("redeyeStrengthSlider.BackgroundImage")));
			this.redeyeStrengthSlider.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("redeyeStrengthSlider.Dock")));
			this.redeyeStrengthSlider.Enabled = ((bool)(resources.GetObject("redeyeStrengthSlider.Enabled")));
			this.redeyeStrengthSlider.Font = ((System.Drawing.Font)(resources.GetObject("redeyeStrengthSlider.Font")));
			this.redeyeStrengthSlider.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("redeyeStrengthSlider.ImeMode")));
			this.redeyeStrengthSlider.Location = ((System.Drawing.Point)(resources.GetObject("redeyeStrengthSlider.Location")));
			this.redeyeStrengthSlider.Maximum = ((int)(resources.GetObject("redeyeStrengthSlider.Maximum")));
			this.redeyeStrengthSlider.Minimum = ((int)(resources.GetObject("redeyeStrengthSlider.Minimum")));
			this.redeyeStrengthSlider.Name = "redeyeStrengthSlider";
			this.redeyeStrengthSlider.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("redeyeStrengthSlider.RightToLeft")));
			this.redeyeStrengthSlider.Size = ((System.Drawing.Size)(resources.GetObject("redeyeStrengthSlider.Size")));
			this.redeyeStrengthSlider.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("redeyeStrengthSlider.SliderBackground")));
			this.redeyeStrengthSlider.Style = ((SharpLibrary.WinControls.SliderStyle)(resources.GetObject("redeyeStrengthSlider.Style")));
			this.redeyeStrengthSlider.TabIndex = ((int)(resources.GetObject("redeyeStrengthSlider.TabIndex")));
			this.redeyeStrengthSlider.Text = resources.GetString("redeyeStrengthSlider.Text");
			this.redeyeStrengthSlider.TrackerImageList = this.imageListEx1;
			this.redeyeStrengthSlider.Value = ((int)(resources.GetObject("redeyeStrengthSlider.Value")));
			this.redeyeStrengthSlider.Visible = ((bool)(resources.GetObject("redeyeStrengthSlider.Visible")));
			this.redeyeStrengthSlider.XPThemedTrackDimension = ((int)(resources.GetObject("redeyeStrengthSlider.XPThemedTrackDimension")));
			this.redeyeStrengthSlider.ValueChange += new System.EventHandler(this.redeyeStrengthSlider_ValueChange);
			// 
			// redeyeDarknessSlider
			// 
			this.redeyeDarknessSlider.AccessibleDescription = resources.GetString("redeyeDarknessSlider.AccessibleDescription");
			this.redeyeDarknessSlider.AccessibleName = resources.GetString("redeyeDarknessSlider.AccessibleName");
			this.redeyeDarknessSlider.AllowScaleCore = ((bool)(resources.GetObject("redeyeDarknessSlider.AllowScaleCore")));
			this.redeyeDarknessSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("redeyeDarknessSlider.Anchor")));
			this.redeyeDarknessSlider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("redeyeDarknessSlider.BackgroundImage")));
			this.redeyeDarknessSlider.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("redeyeDarknessSlider.Dock")));
			this.redeyeDarknessSlider.Enabled = ((bool)(resources.GetObject("redeyeDarknessSlider.Enabled")));
			this.redeyeDarknessSlider.Font = ((System.Drawing.Font)(resources.GetObject("redeyeDarknessSlider.Font")));
			this.redeyeDarknessSlider.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("redeyeDarknessSlider.ImeMode")));
			this.redeyeDarknessSlider.Location = ((System.Drawing.Point)(resources.GetObject("redeyeDarknessSlider.Location")));
			this.redeyeDarknessSlider.Maximum = ((int)(resources.GetObject("redeyeDarknessSlider.Maximum")));
			this.redeyeDarknessSlider.Minimum = ((int)(resources.GetObject("redeyeDarknessSlider.Minimum")));
			this.redeyeDarknessSlider.Name = "redeyeDarknessSlider";
			this.redeyeDarknessSlider.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("redeyeDarknessSlider.RightToLeft")));
			this.redeyeDarknessSlider.Size = ((System.Drawing.Size)(resources.GetObject("redeyeDarknessSlider.Size")));
			this.redeyeDarknessSlider.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("redeyeDarknessSlider.SliderBackground")));
			this.redeyeDarknessSlider.Style = ((SharpLibrary.WinControls.SliderStyle)(resources.GetObject("redeyeDarknessSlider.Style")));
			this.redeyeDarknessSlider.TabIndex = ((int)(resources.GetObject("redeyeDarknessSlider.TabIndex")));
			this.redeyeDarknessSlider.Text = resources.GetString("redeyeDarknessSlider.Text");
			this.redeyeDarknessSlider.TrackerImageList = this.imageListEx1;
			this.redeyeDarknessSlider.Value = ((int)(resources.GetObject("redeyeDarknessSlider.Value")));
			this.redeyeDarknessSlider.Visible = ((bool)(resources.GetObject("redeyeDarknessSlider.Visible")));
			this.redeyeDarknessSlider.XPThemedTrackDimension = ((int)(resources.GetObject("redeyeDarknessSlider.XPThemedTrackDimension")));
			this.redeyeDarknessSlider.ValueChange += new System.EventHandler(this.redeyeDarknessSlider_ValueChange);
			// 
			// RedEyePanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(139)), ((System.Byte)(191)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.redeyeDarknessSlider);
			this.Controls.Add(this.darknessTextLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.strengthValueLabel);
			this.Controls.Add(this.darknessValueLabel);
			this.Controls.Add(this.strengthTextLabel);
			this.Controls.Add(this.done);
			this.Controls.Add(this.fixMore);
			this.Controls.Add(this.firstLabel);
			this.Controls.Add(this.redeyePanelIcon);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.redeyeTitle1);
			this.Controls.Add(this.secondLabel);
			this.Controls.Add(this.thirdLabel);
			this.Controls.Add(this.redeyeStrengthSlider);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "RedEyePanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Run full automatic red eye removal
		/// </summary>
		private void FixRedEyeFullAuto(AutoRedEyeCommand command)
		{
			// attempt the Eyes automatic reduction
			command.Image = viewer.PFImage;
			// Image must be set before Do, and the output is then loaded into the viewer,
			// replacing the image it shows.
			command.Do();
			viewer.LoadImage(viewer.PhotoInfo, command.OutputImage);
		}

		private void done_Click(object sender, System.EventArgs e)
		{
			// The viewer goes back to fit-to-screen, as it was when the panel opened.
			viewer.ZoomMode = ViewerZoomMode.FitToScreen;
			viewer.Refresh();
			// Close is null when nothing subscribes; the panel then stays open.
			if (Close != null) Close();
		}

		private void fixMore_Click(object sender, System.EventArgs e)
		{
			++fixMoreAttempts;
			// A new command is built on every click, so each pass starts from a fresh object given
			// the viewer's current image.
			AutoRedEyeCommand thisCommandOnlyTemp = new AutoRedEyeCommand();
			// This check passes true where the constructor passes false, so the two calls are not
			// interchangeable.
			if (App.Command.Available(thisCommandOnlyTemp, true))
			{
				FixRedEyeFullAuto(thisCommandOnlyTemp);
			}
			// The counter rises before the licence check, so clicks that run nothing still count;
			// the third click (count 3) disables the button for good.
			if (fixMoreAttempts > 2)
			{
				fixMore.Enabled = false;
			}
		}

		private void redeyeStrengthSlider_ValueChange(object sender, System.EventArgs e)
		{
			strengthValueLabel.Text = redeyeStrengthSlider.Value.ToString();
			// The value is shown and passed on unchanged; for example, dragging to 7 shows "7" and
			// sets Strength to 7, and the top of the range is 10.
			redEyeBrush.Strength = redeyeStrengthSlider.Value;
		}

		private void redeyeDarknessSlider_ValueChange(object sender, System.EventArgs e)
		{
			darknessValueLabel.Text = redeyeDarknessSlider.Value.ToString();
			// Same as the strength slider: the label text and the brush's Darkness both take the
			// slider's integer value.
			redEyeBrush.Darkness = redeyeDarknessSlider.Value;
		}



	}
}
