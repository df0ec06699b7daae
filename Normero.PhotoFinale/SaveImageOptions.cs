/*
 * Lets the user pick a JPEG quality on a slider and, whenever the quality is set, saves the photo
 * at that quality to a throwaway temporary file just to read and show its size in bytes. The
 * slider's ValueChanged event and the Compression setter both lead to ShowFileSize, so setting
 * Compression from outside also refreshes both labels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Dialog that sets the JPEG compression (quality 1 to 100) a photo is saved with, showing
	/// how large the photo's file comes out at the quality chosen.
	/// </summary>
	public class SaveImageOptions : System.Windows.Forms.Form
	{
		#region Initialize Form and Constructor

		private System.Windows.Forms.TrackBar quality;
		private System.Windows.Forms.Label qualityLabel;
		private System.Windows.Forms.Label qualityValue;
		private System.Windows.Forms.Label fileSize;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button ok;
		/// <summary>
		/// Photo being measured; while it is null, ShowFileSize shows only the quality number.
		/// </summary>
		private PFImage _image;

		public SaveImageOptions(PFImage image)
		{
			InitializeComponent();
			_image = image;
		}

		private void InitializeComponent()
		{
			this.quality = new System.Windows.Forms.TrackBar();
			this.qualityLabel = new System.Windows.Forms.Label();
			this.qualityValue = new System.Windows.Forms.Label();
			this.fileSize = new System.Windows.Forms.Label();
			this.cancel = new System.Windows.Forms.Button();
			this.ok = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.quality)).BeginInit();
			this.SuspendLayout();
			// 
			// qualityLabel
			// 
			this.qualityLabel.Location = new System.Drawing.Point(12, 12);
			this.qualityLabel.Name = "qualityLabel";
			this.qualityLabel.Size = new System.Drawing.Size(120, 18);
			this.qualityLabel.TabIndex = 0;
			this.qualityLabel.Text = "JPEG quality:";
			// 
			// qualityValue
			// 
			this.qualityValue.Location = new System.Drawing.Point(200, 12);
			this.qualityValue.Name = "qualityValue";
			this.qualityValue.Size = new System.Drawing.Size(44, 18);
			this.qualityValue.TabIndex = 1;
			this.qualityValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// quality
			// 
			this.quality.LargeChange = 10;
			this.quality.Location = new System.Drawing.Point(12, 32);
			this.quality.Maximum = 100;
			this.quality.Minimum = 1;
			this.quality.Name = "quality";
			this.quality.Size = new System.Drawing.Size(232, 45);
			this.quality.TabIndex = 2;
			this.quality.TickFrequency = 10;
			this.quality.Value = 95;
			this.quality.ValueChanged += new System.EventHandler(this.quality_ValueChanged);
			// 
			// fileSize
			// 
			this.fileSize.Location = new System.Drawing.Point(12, 80);
			this.fileSize.Name = "fileSize";
			this.fileSize.Size = new System.Drawing.Size(232, 18);
			this.fileSize.TabIndex = 3;
			// 
			// ok
			// 
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(102, 108);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(66, 22);
			this.ok.TabIndex = 4;
			this.ok.Text = "OK";
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(179, 108);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(66, 22);
			this.cancel.TabIndex = 5;
			this.cancel.Text = "Cancel";
			// 
			// SaveImageOptions
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(259, 141);
			this.Controls.Add(this.qualityLabel);
			this.Controls.Add(this.qualityValue);
			this.Controls.Add(this.quality);
			this.Controls.Add(this.fileSize);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveImageOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Options";
			((System.ComponentModel.ISupportInitialize)(this.quality)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The JPEG quality, 1 (smallest file) to 100 (best picture).
		/// </summary>
		public int Compression
		{
			get { return quality.Value; }
			set
			{
				// TrackBar throws ArgumentOutOfRangeException for values outside its 1 to 100
				// range.
				quality.Value = value;
				// Called directly because ValueChanged does not fire when the new value equals the
				// current one, e.g. setting 95 on a fresh dialog.
				ShowFileSize();
			}
		}

		private void quality_ValueChanged(object sender, System.EventArgs e)
		{
			ShowFileSize();
		}

		/// <summary>
		/// Saves the image at the chosen quality to a temporary file to tell its size.
		/// </summary>
		private void ShowFileSize()
		{
			qualityValue.Text = quality.Value.ToString();
			if (_image == null)
			{
				return;
			}
			// A new GUID for each call gives every measurement its own file name.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".jpg");
			try
			{
				_image.Save(file, file, ImageFileFormat.Jpg, quality.Value);
				fileSize.Text = "File size: " + StringUtil.FormatStorageSize(new FileInfo(file).Length);
			}
			finally
			{
				// Removes the temporary file whether or not Save succeeds; an exception from Save
				// still reaches the caller.
				File.Delete(file);
			}
		}
	}
}
