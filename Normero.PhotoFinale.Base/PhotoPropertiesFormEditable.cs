/*
 * Shows a dialog with a photo's details and lets the user change its caption, description and date
 * taken. One constructor takes a PhotoInfo: it fills the edit boxes, a thumbnail, summary labels
 * and a two-column ListView of headed property rows, built through AddListCategory, AddSubCategory
 * and AddProperty. The other constructor takes a bare Image and shows only its size, with editing
 * switched off. Every edit calls ValidateUI, which enables OK only while a value differs from the
 * stored photo. ok_Click then writes the three values back into that PhotoInfo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// Shows the properties of a photo and lets the caption, description and date taken be edited.
	/// </summary>
	public class PhotoPropertiesFormEditable : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		private System.Windows.Forms.ListView propertyListView;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label fileName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.Label dimensions;
		private System.Windows.Forms.Label megapixels;
		private System.Windows.Forms.Label sizeOnDisk;
		private System.Windows.Forms.TextBox caption;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox description;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button ok;
		/// <summary>
		/// Bold font for sub-heading rows. It is created only by a constructor that gets past its
		/// null check, so it may stay null; Dispose checks for that.
		/// </summary>
		private System.Drawing.Font fontBold;
	
		//
		#region Attributes and operations

		private System.Windows.Forms.DateTimePicker dateTakenControl;

		#endregion

		//
		#region Private attributes

		private PhotoInfo _photoInfo;

		#endregion


		#endregion
	

		/// <summary>
		/// Fills the dialog from a photo. Any row whose value is null or empty is left out of the
		/// list by AddProperty, so a photo with little metadata gives a short list.
		/// </summary>
		public PhotoPropertiesFormEditable( PhotoInfo photoInfo )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		
			// With no photo the form keeps its designer defaults. _photoInfo and fontBold stay
			// null and OK stays disabled.
			if( photoInfo == null )
				return;

			// This must be assigned before the text boxes and picker are filled below. Setting
			// them raises TextChanged or ValueChanged, which calls ValidateUI. If _photoInfo were
			// still null there, ValidateUI would take its other branch and disable the edit
			// controls.
			_photoInfo = photoInfo;

			fontBold = new Font ( FontFamily.GenericSansSerif,
				8, FontStyle.Bold, GraphicsUnit.Point );

			pictureBox1.Image = Thumbnail.Create( photoInfo, pictureBox1.Size );

			caption.Text = photoInfo.Title;
			description.Text = photoInfo.Description;

			fileName.Text = "Picture: " + photoInfo.FileName;

			try
			{
				// The picker throws if the value lies outside the MinDate–MaxDate range set in
				// InitializeComponent. In that case it falls back to the current time and logs the
				// exception.
				dateTakenControl.Value = photoInfo.DateTaken;
			}
			catch( Exception ex )
			{
				dateTakenControl.Value = DateTime.Now;
				Log.Exception( ex );
			}


			dimensions.Text = "Dimensions: " + photoInfo.Width + " x " + photoInfo.Height;
			sizeOnDisk.Text = "File size: " + photoInfo.FileSizeString;
			megapixels.Text = "Picture area: " + photoInfo.MegaPixelsString + " Megapixels";

			// Panel 0 is statusBarPanel1, the only panel added in InitializeComponent.
			statusBar1.Panels[0].Text = photoInfo.FullPathDisplayString;
			
			// Headers are hidden (HeaderStyle None), so these names never show. The widths 160 and
			// 600 set the split between the property name and its value.
			propertyListView.Columns.Add("Property", 160, HorizontalAlignment.Left);
			propertyListView.Columns.Add("Value", 600, HorizontalAlignment.Left);
			
			propertyListView.View = View.Details;

			// Any exception while counting category members is swallowed. Part of the category
			// section may be listed, but the rest of the list is still built.
			try
			{
				if( photoInfo.Categories.Count > 0 )
				{
					AddListCategory( "Categories" );
					
					foreach( CategoryInfo cat in photoInfo.Categories )
					{
						// Shows how many photos the archive holds in this category, with a naive
						// plural. For example, 1 gives "1 item", 3 gives "3 items" and 0 gives "0
						// item".
						int photoCount = PhotoArchive.GetPhotos(cat).Count;
						string count = photoCount.ToString();
						count += " item";
						if( photoCount > 1 )
							count += "s";

						AddProperty( cat.Name, count );
					}
				}
			}
			catch
			{
			}

			AddListCategory("General Information");

			AddSubCategory("Date Taken");

			// Shared counter for all the IPTC list loops below; each loop resets it to 0.
			int index=0;

			// The whole date block is skipped when the photo has no date-taken text. The "Date
			// Taken" sub-heading is still added above it.
			if(photoInfo.DateTakenString != "" )
			{
				DateTime time = photoInfo.DateTaken;
				AddProperty("Date", time.ToLongDateString());
				AddProperty("Time", time.ToLongTimeString());

				// Original and digitized times are listed only when they differ from the date
				// taken, so matching timestamps are not repeated.
				if( time != photoInfo.DateTakenOriginal )
				{
					AddProperty("Original Date", photoInfo.DateTakenOriginal.ToLongDateString());
					AddProperty("Original Time", photoInfo.DateTakenOriginal.ToLongTimeString());
				}

				if( time != photoInfo.DateTakenDigitized )
				{
					AddProperty("Digitized Date", photoInfo.DateTakenDigitized.ToLongDateString());
					AddProperty("Digitized Time", photoInfo.DateTakenDigitized.ToLongTimeString());
				}
			}

			AddSubCategory("Camera");
			AddProperty("Make", photoInfo.Make);
			AddProperty("Model", photoInfo.Model);
			AddProperty("Firmware", photoInfo.Software);
			
			AddSubCategory("Photo");
			AddProperty("Artist", photoInfo.Artist);
			AddProperty("Copyright", photoInfo.Copyright);
			AddProperty("User Comment", photoInfo.UserComments);
			AddProperty("Exposure Bias Value", photoInfo.ExposureBiasValueString);
			AddProperty("Exposure Index", photoInfo.ExposureIndexString);
			AddProperty("Exposure Program", photoInfo.ExposureProgramString);
			AddProperty("Exposure Mode", photoInfo.ExposureModeString);
			AddProperty("Exposure Time", photoInfo.ExposureTimeString);
			AddProperty("Shutter Speed", photoInfo.ShutterSpeedString);
			AddProperty("ISO Speed", photoInfo.ISOSpeedString);
			AddProperty("F Number", photoInfo.FNumberString);
			AddProperty("Flash Fired", photoInfo.FlashFiredString);
			AddProperty("Flash Energy", photoInfo.FlashEnergyString);
			AddProperty("Focal Length", photoInfo.FocalLengthString);
			AddProperty("X Resolution", photoInfo.XResolutionString);
			AddProperty("Y Resolution", photoInfo.YResolutionString);
			AddProperty("Resolution Unit", photoInfo.ResolutionUnitString);
			AddProperty("Focal Plane X Resolution", photoInfo.FocalPlaneXResolutionString);
			AddProperty("Focal Plane Y Resolution", photoInfo.FocalPlaneYResolutionString);
			AddProperty("Focal Plane Resolution Unit", photoInfo.FocalPlaneResolutionUnitString);
			AddProperty("Focal Length 35mm Film", photoInfo.FocalLength35mmFilmString);
			AddProperty("Color Space", photoInfo.ColorSpaceString);	
			AddProperty("YCbCr Positioning", photoInfo.YCbCrPositioningString);
			AddProperty("Component Configuration", photoInfo.ComponentConfiguration);
			AddProperty("Orientation", photoInfo.OrientationString);
			AddProperty("Metering Mode", photoInfo.MeteringModeString);
			AddProperty("Max Aperture Value", photoInfo.MaxApertureValueString);
			AddProperty("Compressed Bits per Pixel", photoInfo.CompressedBitsPerPixelString);
			AddProperty("Digital Zoom Ratio", photoInfo.DigitalZoomRatioString);
			AddProperty("Light Source", photoInfo.LightSourceString);
			AddProperty("File Source", photoInfo.FileSourceString);
			AddProperty("Contrast", photoInfo.ContrastString);
			AddProperty("Saturation", photoInfo.SaturationString);
			AddProperty("Sharpness", photoInfo.SharpnessString);
			AddProperty("White Balance", photoInfo.WhiteBalanceString);
			AddProperty("Gain Control", photoInfo.GainControlString);
			AddProperty("Gamma", photoInfo.GammaString);
			AddProperty("Sensing Method", photoInfo.SensingMethodString);
			AddProperty("Scene Type", photoInfo.SceneTypeString);
			AddProperty("Scene Capture Type", photoInfo.SceneCaptureTypeString);
			AddProperty("Subject Distance Range", photoInfo.SubjectDistanceRangeString);
			AddProperty("Custom Rendered", photoInfo.CustomRenderedString);
			AddProperty("Exif Version", photoInfo.ExifVersion);

			// The IPTC section appears only when the photo carries an Iptc object. Its scalar
			// fields go through AddProperty, which drops empty ones.
			if( photoInfo.Iptc != null )
			{
				AddListCategory("IPTC");
				AddProperty("Action Advised", photoInfo.Iptc.ActionAdvised);
				AddProperty("Caption Abstract", photoInfo.Iptc.Caption_Abstract);
				AddProperty("Category", photoInfo.Iptc.Category);
				AddProperty("City", photoInfo.Iptc.City);
				AddProperty("Copyright Notice", photoInfo.Iptc.CopyrightNotice);
				AddProperty("Country Primary Code", photoInfo.Iptc.Country_Primary_LocationCode);
				AddProperty("Country Primary Name", photoInfo.Iptc.Country_Primary_LocationName);
				AddProperty("Credit", photoInfo.Iptc.Credit);
				AddProperty("Date Created", photoInfo.Iptc.DateCreated);
				AddProperty("Digital Creation Date", photoInfo.Iptc.DigitalCreationDate);
				AddProperty("Digital Creation Time", photoInfo.Iptc.DigitalCreationTime);
				AddProperty("Editorial Update", photoInfo.Iptc.EditorialUpdate);
				AddProperty("Edit Status", photoInfo.Iptc.EditStatus);
				AddProperty("Expiration Date", photoInfo.Iptc.ExpirationDate);
				AddProperty("Expiration Time", photoInfo.Iptc.ExpirationTime);
				AddProperty("Fixture Identifier", photoInfo.Iptc.FixtureIdentifier);
				AddProperty("Headline", photoInfo.Iptc.Headline);
				AddProperty("History", photoInfo.Iptc.History);
				AddProperty("Image Orientation", photoInfo.Iptc.ImageOrientation);
				AddProperty("Image Type", photoInfo.Iptc.ImageType);
				AddProperty("Language Identifier", photoInfo.Iptc.LanguageIdentifier);
				AddProperty("Object Cycle", photoInfo.Iptc.ObjectCycle);
				AddProperty("Object Name", photoInfo.Iptc.ObjectName);
				AddProperty("Object Type", photoInfo.Iptc.ObjectType);
				AddProperty("Original TransmissionReference", photoInfo.Iptc.OriginalTransmissionReference);
				AddProperty("Originating Program", photoInfo.Iptc.OriginatingProgram);
				AddProperty("Program Version", photoInfo.Iptc.ProgramVersion);
				AddProperty("Province_State", photoInfo.Iptc.Province_State);
				AddProperty("Release Date", photoInfo.Iptc.ReleaseDate);
				AddProperty("Release Time", photoInfo.Iptc.ReleaseTime);
				AddProperty("Source", photoInfo.Iptc.Source);
				AddProperty("Special Instructions", photoInfo.Iptc.SpecialInstructions);
				AddProperty("SubLocation", photoInfo.Iptc.SubLocation);
				AddProperty("Time Created", photoInfo.Iptc.TimeCreated);
				AddProperty("Urgency", photoInfo.Iptc.Urgency);
				AddProperty("Writer Editor", photoInfo.Iptc.Writer_Editor);

				// Each multi-valued IPTC list gets one row per entry, numbered from 1. For
				// example, a keyword list of two gives "Keyword 1" and "Keyword 2". A null list
				// adds nothing.
				if( photoInfo.Iptc.ByLineList != null )
				{
					for(index=0; index<photoInfo.Iptc.ByLineList.Count; index++)
					{
						AddProperty("Byline " + (index+1).ToString(), photoInfo.Iptc.ByLineList[index]);
					}
				}

				if( photoInfo.Iptc.ByLineTitleList != null )
				{
					for(index=0; index<photoInfo.Iptc.ByLineTitleList.Count; index++)
					{
						AddProperty("Byline Title " + (index+1).ToString(), photoInfo.Iptc.ByLineTitleList[index]);
					}
				}

				if( photoInfo.Iptc.ContactList != null )
				{
					for(index=0; index<photoInfo.Iptc.ContactList.Count; index++)
					{
						AddProperty("Contact " + (index+1).ToString(), photoInfo.Iptc.ContactList[index]);
					}
				}

				if( photoInfo.Iptc.KeywordList != null )
				{
					for(index=0; index<photoInfo.Iptc.KeywordList.Count; index++)
					{
						AddProperty("Keyword " + (index+1).ToString(), photoInfo.Iptc.KeywordList[index]);
					}
				}

				if( photoInfo.Iptc.LocationCodeList != null )
				{
					for(index=0; index<photoInfo.Iptc.LocationCodeList.Count; index++)
					{
						AddProperty("Location Code " + (index+1).ToString(), photoInfo.Iptc.LocationCodeList[index]);
					}
				}

				if( photoInfo.Iptc.LocationNameList != null )
				{
					for(index=0; index<photoInfo.Iptc.LocationNameList.Count; index++)
					{
						AddProperty("Location Name " + (index+1).ToString(), photoInfo.Iptc.LocationNameList[index]);
					}
				}

				if( photoInfo.Iptc.ObjectAttributeList != null )
				{
					for(index=0; index<photoInfo.Iptc.ObjectAttributeList.Count; index++)
					{
						AddProperty("Object Attribute " + (index+1).ToString(), photoInfo.Iptc.ObjectAttributeList[index]);
					}
				}

				if( photoInfo.Iptc.ReferenceDateList != null )
				{
					for(index=0; index<photoInfo.Iptc.ReferenceDateList.Count; index++)
					{
						AddProperty("Reference Date " + (index+1).ToString(), photoInfo.Iptc.ReferenceDateList[index]);
					}
				}

				if( photoInfo.Iptc.ReferenceNumberList != null )
				{
					for(index=0; index<photoInfo.Iptc.ReferenceNumberList.Count; index++)
					{
						AddProperty("Reference Number " + (index+1).ToString(), photoInfo.Iptc.ReferenceNumberList[index]);
					}
				}

				if( photoInfo.Iptc.ReferenceServiceList != null )
				{
					for(index=0; index<photoInfo.Iptc.ReferenceServiceList.Count; index++)
					{
						AddProperty("Reference Service " + (index+1).ToString(), photoInfo.Iptc.ReferenceServiceList[index]);
					}
				}

				if( photoInfo.Iptc.SubjectReferenceList != null )
				{
					for(index=0; index<photoInfo.Iptc.SubjectReferenceList.Count; index++)
					{
						AddProperty("Subject Reference " + (index+1).ToString(), photoInfo.Iptc.SubjectReferenceList[index]);
					}
				}

				if( photoInfo.Iptc.SupplementalCategoryList != null )
				{
					for(index=0; index<photoInfo.Iptc.SupplementalCategoryList.Count; index++)
					{
						AddProperty("Supplemental Category " + (index+1).ToString(), photoInfo.Iptc.SupplementalCategoryList[index]);
					}
				}

				if( photoInfo.Iptc.WriterEditor2List != null )
				{
					for(index=0; index<photoInfo.Iptc.WriterEditor2List.Count; index++)
					{
						AddProperty("Writer Editor " + (index+1).ToString(), photoInfo.Iptc.WriterEditor2List[index]);
					}
				}
			}

			// The GPS section appears only when Gps is set. Its date and time are both taken from
			// the single Gps.Date value.
			if( photoInfo.Gps != null )
			{
				AddListCategory("GPS");
  

				AddProperty("Date ", photoInfo.Gps.Date.ToShortDateString());
				AddProperty("Time ", photoInfo.Gps.Date.ToShortTimeString());

				AddProperty("Latitude", photoInfo.Gps.LatitudeString);
				AddProperty("Longitude", photoInfo.Gps.LongitudeString);
				AddProperty("Altitude", photoInfo.Gps.AltitudeString);
				AddProperty("Altitude Reference", photoInfo.Gps.AltitudeRefString);
				AddProperty("Satellites", photoInfo.Gps.Satellites);
				AddProperty("Status", photoInfo.Gps.Status);
				AddProperty("Measure Mode", photoInfo.Gps.MeasureMode);
				AddProperty("Speed Reference", photoInfo.Gps.SpeedRef);
				AddProperty("Track Reference", photoInfo.Gps.TrackRef);
				AddProperty("Map Datum", photoInfo.Gps.MapDatum);
				AddProperty("Dest Latitude Reference", photoInfo.Gps.DestLatitudeRef);
				AddProperty("Dest Longitude Reference", photoInfo.Gps.DestLongitudeRef);
				AddProperty("Dest Bearing Reference", photoInfo.Gps.DestBearingRef);
				AddProperty("DestDistance Reference", photoInfo.Gps.DestDistanceRef);
				AddProperty("Processing Method", photoInfo.Gps.ProcessingMethod);
				AddProperty("Area Information", photoInfo.Gps.AreaInformation);
				AddProperty("Version", photoInfo.Gps.VersionString);
			}

			AddListCategory("File Information");

			AddProperty("Name", photoInfo.FileName);
			AddProperty("Full Path", photoInfo.FullPathDisplayString);
			AddProperty("Format", FileFormat.FromType( photoInfo.Format ).Description);

			// Each file timestamp is shown as short date plus short time, joined by a space.
			string date = photoInfo.FileInfo.CreationTime.ToShortDateString() + " " + photoInfo.FileInfo.CreationTime.ToShortTimeString();
			AddProperty("Creation Time", date);
			date = photoInfo.FileInfo.LastAccessTime.ToShortDateString() + " " + photoInfo.FileInfo.LastAccessTime.ToShortTimeString();
			AddProperty("Last Access Time", date);
			date = photoInfo.FileInfo.LastWriteTime.ToShortDateString() + " " + photoInfo.FileInfo.LastWriteTime.ToShortTimeString();
			AddProperty("Last Write Time", date);
		}
		/// <summary>
		/// Read-only view of an image that has no PhotoInfo behind it. Caption, description and
		/// date are disabled, and the list gets columns but no rows.
		/// </summary>
		public PhotoPropertiesFormEditable( Image image )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if( image == null )
				return;
		
			// Runs while _photoInfo is null, so it disables the three editors, sets the date to
			// now and keeps OK disabled.
			ValidateUI();

			fontBold = new Font ( FontFamily.GenericSansSerif,
				8, FontStyle.Bold, GraphicsUnit.Point );
			
			statusBar1.Panels[0].Text = "";
			// Scales a copy of the image to fit inside the picture box, rather than building a
			// thumbnail from a PhotoInfo.
			pictureBox1.Image = ImageUtil.Copy( image, ImageUtil.FitRectangleInside( pictureBox1.Size, image.Size ) );

			// Shows the default file name without its extension.
			fileName.Text = "Picture: " + System.IO.Path.GetFileNameWithoutExtension( DefaultFile.GetDefaultFileName() );
			dimensions.Text = "Dimensions: " + image.Width + " x " + image.Height;
			sizeOnDisk.Text = "File size: Photo not saved";
			megapixels.Text = "Picture area: " + ImageUtil.MegaPixelsString( image.Width, image.Height ) + " Megapixels";

			propertyListView.Columns.Add("Property", 160, HorizontalAlignment.Left);
			propertyListView.Columns.Add("Value", 600, HorizontalAlignment.Left);
			
			propertyListView.View = View.Details;
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PhotoPropertiesFormEditable));
			this.propertyListView = new System.Windows.Forms.ListView();
			this.cancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.fileName = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.dimensions = new System.Windows.Forms.Label();
			this.megapixels = new System.Windows.Forms.Label();
			this.sizeOnDisk = new System.Windows.Forms.Label();
			this.caption = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.description = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.dateTakenControl = new System.Windows.Forms.DateTimePicker();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();

			this.propertyListView.Anchor = ((System.Windows.Forms.AnchorStyles)
				(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			
			this.propertyListView.FullRowSelect = true;
			this.propertyListView.GridLines = true;
			this.propertyListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.propertyListView.Location = new System.Drawing.Point(12, 151);
			this.propertyListView.MultiSelect = false;
			this.propertyListView.Name = "propertyListView";
			this.propertyListView.Size = new System.Drawing.Size(503, 331);
			this.propertyListView.TabIndex = 7;
			this.propertyListView.View = System.Windows.Forms.View.Details;
			this.propertyListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.propertyListView_MouseDown);
			this.propertyListView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.propertyListView_BeforeLabelEdit);
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) )));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(665, 465);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(86, 26);
			this.cancel.TabIndex = 15;
			this.cancel.Text = "Cancel";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 131);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 17);
			this.label1.TabIndex = 6;
			this.label1.Text = "Properties:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) )));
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
			this.fileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) )));
			this.fileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fileName.Location = new System.Drawing.Point(533, 217);
			this.fileName.Name = "fileName";
			this.fileName.Size = new System.Drawing.Size(214, 60);
			this.fileName.TabIndex = 10;
			this.fileName.Text = "Picture:";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) )));
			this.label2.Location = new System.Drawing.Point(532, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(226, 17);
			this.label2.TabIndex = 9;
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
			this.statusBar1.TabIndex = 8;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Text = "statusBarPanel1";
			this.statusBarPanel1.Width = 746;
			// 
			// dimensions
			// 
			this.dimensions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) )));
			this.dimensions.Location = new System.Drawing.Point(533, 280);
			this.dimensions.Name = "dimensions";
			this.dimensions.Size = new System.Drawing.Size(214, 18);
			this.dimensions.TabIndex = 11;
			this.dimensions.Text = "Dimensions:";
			// 
			// megapixels
			// 
			this.megapixels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) )));
			this.megapixels.Location = new System.Drawing.Point(532, 301);
			this.megapixels.Name = "megapixels";
			this.megapixels.Size = new System.Drawing.Size(214, 18);
			this.megapixels.TabIndex = 12;
			this.megapixels.Text = "Megapixels:";
			// 
			// sizeOnDisk
			// 
			this.sizeOnDisk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) )));
			this.sizeOnDisk.Location = new System.Drawing.Point(532, 322);
			this.sizeOnDisk.Name = "sizeOnDisk";
			this.sizeOnDisk.Size = new System.Drawing.Size(214, 18);
			this.sizeOnDisk.TabIndex = 13;
			this.sizeOnDisk.Text = "File size:";
			// 
			// caption
			// 
			this.caption.Location = new System.Drawing.Point(12, 30);
			this.caption.MaxLength = 64;
			this.caption.Name = "caption";
			this.caption.Size = new System.Drawing.Size(200, 20);
			this.caption.TabIndex = 1;
			this.caption.Text = "";
			this.caption.TextChanged += new System.EventHandler(this.caption_TextChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "Caption:";
			// 
			// description
			// 
			this.description.Location = new System.Drawing.Point(237, 30);
			this.description.MaxLength = 1000;
			this.description.Multiline = true;
			this.description.Name = "description";
			this.description.Size = new System.Drawing.Size(200, 67);
			this.description.TabIndex = 3;
			this.description.Text = "";
			this.description.TextChanged += new System.EventHandler(this.description_TextChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(237, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 20);
			this.label4.TabIndex = 2;
			this.label4.Text = "Description:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 59);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(90, 20);
			this.label5.TabIndex = 4;
			this.label5.Text = "Date taken:";
			// 
			// ok
			// 
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) )));
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.Enabled = false;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(569, 465);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(86, 26);
			this.ok.TabIndex = 14;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// dateTakenControl
			// 
			this.dateTakenControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTakenControl.Location = new System.Drawing.Point(13, 77);
			this.dateTakenControl.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this.dateTakenControl.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dateTakenControl.Name = "dateTakenControl";
			this.dateTakenControl.Size = new System.Drawing.Size(110, 20);
			this.dateTakenControl.TabIndex = 20;
			this.dateTakenControl.Value = new System.DateTime(2005, 10, 15, 0, 0, 0, 0);
			this.dateTakenControl.ValueChanged += new System.EventHandler(this.dateTakenControl_ValueChanged);
			// 
			// PhotoPropertiesFormEditable
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(762, 516);
			this.Controls.Add(this.dateTakenControl);

			this.Controls.Add(this.caption);
			this.Controls.Add(this.description);

			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.fileName);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.propertyListView);
			this.Controls.Add(this.dimensions);
			this.Controls.Add(this.megapixels);
			this.Controls.Add(this.sizeOnDisk);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.ok);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PhotoPropertiesFormEditable";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Photo Properties";
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Adds one name/value row, indenting the name by two spaces under its heading. Null or
		/// empty values are skipped. No duplicate check is made, so repeated names each get their
		/// own row.
		/// </summary>
		private void AddProperty( string propName, string propValue )
		{
			if(propValue != null && propValue != "" )
			{
				string[] propertyListItem = { "  " + propName, propValue };
			
				ListViewItem item = new ListViewItem( propertyListItem );
				propertyListView.Items.Add( item );
			}
		}
		/// <summary>
		/// Adds a bold heading row. It is added only if no row already has this exact first-column
		/// text. Property rows carry two leading spaces, so a property with the same name does not
		/// block the heading.
		/// </summary>
		private void AddSubCategory( string subCat )
		{
			string[] subCatArray = { subCat };
			ListViewItem item = new ListViewItem( subCatArray );

			item.Font = fontBold;

			if( DuplicatesExist( subCat ) == false )
				propertyListView.Items.Add( item );
		}
		/// <summary>
		/// Adds a top-level heading row with a goldenrod background. The same first-column
		/// duplicate check as AddSubCategory keeps each heading to one row.
		/// </summary>
		private void AddListCategory( string cat )
		{
			string[] subCatArray = { cat };
			ListViewItem item = new ListViewItem( subCatArray );

			item.BackColor = Color.Goldenrod;

			if( DuplicatesExist( cat ) == false )
				propertyListView.Items.Add( item );
		}
		/// <summary>
		/// Scans every row linearly and compares the whole first-column text exactly, so the match
		/// is case-sensitive and returns on the first hit.
		/// </summary>
		private bool DuplicatesExist( string item )
		{	
			foreach(ListViewItem test in propertyListView.Items)
			{
				if(item == test.SubItems[0].Text )
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// fontBold is created by this form rather than by the designer, so it is released here.
		/// base.Dispose handles the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && fontBold != null)
			{
				fontBold.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Leaves any label edit on the list uncanceled.
		/// </summary>
		private void propertyListView_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			e.CancelEdit = false;
		}
		/// <summary>
		/// Decides whether OK is enabled. With a photo, OK is on only while the date, caption or
		/// description differs from the stored value. For example, typing a letter into the caption
		/// and then deleting it disables OK again. With no photo, it switches the editors off
		/// instead.
		/// </summary>
		private void ValidateUI()
		{
			bool isDirty = false;

			if( _photoInfo != null )
			{
				// DateTime inequality compares ticks. A stored date carrying a time of day can
				// therefore count as changed as soon as the picker holds a different time.
				if( dateTakenControl.Value != _photoInfo.DateTaken)
					isDirty = true;
				
				if( caption.Text != _photoInfo.Title )
					isDirty = true;

				if( description.Text != _photoInfo.Description )
					isDirty = true;
			}
			else
			{
				dateTakenControl.Value = DateTime.Now;
				dateTakenControl.Enabled = false;
				caption.Enabled = false;
				description.Enabled = false;
			}

			if( isDirty )
			{
				ok.Enabled = true;
			}
			else
			{
				ok.Enabled = false;
			}

		}

		/// <summary>
		/// Re-checks dirtiness on every keystroke in the caption.
		/// </summary>
		private void caption_TextChanged(object sender, System.EventArgs e)
		{
			ValidateUI();
		}

		/// <summary>
		/// Re-checks dirtiness on every keystroke in the description.
		/// </summary>
		private void description_TextChanged(object sender, System.EventArgs e)
		{
			ValidateUI();
		}

		/// <summary>
		/// Copies the three edited values into the PhotoInfo passed to the constructor. The
		/// button's DialogResult is OK, so the caller sees OK once the form closes.
		/// </summary>
		private void ok_Click(object sender, System.EventArgs e)
		{
			_photoInfo.DateTaken = dateTakenControl.Value;
			_photoInfo.Title = caption.Text;
			_photoInfo.Description = description.Text;
			Close();
		}

		/// <summary>
		/// Closes without touching the PhotoInfo; the button's DialogResult is Cancel.
		/// </summary>
		private void cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Re-checks dirtiness when the picked date changes, including changes made by code.
		/// </summary>
		private void dateTakenControl_ValueChanged(object sender, System.EventArgs e)
		{
			ValidateUI();
		}

		/// <summary>
		/// Right-click only. A new one-item menu is built on each click and shown at the cursor
		/// position within the list.
		/// </summary>
		private void propertyListView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Right )
			{
				ContextMenu menu = new ContextMenu();
				MenuItem copyList = new MenuItem();
	
				copyList.Text = "Copy Text";
				copyList.Click += new System.EventHandler(this.contextMenuItem_CopyText_Click);
		
				menu.MenuItems.Add( copyList );
				Point pLocation = new System.Drawing.Point(e.X, e.Y);
				menu.Show(this.propertyListView, pLocation);
			}
		}
		/// <summary>
		/// Copies a fixed summary of the photo to the clipboard, not the rows shown in the list.
		/// Each line is a label, a tab and a value, ended by CR LF. It does nothing for the
		/// image-only form, and any failure is logged rather than shown.
		/// </summary>
		private void contextMenuItem_CopyText_Click(object sender, System.EventArgs e)
		{
			try
			{
				if( _photoInfo == null )
					return;

				StringBuilder itemText = new StringBuilder();

				itemText.Append( "Caption:\t" + _photoInfo.Title + "\r\n" );
				itemText.Append( "Description:\t" + _photoInfo.Description + "\r\n" );
				itemText.Append( "Artist:\t" + _photoInfo.Artist + "\r\n" );
				itemText.Append( "Copyright:\t" + _photoInfo.Copyright + "\r\n" );
				itemText.Append( "Comments:\t" + _photoInfo.UserComments + "\r\n" );
				itemText.Append( "Date Taken:\t" + _photoInfo.DateTakenString + "\r\n" );
				itemText.Append( "Filename:\t" + _photoInfo.FileName + "\r\n" );
				// The full local path is added only for photos that are not remote, since it comes
				// from FileInfo.
				if( !_photoInfo.Remote )
					itemText.Append( "Location:\t" + _photoInfo.FileInfo.FullName + "\r\n" );
				itemText.Append( "File Size:\t" + _photoInfo.FileSizeString + "\r\n" );
				itemText.Append( "Dimensions:\t" + _photoInfo.DimensionsString + "\r\n" );
				itemText.Append( "Megapixels:\t" + _photoInfo.MegaPixelsString + "\r\n" );
				itemText.Append( "Manufacturer:\t" + _photoInfo.Make + "\r\n" );
				itemText.Append( "Camera Model:\t" + _photoInfo.Model + "\r\n" );
				itemText.Append( "Focal Length:\t" + _photoInfo.FocalLengthString + "\r\n" );
				itemText.Append( "Exposure Time:\t" + _photoInfo.ExposureTimeString + "\r\n" );
				itemText.Append( "Shutter Speed:\t" + _photoInfo.ShutterSpeedString + "\r\n" );
				itemText.Append( "ISO Speed:\t" + _photoInfo.ISOSpeedString + "\r\n" );
				itemText.Append( "F Number:\t" + _photoInfo.FNumberString + "\r\n" );
				itemText.Append( "Flash Fired:\t" + _photoInfo.FlashFiredString + "\r\n" );
				itemText.Append( "Orientation:\t" + _photoInfo.OrientationString + "\r\n" );
		
				Clipboard.SetDataObject( itemText.ToString() );
			}
			catch( Exception ex )
			{
				Log.Exception( ex );
			}
		}
	}
}
