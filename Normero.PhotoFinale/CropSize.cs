/*
 * Prompts for a custom crop width and height with one-decimal spin boxes, prefilled from Config.
 * The OK handler builds Result and writes both values back to Config before closing with OK.
 * Cancel leaves both Result and Config untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Dialog that asks for a custom crop size (width and height, in any unit: only their ratio
	/// constrains the crop). It opens on the size entered last time and keeps the new one in
	/// Config on OK.
	/// </summary>
	public class CropSize : System.Windows.Forms.Form
	{
		#region Initialize Form and Constructor

		private System.Windows.Forms.Label widthLabel;
		private System.Windows.Forms.Label heightLabel;
		private System.Windows.Forms.NumericUpDown width;
		private System.Windows.Forms.NumericUpDown height;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;
		/// <summary>
		/// Remains SizeF.Empty (0 by 0) unless ok_Click runs, so a caller that ignores the dialog
		/// result after Cancel gets a zero size.
		/// </summary>
		private SizeF _result;

		public CropSize()
		{
			InitializeComponent();
			// The stored value must be a boxed float for the unboxing cast to work. A value
			// outside the spin box's range makes the Value setter throw.
			width.Value = (decimal)(float)Config.GetValue("Custom Crop Width");
			height.Value = (decimal)(float)Config.GetValue("Custom Crop Height");
		}

		private void InitializeComponent()
		{
			this.widthLabel = new System.Windows.Forms.Label();
			this.heightLabel = new System.Windows.Forms.Label();
			this.width = new System.Windows.Forms.NumericUpDown();
			this.height = new System.Windows.Forms.NumericUpDown();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.width)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.height)).BeginInit();
			this.SuspendLayout();
			// 
			// widthLabel
			// 
			this.widthLabel.Location = new System.Drawing.Point(12, 14);
			this.widthLabel.Name = "widthLabel";
			this.widthLabel.Size = new System.Drawing.Size(60, 20);
			this.widthLabel.TabIndex = 0;
			this.widthLabel.Text = "Width:";
			// 
			// width
			// 
			this.width.DecimalPlaces = 1;
			this.width.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.width.Location = new System.Drawing.Point(78, 12);
			this.width.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.width.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.width.Name = "width";
			this.width.Size = new System.Drawing.Size(70, 20);
			this.width.TabIndex = 1;
			this.width.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// heightLabel
			// 
			this.heightLabel.Location = new System.Drawing.Point(12, 42);
			this.heightLabel.Name = "heightLabel";
			this.heightLabel.Size = new System.Drawing.Size(60, 20);
			this.heightLabel.TabIndex = 2;
			this.heightLabel.Text = "Height:";
			// 
			// height
			// 
			this.height.DecimalPlaces = 1;
			this.height.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.height.Location = new System.Drawing.Point(78, 40);
			this.height.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.height.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.height.Name = "height";
			this.height.Size = new System.Drawing.Size(70, 20);
			this.height.TabIndex = 3;
			this.height.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(12, 76);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(66, 22);
			this.ok.TabIndex = 4;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(88, 76);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(66, 22);
			this.cancel.TabIndex = 5;
			this.cancel.Text = "Cancel";
			// 
			// CropSize
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(168, 110);
			this.Controls.Add(this.widthLabel);
			this.Controls.Add(this.width);
			this.Controls.Add(this.heightLabel);
			this.Controls.Add(this.height);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CropSize";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Custom Crop Size";
			((System.ComponentModel.ISupportInitialize)(this.width)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.height)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The width and height entered; set when the dialog ends with OK.
		/// </summary>
		public SizeF Result
		{
			get { return _result; }
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			_result = new SizeF((float)width.Value, (float)height.Value);
			// Stored as float, which is the type the constructor's cast expects the next time the
			// dialog opens.
			Config.SetValue("Custom Crop Width", _result.Width);
			Config.SetValue("Custom Crop Height", _result.Height);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
