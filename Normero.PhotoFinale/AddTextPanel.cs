/*
 * Lets the user type text, pick a color, font and opacity, and stamp that text onto the photo
 * shown in the viewer. The constructor restores the last saved settings from Config and attaches a
 * fixed-size SelectionTool to the viewer. Text and font changes go through ResizeText, which
 * measures the text, gives the tool a matching bitmap and calls DrawText to paint the preview;
 * color changes only repaint. On OK the settings are saved, the text is rendered at image scale
 * and passed with the selection rectangle and opacity to an AddTextCommand, whose output the
 * viewer reloads. Dispose releases the preview bitmap and font and detaches the tool.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Imaging;
using SharpLibrary.WinControls;

namespace Normero.PhotoFinale 
{
	/// <summary>
	///  Panel for Add Text Command operation
	/// </summary>
	public class AddTextPanel : UserControl
	{
		/// <summary>
		///  CloseEventHandler
		/// </summary>
		public delegate void CloseEventHandler ();
		/// <summary>
		/// Raised by both the OK and Cancel handlers; if nothing is subscribed, nothing happens.
		/// </summary>
		public event CloseEventHandler Close;
		public delegate void StatusInfoChangedEventHandler (string status);
		/// <summary>
		/// Carries the selection tool's status text outward through
		/// SelectionTool_StatusInfoChanged.
		/// </summary>
		public event StatusInfoChangedEventHandler StatusInfoChanged;

		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox;
		private ColorSelectorComboBox textColor;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private TransparentButton transparentButton3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private TransparentButton ok;
		private TransparentButton cancel;
		private TransparentButton fontButton;
		private DataComboBox textAlignment;
		private System.Windows.Forms.Label label4;
		private HSkinnedSlider transparency;
		private SharpLibrary.WinControls.ImageListEx imageListEx1;
		/// <summary>
		/// Created in the constructor and set to null in Dispose; ResizeText and DrawText return
		/// early once it is null.
		/// </summary>
		private SelectionTool _selectionTool = null;
		private Viewer _viewer = null;
		/// <summary>
		/// The font chosen in the dialog, kept at screen size; CreateTextImage derives a
		/// zoom-scaled copy from it for each render.
		/// </summary>
		private Font _font = null;

		/// <summary>
		///  Create AddTextPanel
		/// </summary>
		/// <param name="viewer"></param>
		public AddTextPanel(Viewer viewer)
		{
			InitializeComponent();

			// Init font
			string fontName = (string) Config.GetValue("Photo Text Font");
			// The casts assume Config holds a string, an int and an int-valued FontStyle under
			// these keys.
			int fontSize = (int) Config.GetValue("Photo Text Size");
			FontStyle fontStyle = (FontStyle) (int) Config.GetValue("Photo Text Style");
			
			try
			{
				// A missing or invalid saved font falls back to Arial 24 with the default style.
				_font = new Font(fontName, fontSize, fontStyle);
			}
			catch
			{
				fontName = "Arial";
				fontSize = 24;
				_font = new Font(fontName, fontSize);
			}

			// The color is stored as a single ARGB int, the same form ok_Click saves.
			textColor.SelectedColorArgb = (int) Config.GetValue("Photo Text Color");
			textBox.Text = (string) Config.GetValue("Photo Text");
			Dock = DockStyle.Fill;

			textAlignment.AddUserDataItem("Left", StringAlignment.Near); 
			textAlignment.AddUserDataItem("Center", StringAlignment.Center); 
			textAlignment.AddUserDataItem("Right", StringAlignment.Far); 
			// Left alignment is the default; the alignment box and its label are hidden, so it is
			// not changed from the panel.
			textAlignment.SelectedIndex = 0;

			_viewer = viewer;
			_selectionTool = new SelectionTool(viewer);
			_selectionTool.StatusInfoChanged += new SelectionTool.StatusInfoChangedEventHandler(SelectionTool_StatusInfoChanged);
			_selectionTool.DisplaySelectionRatio = false;
			_selectionTool.AllowResize = false;
			_selectionTool.Visible = true;
			_selectionTool.Enabled = true;
			_selectionTool.Color = Color.Chartreuse;
			// The tool is fully configured before the viewer starts using it, and ResizeText then
			// creates its first bitmap.
			_viewer.UseTool(_selectionTool);
			ResizeText();
		}

		/// <summary>
		/// Passes the selection tool's status text on to this panel's listeners.
		/// </summary>
		private void SelectionTool_StatusInfoChanged(string status)
		{
			if (StatusInfoChanged != null)
			{
				StatusInfoChanged(status);
			}
		}

		/// <summary>
		/// Rebuilds the preview bitmap to fit the current text and font, then repaints it. The new
		/// bitmap replaces the tool's image before the old one is disposed in finally, so the tool
		/// never holds a disposed image. The selection keeps its screen position and takes only the
		/// new size.
		/// </summary>
		private void ResizeText()
		{
			Bitmap bmp = null;
			
			System.Drawing.Image oldImage = null;

			try
			{
				if (_selectionTool == null)
				{
					return;
				}

				Size size = StringUtil.Measure(textBox.Text, _font, 9999);
				// Ensure a minimum selection when the text box is empty
				Size minSize = StringUtil.Measure("ABC", _font, 9999);
				if(size.Width < minSize.Width)
				{
					size.Width = minSize.Width;
				}
				if(size.Height < minSize.Height)
				{
					size.Height = minSize.Height;
				}
				
				// The selection bitmap is sized to the measured text, so the selection rectangle
				// and its constraint follow the text's size.
				bmp = new Bitmap(size.Width, size.Height);

				// Dispose the old image as well
				oldImage = _selectionTool.Image;
				_selectionTool.Image = bmp;
				_selectionTool.SelectionRectangleScreen = new RectangleF(
					_selectionTool.SelectionRectangleScreen.Location, size);
				// Setting the constraint to the same size as the bitmap keeps the selection at the
				// text's measured size.
				_selectionTool.Constraint = size;

				DrawText();
			}
			finally
			{
				if (oldImage != null)
				{
					oldImage.Dispose();
				}
			}
		}

		/// <summary>
		/// Each keystroke measures again and replaces the bitmap, so the selection grows and
		/// shrinks with the text.
		/// </summary>
		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			ResizeText();
		}

		/// <summary>
		/// A color change leaves the size alone, so only a repaint is needed.
		/// </summary>
		private void textColor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DrawText();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Nulling the tool after detaching it makes any later ResizeText or DrawText call
			// return without touching the released bitmap.
			if (disposing)
			{
				// The panel owns the bitmap it gave the tool, so it releases it and detaches the
				// tool from the viewer.
				System.Drawing.Image img = _selectionTool.Image;
				if (img != null)
				{
					img.Dispose();
				}
				_selectionTool.Visible = false;
				_selectionTool.Enabled = false;
				_viewer.StopUsingTool(_selectionTool);
				_selectionTool = null;
				if (_font != null)
				{
					_font.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddTextPanel));
			this.titleLabel = new System.Windows.Forms.Label();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox = new System.Windows.Forms.TextBox();
			this.textColor = new Normero.PhotoFinale.Controls.ColorSelectorComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.ok = new Normero.PhotoFinale.Controls.TransparentButton();
			this.cancel = new Normero.PhotoFinale.Controls.TransparentButton();
			this.transparentButton3 = new Normero.PhotoFinale.Controls.TransparentButton();
			this.fontButton = new Normero.PhotoFinale.Controls.TransparentButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textAlignment = new Normero.PhotoFinale.Controls.DataComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.transparency = new SharpLibrary.WinControls.HSkinnedSlider();
			this.imageListEx1 = new SharpLibrary.WinControls.ImageListEx();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.titleLabel.ForeColor = System.Drawing.Color.White;
			this.titleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.titleLabel.Location = new System.Drawing.Point(7, 22);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(80, 57);
			this.titleLabel.TabIndex = 99;
			this.titleLabel.Text = "Add Text";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
			this.descriptionLabel.ForeColor = System.Drawing.Color.White;
			this.descriptionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.descriptionLabel.Location = new System.Drawing.Point(7, 97);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(132, 48);
			this.descriptionLabel.TabIndex = 1;
			this.descriptionLabel.Text = "Type in text to add to the photo and click OK";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(7, 367);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(113, 19);
			this.label1.TabIndex = 7;
			this.label1.Text = "Transparency";
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(7, 168);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(138, 80);
			this.textBox.TabIndex = 0;
			this.textBox.Text = "";
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// textColor
			// 
			this.textColor.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.textColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.textColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.textColor.DropDownWidth = 143;
			this.textColor.ItemHeight = 15;
			this.textColor.Location = new System.Drawing.Point(7, 285);
			this.textColor.MaxDropDownItems = 12;
			this.textColor.Name = "textColor";
			this.textColor.SelectedColor = System.Drawing.Color.White;
			this.textColor.SelectedColorArgb = -1;
			this.textColor.Size = new System.Drawing.Size(140, 21);
			this.textColor.TabIndex = 5;
			this.textColor.SelectedIndexChanged += new System.EventHandler(this.textColor_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(7, 150);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(113, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Text";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(7, 267);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(113, 18);
			this.label3.TabIndex = 4;
			this.label3.Text = "Color";
			// 
			// ok
			// 
			this.ok.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.ok.ButtonImage = ((System.Drawing.Image)(resources.GetObject("ok.ButtonImage")));
			this.ok.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("ok.ButtonImageHover")));
			this.ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.ok.ForeColor = System.Drawing.Color.White;
			this.ok.Image = null;
			this.ok.Location = new System.Drawing.Point(8, 464);
			this.ok.Name = "ok";
			this.ok.PadLeft = 0;
			this.ok.PadMiddle = 0;
			this.ok.PadTop = 0;
			this.ok.RepeatOnHold = false;
			this.ok.RepeatOnHoldInitialDelay = 1000;
			this.ok.RepeatOnHoldInterval = 333;
			this.ok.Size = new System.Drawing.Size(97, 34);
			this.ok.TabIndex = 101;
			this.ok.Text = "OK";
			this.ok.Tooltip = "";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.cancel.ButtonImage = ((System.Drawing.Image)(resources.GetObject("cancel.ButtonImage")));
			this.cancel.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("cancel.ButtonImageHover")));
			this.cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.cancel.ForeColor = System.Drawing.Color.White;
			this.cancel.Image = null;
			this.cancel.Location = new System.Drawing.Point(8, 503);
			this.cancel.Name = "cancel";
			this.cancel.PadLeft = 0;
			this.cancel.PadMiddle = 0;
			this.cancel.PadTop = 0;
			this.cancel.RepeatOnHold = false;
			this.cancel.RepeatOnHoldInitialDelay = 1000;
			this.cancel.RepeatOnHoldInterval = 333;
			this.cancel.Size = new System.Drawing.Size(97, 34);
			this.cancel.TabIndex = 100;
			this.cancel.Text = "Cancel";
			this.cancel.Tooltip = "";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// transparentButton3
			// 
			this.transparentButton3.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.transparentButton3.ButtonImage = null;
			this.transparentButton3.ButtonImageHover = null;
			this.transparentButton3.Image = null;
			this.transparentButton3.Location = new System.Drawing.Point(0, 0);
			this.transparentButton3.Name = "transparentButton3";
			this.transparentButton3.PadLeft = 0;
			this.transparentButton3.PadMiddle = 0;
			this.transparentButton3.PadTop = 0;
			this.transparentButton3.RepeatOnHold = false;
			this.transparentButton3.RepeatOnHoldInitialDelay = 1000;
			this.transparentButton3.RepeatOnHoldInterval = 333;
			this.transparentButton3.TabIndex = 102;
			this.transparentButton3.Tooltip = "";
			// 
			// fontButton
			// 
			this.fontButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.fontButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("fontButton.ButtonImage")));
			this.fontButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("fontButton.ButtonImageHover")));
			this.fontButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.fontButton.ForeColor = System.Drawing.Color.White;
			this.fontButton.Image = null;
			this.fontButton.Location = new System.Drawing.Point(7, 313);
			this.fontButton.Name = "fontButton";
			this.fontButton.PadLeft = 0;
			this.fontButton.PadMiddle = 0;
			this.fontButton.PadTop = 0;
			this.fontButton.RepeatOnHold = false;
			this.fontButton.RepeatOnHoldInitialDelay = 1000;
			this.fontButton.RepeatOnHoldInterval = 333;
			this.fontButton.Size = new System.Drawing.Size(97, 34);
			this.fontButton.TabIndex = 101;
			this.fontButton.Text = "Font...";
			this.fontButton.Tooltip = "";
			this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox1.Location = new System.Drawing.Point(72, 14);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 103;
			this.pictureBox1.TabStop = false;
			// 
			// textAlignment
			// 
			this.textAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.textAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.textAlignment.DropDownWidth = 143;
			this.textAlignment.ItemHeight = 13;
			this.textAlignment.Location = new System.Drawing.Point(7, 438);
			this.textAlignment.MaxDropDownItems = 3;
			this.textAlignment.Name = "textAlignment";
			this.textAlignment.Size = new System.Drawing.Size(140, 21);
			this.textAlignment.TabIndex = 5;
			this.textAlignment.Visible = false;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(7, 419);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(113, 18);
			this.label4.TabIndex = 4;
			this.label4.Text = "Alignment";
			this.label4.Visible = false;
			// 
			// transparency
			// 
			this.transparency.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.transparency.Location = new System.Drawing.Point(7, 382);
			this.transparency.Maximum = 50;
			this.transparency.Minimum = 1;
			this.transparency.Name = "transparency";
			this.transparency.Size = new System.Drawing.Size(112, 20);
			this.transparency.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("transparency.SliderBackground")));
			this.transparency.TabIndex = 104;
			this.transparency.TrackerImageList = this.imageListEx1;
			this.transparency.Value = 50;
			this.transparency.ValueChange += new System.EventHandler(this.transparency_ValueChange);
			// 
			// imageListEx1
			// 
			this.imageListEx1.Images.AddRange(new System.Drawing.Image[] {
																			 ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images"))),
																			 ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images1"))),
																			 ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images2"))),
																			 ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images3")))});
			this.imageListEx1.ImageSize = new System.Drawing.Size(13, 15);
			// 
			// AddTextPanel
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(139)), ((System.Byte)(191)));
			this.Controls.Add(this.transparency);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.textColor);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.transparentButton3);
			this.Controls.Add(this.fontButton);
			this.Controls.Add(this.textAlignment);
			this.Controls.Add(this.label4);
			this.Name = "AddTextPanel";
			this.Size = new System.Drawing.Size(152, 599);
			this.ResumeLayout(false);

		}
		#endregion

		#region Button Event Handlers
	
		/// <summary>
		/// The dialog opens on the current font; if it is cancelled, _font and the preview stay as
		/// they were.
		/// </summary>
		private void fontButton_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FontDialog fontDialog =
				new System.Windows.Forms.FontDialog();
			fontDialog.Font = _font;
			DialogResult result = fontDialog.ShowDialog();
			if (result == DialogResult.OK) 
			{
				_font = fontDialog.Font;
				// The text is measured again and the selection resized to fit the new font.
				ResizeText();
			}
		}

		/// <summary>
		/// Saves the settings, then applies the text to the photo if the selection covers any image
		/// area and the command is available. Both paths that get past the size check raise Close.
		/// </summary>
		private void ok_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Image newImage = null;

			try
			{
				Config.SetValue("Photo Text Font", _font.Name);
				// The point size is truncated when saved, so a 10.5 pt font is restored as 10 pt.
				Config.SetValue("Photo Text Size", (int) _font.Size);
				Config.SetValue("Photo Text Style", (int) _font.Style);
				Config.SetValue("Photo Text Color", textColor.SelectedColorArgb);
				Config.SetValue("Photo Text", textBox.Text);

				// The selection in image pixels, which is also where the command places the text.
				Rectangle rect = _selectionTool.SelectionRectangleImage;
				// The settings above are saved before this check, so they persist even when an
				// empty area is rejected.
				if (rect.Width <= 0 || rect.Height <= 0)
				{
					MessageBox.Show("   The area width and height cannot be zero.   ", Application.ProductName, MessageBoxButtons.OK);
					return;
				}

				// On the empty-area return above, the tool is still in use, so the user can move
				// the selection and try again.
				_viewer.StopUsingTool(_selectionTool);

				AddTextCommand command = new AddTextCommand();

				if (App.Command.Available(command))
				{
					// This runs only when the command is available; Close is raised either way.
					newImage = CreateTextImage();

					command.Image = _viewer.PFImage;
					command.GraphicImage = newImage;
					command.GraphicPosition = rect;
					// The opacity last set by the transparency slider, between 0.02 and 1.0.
					command.AlphaBlend = _selectionTool.ImageTransparency;

					command.Do();

					// The viewer shows the command's output in place of the photo it was given.
					_viewer.LoadImage(_viewer.PhotoInfo, command.OutputImage);
				}

				if (Close != null)
				{
					Close();
				}

			}
			finally
			{
				// The rendered text is only an input to the command, so it is released once the
				// command has run and the viewer has reloaded.
				if (newImage != null)
				{
					newImage.Dispose();
				}
			}			
		}
		
		/// <summary>
		///  Render the string onto its image object
		/// </summary>
		/// <returns>Image</returns>
		private System.Drawing.Image CreateTextImage()
		{
			// Returns a new bitmap that the caller must dispose. The brush, the scaled font and
			// the Graphics are released in finally on both success and failure, but the bitmap is
			// not, because it is the result. Text is drawn from the top-left corner with the
			// alignment chosen in the hidden combo box.
			Bitmap bitmap = null;
			Graphics g = null;
			SolidBrush brush = null;
			Font font = null;

			try
			{
				Rectangle rect = _selectionTool.SelectionRectangleImage;
				// The bitmap takes the selection's size in image pixels, not screen pixels.
				bitmap = new Bitmap(rect.Width, _selectionTool.SelectionRectangleImage.Height);
				brush = new SolidBrush(textColor.SelectedColor);
				g = Graphics.FromImage(bitmap);
				// Text is drawn at image resolution, so the font is scaled by the inverse of the
				// zoom to keep its size on the photo matching what the user saw on screen; for
				// example, 24 pt at zoom 2 is drawn at 12 pt.
				float fontSize = _font.Size * ((float) 1 / (float) _viewer.Zoom);
				font = new Font(_font.Name, fontSize, _font.Style);

				StringFormat format = new StringFormat();
				// With no item selected, the StringFormat keeps its default alignment.
				if (textAlignment.SelectedIndex != -1)
				{
					// Each item holds the StringAlignment added in the constructor, so its user
					// data can be cast back directly.
					format.Alignment = (StringAlignment) textAlignment.GetUserData(textAlignment.SelectedIndex);
				}

				g.DrawString(textBox.Text, font, brush, 0, 0, format);
				return bitmap;
			}
			finally
			{
				if (brush != null)
				{
					brush.Dispose();
				}
				if (font != null)
				{
					font.Dispose();
				}
				if (g != null)
				{
					g.Dispose();
				}
			}
		}

		/// <summary>
		/// Paints the preview into the tool's screen-sized bitmap by rendering the text at image
		/// size and stretching it to fit. Because of this, the preview shows the same layout and
		/// line breaks as the final stamped text.
		/// </summary>
		private void DrawText()
		{
			Graphics g = null;
			System.Drawing.Image textImage = null;

			try
			{
				// Returns without drawing after Dispose, or if no preview bitmap has been created
				// yet.
				if (_selectionTool == null || _selectionTool.Image == null)
				{
					return;
				}
				g = Graphics.FromImage(_selectionTool.Image);
				// Clearing first stops earlier text from showing through when the text, color or
				// font changes.
				g.Clear(Color.Transparent);

				textImage = CreateTextImage();
				Rectangle cell = new Rectangle(0, 0,
					_selectionTool.Image.Width, _selectionTool.Image.Height);
				Rectangle clip = new Rectangle(0, 0,
					textImage.Width, textImage.Height);

				// The text image is stretched from its own pixel size into the selection bitmap.
				g.DrawImage(textImage, cell, clip, GraphicsUnit.Pixel);
			}
			finally
			{
				if (textImage != null)
				{
					textImage.Dispose();
				}
				if (g != null)
				{
					g.Dispose();
				}
			}
		}

		/// <summary>
		/// Leaves the photo and the saved settings unchanged. The tool stays attached until Dispose
		/// runs.
		/// </summary>
		private void cancel_Click(object sender, System.EventArgs e)
		{			
			if (Close != null)
			{
				Close();
			}
		}

		private void transparency_ValueChange(object sender, System.EventArgs e)
		{
			// The slider runs from 1 to 50, so the opacity stays between 0.02 and 1.0 and never
			// reaches zero; for example, a value of 25 gives 25 / 50 = 0.5.
			_selectionTool.ImageTransparency = (float)transparency.Value / (float)transparency.Maximum;
		}		
		#endregion
	}
}
