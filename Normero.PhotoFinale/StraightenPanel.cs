/*
 * Lets the user choose a rotation angle for the image shown in a Viewer, preview it and apply it.
 * The slider and the numeric box mirror each other, and both pass the angle to a StraightenTool
 * that previews it on the viewer. ShowSelection must run before either control changes or done is
 * clicked, because those handlers use the tool it creates. Done applies a StraightenCommand to the
 * viewer's image and reloads the result; done and cancel both raise Close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using SharpLibrary.WinControls;
using Normero.PhotoFinale.Imaging ;

namespace Normero.PhotoFinale
{
	public class StraightenPanel : UserControl
	{
		public delegate void CloseEventHandler() ;

		public event CloseEventHandler Close ;

		private Viewer _viewer ;
		private StraightenTool _straightenTool ;

		private Normero.PhotoFinale.Controls.TransparentButton done;
		private PictureBox panelIcon;
		private Label titleLabel;
		private Label instructionsLabel;
		private VSkinnedSlider slider;
		private System.Windows.Forms.Label angleLabel2;
		private System.Windows.Forms.NumericUpDown numericAngle;
		private ImageListEx imageListEx1;
		private Normero.PhotoFinale.Controls.TransparentButton cancel;

		/// <summary>
		/// Set while one handler updates the other control, so that control's change event returns
		/// at once instead of echoing the value back.
		/// </summary>
		private bool _changing = false ;

		public StraightenPanel(Viewer viewer)
		{
			InitializeComponent();

			Dock = DockStyle.Fill ;

			_viewer = viewer ;
			_viewer.ZoomMode = ViewerZoomMode.FitToSize ;
		}

		public void ShowSelection()
		{
			Application.DoEvents() ;

			// add the straighten tool
			_straightenTool = new StraightenTool(_viewer) ;
			_straightenTool.Visible = true ;
			_straightenTool.Enabled = true ;
			_viewer.UseTool(_straightenTool) ;
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				// Sets the viewer's DrawImage back to true and detaches the tool, if one was
				// created, before disposing it.
				_viewer.DrawImage = true ;
				if( _straightenTool != null )
				{
					_straightenTool.Visible = false ;
					_straightenTool.Enabled = false ;
					_viewer.StopUsingTool(_straightenTool) ;
					_straightenTool.Dispose() ;
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StraightenPanel));
			this.panelIcon = new System.Windows.Forms.PictureBox();
			this.titleLabel = new System.Windows.Forms.Label();
			this.instructionsLabel = new System.Windows.Forms.Label();
			this.done = new Normero.PhotoFinale.Controls.TransparentButton();
			this.cancel = new Normero.PhotoFinale.Controls.TransparentButton();
			this.slider = new SharpLibrary.WinControls.VSkinnedSlider();
			this.imageListEx1 = new SharpLibrary.WinControls.ImageListEx();
			this.angleLabel2 = new System.Windows.Forms.Label();
			this.numericAngle = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericAngle)).BeginInit();
			this.SuspendLayout();
			// 
			// panelIcon
			// 
			this.panelIcon.AccessibleDescription = resources.GetString("panelIcon.AccessibleDescription");
			this.panelIcon.AccessibleName = resources.GetString("panelIcon.AccessibleName");
			this.panelIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelIcon.Anchor")));
			this.panelIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelIcon.BackgroundImage")));
			this.panelIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelIcon.Dock")));
			this.panelIcon.Enabled = ((bool)(resources.GetObject("panelIcon.Enabled")));
			this.panelIcon.Font = ((System.Drawing.Font)(resources.GetObject("panelIcon.Font")));
			this.panelIcon.Image = ((System.Drawing.Image)(resources.GetObject("panelIcon.Image")));
			this.panelIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelIcon.ImeMode")));
			this.panelIcon.Location = ((System.Drawing.Point)(resources.GetObject("panelIcon.Location")));
			this.panelIcon.Name = "panelIcon";
			this.panelIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelIcon.RightToLeft")));
			this.panelIcon.Size = ((System.Drawing.Size)(resources.GetObject("panelIcon.Size")));
			this.panelIcon.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("panelIcon.SizeMode")));
			this.panelIcon.TabIndex = ((int)(resources.GetObject("panelIcon.TabIndex")));
			this.panelIcon.TabStop = false;
			this.panelIcon.Text = resources.GetString("panelIcon.Text");
			this.panelIcon.Visible = ((bool)(resources.GetObject("panelIcon.Visible")));
			// 
			// titleLabel
			// 
			this.titleLabel.AccessibleDescription = resources.GetString("titleLabel.AccessibleDescription");
			this.titleLabel.AccessibleName = resources.GetString("titleLabel.AccessibleName");
			this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("titleLabel.Anchor")));
			this.titleLabel.AutoSize = ((bool)(resources.GetObject("titleLabel.AutoSize")));
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			this.titleLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("titleLabel.Dock")));
			this.titleLabel.Enabled = ((bool)(resources.GetObject("titleLabel.Enabled")));
			this.titleLabel.Font = ((System.Drawing.Font)(resources.GetObject("titleLabel.Font")));
			this.titleLabel.ForeColor = System.Drawing.Color.White;
			this.titleLabel.Image = ((System.Drawing.Image)(resources.GetObject("titleLabel.Image")));
			this.titleLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("titleLabel.ImageAlign")));
			this.titleLabel.ImageIndex = ((int)(resources.GetObject("titleLabel.ImageIndex")));
			this.titleLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("titleLabel.ImeMode")));
			this.titleLabel.Location = ((System.Drawing.Point)(resources.GetObject("titleLabel.Location")));
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("titleLabel.RightToLeft")));
			this.titleLabel.Size = ((System.Drawing.Size)(resources.GetObject("titleLabel.Size")));
			this.titleLabel.TabIndex = ((int)(resources.GetObject("titleLabel.TabIndex")));
			this.titleLabel.Text = resources.GetString("titleLabel.Text");
			this.titleLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("titleLabel.TextAlign")));
			this.titleLabel.Visible = ((bool)(resources.GetObject("titleLabel.Visible")));
			// 
			// instructionsLabel
			// 
			this.instructionsLabel.AccessibleDescription = resources.GetString("instructionsLabel.AccessibleDescription");
			this.instructionsLabel.AccessibleName = resources.GetString("instructionsLabel.AccessibleName");
			this.instructionsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("instructionsLabel.Anchor")));
			this.instructionsLabel.AutoSize = ((bool)(resources.GetObject("instructionsLabel.AutoSize")));
			this.instructionsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("instructionsLabel.Dock")));
			this.instructionsLabel.Enabled = ((bool)(resources.GetObject("instructionsLabel.Enabled")));
			this.instructionsLabel.Font = ((System.Drawing.Font)(resources.GetObject("instructionsLabel.Font")));
			this.instructionsLabel.ForeColor = System.Drawing.Color.White;
			this.instructionsLabel.Image = ((System.Drawing.Image)(resources.GetObject("instructionsLabel.Image")));
			this.instructionsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("instructionsLabel.ImageAlign")));
			this.instructionsLabel.ImageIndex = ((int)(resources.GetObject("instructionsLabel.ImageIndex")));
			this.instructionsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("instructionsLabel.ImeMode")));
			this.instructionsLabel.Location = ((System.Drawing.Point)(resources.GetObject("instructionsLabel.Location")));
			this.instructionsLabel.Name = "instructionsLabel";
			this.instructionsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("instructionsLabel.RightToLeft")));
			this.instructionsLabel.Size = ((System.Drawing.Size)(resources.GetObject("instructionsLabel.Size")));
			this.instructionsLabel.TabIndex = ((int)(resources.GetObject("instructionsLabel.TabIndex")));
			this.instructionsLabel.Text = resources.GetString("instructionsLabel.Text");
			this.instructionsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("instructionsLabel.TextAlign")));
			this.instructionsLabel.Visible = ((bool)(resources.GetObject("instructionsLabel.Visible")));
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
			this.cancel.Tooltip = "";
			this.cancel.Visible = ((bool)(resources.GetObject("cancel.Visible")));
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// slider
			// 
			this.slider.AccessibleDescription = resources.GetString("slider.AccessibleDescription");
			this.slider.AccessibleName = resources.GetString("slider.AccessibleName");
			this.slider.AllowScaleCore = ((bool)(resources.GetObject("slider.AllowScaleCore")));
			this.slider.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("slider.Anchor")));
			this.slider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slider.BackgroundImage")));
			this.slider.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("slider.Dock")));
			this.slider.Enabled = ((bool)(resources.GetObject("slider.Enabled")));
			this.slider.Font = ((System.Drawing.Font)(resources.GetObject("slider.Font")));
			this.slider.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("slider.ImeMode")));
			this.slider.Location = ((System.Drawing.Point)(resources.GetObject("slider.Location")));
			this.slider.Maximum = ((int)(resources.GetObject("slider.Maximum")));
			this.slider.Minimum = ((int)(resources.GetObject("slider.Minimum")));
			this.slider.Name = "slider";
			this.slider.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("slider.RightToLeft")));
			this.slider.Size = ((System.Drawing.Size)(resources.GetObject("slider.Size")));
			this.slider.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("slider.SliderBackground")));
			this.slider.Style = ((SharpLibrary.WinControls.SliderStyle)(resources.GetObject("slider.Style")));
			this.slider.TabIndex = ((int)(resources.GetObject("slider.TabIndex")));
			this.slider.Text = resources.GetString("slider.Text");
			this.slider.TrackerImageList = this.imageListEx1;
			this.slider.Value = ((int)(resources.GetObject("slider.Value")));
			this.slider.Visible = ((bool)(resources.GetObject("slider.Visible")));
			this.slider.XPThemedTrackDimension = ((int)(resources.GetObject("slider.XPThemedTrackDimension")));
			this.slider.ValueChange += new System.EventHandler(this.slider_ValueChange);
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
			// angleLabel2
			// 
			this.angleLabel2.AccessibleDescription = resources.GetString("angleLabel2.AccessibleDescription");
			this.angleLabel2.AccessibleName = resources.GetString("angleLabel2.AccessibleName");
			this.angleLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("angleLabel2.Anchor")));
			this.angleLabel2.AutoSize = ((bool)(resources.GetObject("angleLabel2.AutoSize")));
			this.angleLabel2.BackColor = System.Drawing.Color.Transparent;
			this.angleLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("angleLabel2.Dock")));
			this.angleLabel2.Enabled = ((bool)(resources.GetObject("angleLabel2.Enabled")));
			this.angleLabel2.Font = ((System.Drawing.Font)(resources.GetObject("angleLabel2.Font")));
			this.angleLabel2.ForeColor = System.Drawing.Color.White;
			this.angleLabel2.Image = ((System.Drawing.Image)(resources.GetObject("angleLabel2.Image")));
			this.angleLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("angleLabel2.ImageAlign")));
			this.angleLabel2.ImageIndex = ((int)(resources.GetObject("angleLabel2.ImageIndex")));
			this.angleLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("angleLabel2.ImeMode")));
			this.angleLabel2.Location = ((System.Drawing.Point)(resources.GetObject("angleLabel2.Location")));
			this.angleLabel2.Name = "angleLabel2";
			this.angleLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("angleLabel2.RightToLeft")));
			this.angleLabel2.Size = ((System.Drawing.Size)(resources.GetObject("angleLabel2.Size")));
			this.angleLabel2.TabIndex = ((int)(resources.GetObject("angleLabel2.TabIndex")));
			this.angleLabel2.Text = resources.GetString("angleLabel2.Text");
			this.angleLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("angleLabel2.TextAlign")));
			this.angleLabel2.Visible = ((bool)(resources.GetObject("angleLabel2.Visible")));
			// 
			// numericAngle
			// 
			this.numericAngle.AccessibleDescription = resources.GetString("numericAngle.AccessibleDescription");
			this.numericAngle.AccessibleName = resources.GetString("numericAngle.AccessibleName");
			this.numericAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericAngle.Anchor")));
			this.numericAngle.DecimalPlaces = 1;
			this.numericAngle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericAngle.Dock")));
			this.numericAngle.Enabled = ((bool)(resources.GetObject("numericAngle.Enabled")));
			this.numericAngle.Font = ((System.Drawing.Font)(resources.GetObject("numericAngle.Font")));
			this.numericAngle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericAngle.ImeMode")));
			this.numericAngle.Increment = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   65536});
			this.numericAngle.Location = ((System.Drawing.Point)(resources.GetObject("numericAngle.Location")));
			this.numericAngle.Maximum = new System.Decimal(new int[] {
																		 25,
																		 0,
																		 0,
																		 0});
			this.numericAngle.Minimum = new System.Decimal(new int[] {
																		 25,
																		 0,
																		 0,
																		 -2147483648});
			this.numericAngle.Name = "numericAngle";
			this.numericAngle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericAngle.RightToLeft")));
			this.numericAngle.Size = ((System.Drawing.Size)(resources.GetObject("numericAngle.Size")));
			this.numericAngle.TabIndex = ((int)(resources.GetObject("numericAngle.TabIndex")));
			this.numericAngle.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericAngle.TextAlign")));
			this.numericAngle.ThousandsSeparator = ((bool)(resources.GetObject("numericAngle.ThousandsSeparator")));
			this.numericAngle.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericAngle.UpDownAlign")));
			this.numericAngle.Visible = ((bool)(resources.GetObject("numericAngle.Visible")));
			this.numericAngle.ValueChanged += new System.EventHandler(this.numericAngle_ValueChanged);
			// 
			// StraightenPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(139)), ((System.Byte)(191)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.numericAngle);
			this.Controls.Add(this.slider);
			this.Controls.Add(this.done);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.panelIcon);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.instructionsLabel);
			this.Controls.Add(this.angleLabel2);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "StraightenPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.numericAngle)).EndInit();
			this.ResumeLayout(false);

		}

		private void done_Click(object sender, EventArgs e)
		{
			try
			{
				StraightenCommand cmd = new StraightenCommand() ;
				// The command runs only when App.Command reports it available; Close is raised in
				// either case.
				if( App.Command.Available(cmd) )
				{
					cmd.Image = _viewer.PFImage ;
					cmd.Angle = _straightenTool.DisplayAngle;
					cmd.Do() ;
					_viewer.LoadImage(_viewer.PhotoInfo, cmd.OutputImage) ;
				}

				if( Close != null )
					Close() ;
			}
			catch(Exception ex)
			{
				// Close is not raised if an exception is thrown, so the panel stays open.
				MessageBox.Show("An error occurred during the straighten command.\r\n\r\n" + ex.ToString(), Application.ProductName) ;
			}
		}

		private void cancel_Click(object sender, EventArgs e)
		{
			if( Close != null )
				Close() ;
		}

		private void slider_ValueChange(object sender, EventArgs e)
		{
			if( _changing ) return ;

			_changing = true ;
			slider.Refresh() ;

			// Slider units are tenths of a degree centred on 250: for example, 263 gives (263 -
			// 250) / 10 = 1.3 degrees.
			float angle = (slider.Value - 250) / 10.0f ;
			numericAngle.Value = (decimal) angle ;
			numericAngle.Refresh() ;
			
			_changing = false ;

			_straightenTool.DisplayAngle = angle ;
		}

		private void numericAngle_ValueChanged(object sender, System.EventArgs e)
		{
			if( _changing ) return ;

			_changing = true ;
			// Inverse of the slider mapping: -2.5 degrees gives -2.5 * 10 + 250 = 225.
			slider.Value = (int) (numericAngle.Value * 10 + 250);
			slider.Refresh() ;

			float angle = (float) numericAngle.Value ;
			numericAngle.Refresh() ;
			
			_changing = false ;

			_straightenTool.DisplayAngle = angle ;
		}
	}
}
