/*
 * A Windows Forms dialog that shows a picture's thumbnail, summary labels and a two-column
 * property list. The PhotoInfo constructor fills the list with top-level categories, bold
 * sub-headings and indented property rows, in the order the calls are made. The Image constructor
 * fills only the thumbnail and labels and adds no rows. AddListCategory, AddSubCategory and
 * AddProperty each skip a row whose first-column text already exists, as DuplicatesExist decides.
 * fontBold is created by a constructor after InitializeComponent and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	public class PhotoPropertiesForm : Form
	{
		private Button OK;
		private ListView propertyListView;
		private Label label1;
		private PictureBox pictureBox1;
		private Label fileName;
		private Label label2;
		private StatusBar statusBar1;
		private StatusBarPanel statusBarPanel1;
		private Label dimensions;
		private Label megapixels;
		private Label sizeOnDisk;

		/// <summary>
		/// Bold 8-point sans font for sub-heading rows; it stays null when a constructor returns
		/// early on null input.
		/// </summary>
		Font fontBold;

		public PhotoPropertiesForm(PhotoInfo photoInfo)
		{
			InitializeComponent();
			// A null photo leaves the designer defaults in place: placeholder label texts, no list
			// columns and no fontBold.
			if (photoInfo == null) return;
			fontBold = new Font(FontFamily.GenericSansSerif,8,FontStyle.Bold,GraphicsUnit.Point);

			this.pictureBox1.Image = Thumbnail.Create(photoInfo, pictureBox1.Size);
			this.fileName.Text = "Picture: " + photoInfo.FileName;
			this.dimensions.Text = "Dimensions: " + photoInfo.Width + " x " + photoInfo.Height;
			this.sizeOnDisk.Text = "File size: " + photoInfo.FileSizeString;
			this.megapixels.Text = "Picture area: " + photoInfo.MegaPixelsString + " Megapixels";
			this.statusBar1.Panels[0].Text = photoInfo.FullPathDisplayString;

			// The header row is hidden (HeaderStyle None), so these widths only set where the
			// value column starts and how far it extends.
			propertyListView.Columns.Add("Property",160,HorizontalAlignment.Left);
			propertyListView.Columns.Add("Value", 600,HorizontalAlignment.Left);
			propertyListView.View = View.Details;

			// Any exception from Categories or PhotoArchive.GetPhotos is swallowed, so the general
			// and file sections still fill; category rows added before the failure stay.
			try 
			{
				if (photoInfo.Categories.Count > 0)
				{
					AddListCategory("Categories");
					int i = 0;
					foreach(CategoryInfo c in photoInfo.Categories)
					{
						// The value column shows how many photos PhotoArchive.GetPhotos returns
						// for this category.
						AddProperty(c.Name, PhotoArchive.GetPhotos(c).Count.ToString());
						i++;
					}
				}
			}
			catch {} 

			AddListCategory("General Information");


			AddSubCategory("Date Picture was Taken");
			// Without a date string the sub-heading is still added but has no rows under it.
			if (photoInfo.DateTakenString != "")
			{
				DateTime dateTaken = photoInfo.DateTaken;
				AddProperty("Date", dateTaken.ToLongDateString());
				AddProperty("Time", dateTaken.ToLongTimeString());
			}

			AddSubCategory("Camera");
			AddProperty("Make", photoInfo.Make);
			AddProperty("Model", photoInfo.Model);
			AddProperty("Firmware", photoInfo.Software);

			AddSubCategory("Photo");
			AddProperty("Artist", photoInfo.Artist);
			AddProperty("Copyright", photoInfo.Copyright);
			AddProperty("User Comment", photoInfo.UserComments);

			// Numeric values pass through ToString, so a zero shows as "0"; AddProperty drops only
			// null or empty strings.
			AddProperty("Exposure Time", photoInfo.ExposureTimeString);
			AddProperty("Exposure Bias Value", photoInfo.ExposureBiasValue.ToString());
			AddProperty("Exposure Index", photoInfo.ExposureIndex.ToString());
			AddProperty("Exposure Program", photoInfo.ExposureProgramString);
			AddProperty("Exposure Mode", photoInfo.ExposureModeString);
			AddProperty("Shutter Speed", photoInfo.ShutterSpeedString);
			AddProperty("ISO", photoInfo.ISOSpeed.ToString());
			AddProperty("F Number", photoInfo.FNumberString);
			AddProperty("Flash Fired", photoInfo.FlashFiredString);
			AddProperty("Flash Energy", photoInfo.FlashEnergy.ToString());
			AddProperty("Focal Length", photoInfo.FocalLengthString);
			AddProperty("X Resolution", photoInfo.XResolution.ToString());
			AddProperty("Y Resolution", photoInfo.YResolution.ToString());
			AddProperty("Resolution Unit", photoInfo.ResolutionUnitString);
			AddProperty("Focal Plane X Resolution", photoInfo.FocalPlaneXResolution.ToString());
			AddProperty("Focal Plane Y Resolution", photoInfo.FocalPlaneYResolution.ToString());
			AddProperty("Focal Plane Resolution Unit", photoInfo.FocalPlaneResolutionUnitString);
			AddProperty("Focal Length 35mm Film", photoInfo.FocalLength35mmFilmString);
			AddProperty("Color Space", photoInfo.ColorSpaceString);
			AddProperty("YCbCr Positioning", photoInfo.YCbCrPositioningString);
			AddProperty("Component Configuration", photoInfo.ComponentConfiguration);
			AddProperty("Orientation", photoInfo.OrientationString);
			AddProperty("Metering Mode", photoInfo.MeteringModeString);
			AddProperty("Max Aperture Value", photoInfo.MaxApertureValue.ToString());
			AddProperty("Compressed Bits per Pixel", photoInfo.CompressedBitsPerPixel.ToString());
			AddProperty("Digital Zoom Ratio", photoInfo.DigitalZoomRatioString);
			AddProperty("Light Source", photoInfo.LightSourceString);
			AddProperty("File Source", photoInfo.FileSourceString);
			AddProperty("Contrast", photoInfo.ContrastString);
			AddProperty("Saturation", photoInfo.SaturationString);
			AddProperty("Sharpness", photoInfo.SharpnessString);
			AddProperty("White Balance", photoInfo.WhiteBalanceString);
			AddProperty("Gain Control", photoInfo.GainControlString);
			AddProperty("Gamma", photoInfo.Gamma.ToString());

			AddProperty("Sensing Method", photoInfo.SensingMethodString);
			AddProperty("Scene Type", photoInfo.SceneTypeString);
			AddProperty("Scene Capture Type", photoInfo.SceneCaptureTypeString);
			AddProperty("Subject Distance Range", photoInfo.SubjectDistanceRangeString);
			AddProperty("Custom Rendered", photoInfo.CustomRenderedString);
			AddProperty("Exif Version", photoInfo.ExifVersion);
				
			AddSubCategory("File Format");
			AddProperty("Format", Utility.FileFormat.FromType(photoInfo.Format).Description);
			// These values are empty, so AddProperty adds no rows for them.
			AddProperty("Color Component Storage", "");
			AddProperty("JFIF Version", "");

			AddListCategory("File Information");
			AddProperty("Name", photoInfo.FileName);
			// The same path text also appears in the status bar.
			AddProperty("Full Path", photoInfo.FullPathDisplayString);
		}

		public PhotoPropertiesForm(Image image)
		{
			InitializeComponent();
			if (image == null) return;
			fontBold = new Font(FontFamily.GenericSansSerif,8,FontStyle.Bold,GraphicsUnit.Point);

			this.statusBar1.Panels[0].Text = "";
			// The thumbnail is a copy of the image at the size ImageUtil.FitRectangleInside
			// computes from the box size and image size.
			this.pictureBox1.Image = ImageUtil.Copy(image, ImageUtil.FitRectangleInside(pictureBox1.Size, image.Size));
			// The caption uses the default file name, with its folder and extension stripped.
			this.fileName.Text = "Picture: " + System.IO.Path.GetFileNameWithoutExtension(DefaultFile.GetDefaultFileName());
			this.dimensions.Text = "Dimensions: " + image.Width + " x " + image.Height;
			this.sizeOnDisk.Text = "File size: Photo not saved";
			this.megapixels.Text = "Picture area: " +
				ImageUtil.MegaPixelsString(image.Width, image.Height)
				+ " Megapixels";

			propertyListView.Columns.Add("Property",160,HorizontalAlignment.Left);
			propertyListView.Columns.Add("Value", 600,HorizontalAlignment.Left);
			// Columns are set up, but no rows are added, so the list stays empty for an unsaved
			// image.
			propertyListView.View = View.Details;
		}

		private void AddProperty(string propName, string propValue)
		{
			// A blank value hides the whole row. For example, a camera with no Artist tag gets no
			// Artist line.
			if (propValue == null || propValue == "") return;
			if (DuplicatesExist(propName)) return;
			// The two leading spaces indent property names under their headings.
			string[] strings = {"  " + propName,propValue};
			ListViewItem lvi = new ListViewItem(strings);
			propertyListView.Items.Add(lvi);
		}

		private void AddSubCategory(string subCat)
		{
			string[] strings = {subCat};
			ListViewItem lvi = new ListViewItem(strings);
			// fontBold is set by this point, because rows are only added after the constructor's
			// null check has passed.
			lvi.Font = fontBold;
			if( ! DuplicatesExist(subCat)) 
			{
				propertyListView.Items.Add(lvi);
			}
		}

		private void AddListCategory(string cat)
		{
			string[] strings = {cat};
			ListViewItem lvi = new ListViewItem(strings);
			// The goldenrod background marks top-level sections, which sets them apart from bold
			// sub-headings.
			lvi.BackColor = Color.Goldenrod;
			if (!DuplicatesExist(cat)) 
			{
				propertyListView.Items.Add(lvi);
			}
		}

		/// <summary>
		/// This is a linear scan over every row, comparing the given text with the first-column
		/// text. Each add therefore costs time in proportion to the rows already present.
		/// </summary>
		private bool DuplicatesExist(string item)
		{
			foreach (ListViewItem lvi in propertyListView.Items)
			{
				if (item == lvi.SubItems[0].Text) return true;
			}					
			return false;
		}

		protected override void Dispose( bool disposing ) 
		{
			if( disposing )
			{
				// The null check covers the early-return path, where the font was never created.
				if (fontBold != null)
				{
					fontBold.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new 
				System.Resources.ResourceManager(typeof (PhotoPropertiesForm));
			this.propertyListView = new System.Windows.Forms.ListView();
			this.OK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.fileName = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.dimensions = new System.Windows.Forms.Label();
			this.megapixels = new System.Windows.Forms.Label();
			this.sizeOnDisk = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// propertyListView
			// 
			this.propertyListView.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.propertyListView.FullRowSelect = true;
			this.propertyListView.GridLines = true;
			this.propertyListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.propertyListView.Location = new System.Drawing.Point(9, 25);
			this.propertyListView.MultiSelect = false;
			this.propertyListView.Name = "propertyListView";
			this.propertyListView.Size = new System.Drawing.Size(511, 466);
			this.propertyListView.TabIndex = 0;
			this.propertyListView.View = System.Windows.Forms.View.Details;
			this.propertyListView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.propertyListView_BeforeLabelEdit);
			// 
			// OK
			// 
			this.OK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.OK.BackColor = System.Drawing.SystemColors.Control;
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Location = new System.Drawing.Point(665, 465);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(86, 26);
			this.OK.TabIndex = 1;
			this.OK.Text = "Close";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(11, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 17);
			this.label1.TabIndex = 2;
			this.label1.Text = "Properties:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(533, 25);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(220, 184);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// fileName
			// 
			this.fileName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.fileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fileName.Location = new System.Drawing.Point(533, 217);
			this.fileName.Name = "fileName";
			this.fileName.Size = new System.Drawing.Size(214, 60);
			this.fileName.TabIndex = 4;
			this.fileName.Text = "Picture:";
			// 
			// label2
			// 
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label2.Location = new System.Drawing.Point(532, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(226, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "Image:";
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 497);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						   this.statusBarPanel1});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(762, 19);
			this.statusBar1.TabIndex = 5;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Text = "statusBarPanel1";
			this.statusBarPanel1.Width = 746;
			// 
			// dimensions
			// 
			this.dimensions.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.dimensions.Location = new System.Drawing.Point(533, 280);
			this.dimensions.Name = "dimensions";
			this.dimensions.Size = new System.Drawing.Size(214, 18);
			this.dimensions.TabIndex = 4;
			this.dimensions.Text = "Dimensions:";
			// 
			// megapixels
			// 
			this.megapixels.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.megapixels.Location = new System.Drawing.Point(532, 301);
			this.megapixels.Name = "megapixels";
			this.megapixels.Size = new System.Drawing.Size(214, 18);
			this.megapixels.TabIndex = 4;
			this.megapixels.Text = "Megapixels:";
			// 
			// sizeOnDisk
			// 
			this.sizeOnDisk.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.sizeOnDisk.Location = new System.Drawing.Point(532, 322);
			this.sizeOnDisk.Name = "sizeOnDisk";
			this.sizeOnDisk.Size = new System.Drawing.Size(214, 18);
			this.sizeOnDisk.TabIndex = 4;
			this.sizeOnDisk.Text = "File size:";
			// 
			// PhotoPropertiesForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.OK;
			this.ClientSize = new System.Drawing.Size(762, 516);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.statusBar1,
																		  this.OK,
																		  this.label1,
																		  this.label2,
																		  this.fileName,
																		  this.pictureBox1,
																		  this.propertyListView,
																		  this.dimensions,
																		  this.megapixels,
																		  this.sizeOnDisk});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PhotoPropertiesForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Photo Properties";
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void OK_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult is OK, and it is also the form's Accept and Cancel button,
			// so Enter or Esc also ends the dialog.
			this.Close();
		}

		private void propertyListView_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			e.CancelEdit = false;
		}
	}
}
