/*
 * Lets the user choose a new photo size, either as a percentage of the original or as a width and
 * height, and keeps the three spinners in step with each other. The constructor fills the spinners
 * from the command's InitialSize and from Config while _suspendChanges is held, then loads the
 * quick-pick list. After that, each spinner's ValueChanged handler takes the flag, recomputes the
 * other fields through the Set helpers, and then calls ValidateQuickPick. The Set helpers read
 * _constrainSize, _initialRatio and InitialSize. Choosing a preset sets the radio button and the
 * spinner values, so the same handlers run. OK_Click stores the choices in Config and fills the
 * command, while Cancel_Click changes neither.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using System.Data;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Dialog that fills a ResizeCommand with either a percentage or a pixel size, and saves the
	/// choices to Config for next time.
	/// </summary>
	public class ResizeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.NumericUpDown height;
		private System.Windows.Forms.NumericUpDown percent;
		private System.Windows.Forms.NumericUpDown width;
		private System.Windows.Forms.CheckBox aspect;
		private System.Windows.Forms.RadioButton radioPercent;
		private System.Windows.Forms.RadioButton radioPixels;
		private System.Windows.Forms.Label percentLabel;
		private System.Windows.Forms.Label widthLabel;
		private System.Windows.Forms.Label heightLabel;
		private System.Windows.Forms.Label pixelLabel;
		/// <summary>
		/// Each item carries a string that is read back through GetUserData; the constructor
		/// describes the two formats it may take.
		/// </summary>
		private DataComboBox quickPickList;
		private Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Original width divided by height; set only when the original size is known.
		/// </summary>
		private float _initialRatio;
		/// <summary>
		/// Set while one spinner updates the others, so their ValueChanged handlers return early
		/// instead of firing back and looping.
		/// </summary>
		private bool _suspendChanges;
		/// <summary>
		/// False when the original size is unknown, so percentage and pixel fields are not linked.
		/// </summary>
		private bool _constrainSize;

		/// <summary>
		/// Read for InitialSize while the dialog is open, and written only in OK_Click.
		/// </summary>
		private ResizeCommand _command;
		private AppData _appData;

		#region Constructor and Initialization

		public ResizeForm(AppData appData, ResizeCommand command)
		{
			InitializeComponent();
			_appData = appData;
			_command = command;

			// Keeps the handlers from cross-updating while values are loaded; the dependent fields
			// are recomputed explicitly below.
			_suspendChanges = true;

			// A height of 0 means no known size. Defaults to 800x600 and skips the ratio, which
			// would otherwise divide by zero.
			if (_command.InitialSize.Height == 0)
			{
				_constrainSize = false;
				// These are only defaults; in pixel mode the saved width and height loaded below
				// replace them.
				width.Value = 800;
				height.Value = 600;
			}
			else
			{
				width.Value = _command.InitialSize.Width;
				height.Value = _command.InitialSize.Height;
				_constrainSize = true;
				// For example, 1600x1200 gives 1.333.
				_initialRatio = (float)_command.InitialSize.Width / (float)_command.InitialSize.Height;
			}

			// These casts need boxed bool and decimal values, which is what OK_Click stores.
			// Loaded values outside a spinner's Minimum..Maximum make NumericUpDown throw.
			aspect.Checked = (bool)Config.GetValue("Resize Maintain Aspect");
			if ((bool)Config.GetValue("Resize Using Percentage"))
			{
				radioPercent.Checked = true;
				radioPixels.Checked = false;
				percent.Value = (decimal)Config.GetValue("Resize Percentage");
				SetDimensionsBasedOnPercentage();
			}
			else
			{
				// Clearing radioPercent fires its CheckedChanged handler, which disables the
				// percent spinner and enables the pixel fields and the aspect checkbox.
				radioPercent.Checked = false;
				radioPixels.Checked = true;
				width.Value = (decimal)Config.GetValue("Resize Width");
				height.Value = (decimal)Config.GetValue("Resize Height");
				// With the aspect lock on, the saved height is replaced by one derived from the
				// saved width.
				SetHeightBasedOnAspectRatio();
				// Percent is taken from the height, which may have just been derived. For example,
				// a saved width of 800 on a 1600x1200 original with the aspect lock on gives a
				// height of 600 and 50 percent.
				SetPercentageBasedOnDimensions();
			}
			_suspendChanges = false;
			// Values ending in "%" are percentages and values containing "x" are WIDTHxHEIGHT. Any
			// other value is ignored when selected.
			quickPickList.AddUserDataItem("25%", "25%");
			quickPickList.AddUserDataItem("50%", "50%");
			quickPickList.AddUserDataItem("75%", "75%");
			quickPickList.AddUserDataItem("100%", "100%");
			quickPickList.AddUserDataItem("150%", "150%");
			quickPickList.AddUserDataItem("200%", "200%");
			quickPickList.AddUserDataItem("Desktop Wallpaper", "1024x768");
			quickPickList.AddUserDataItem("Small E-Mail Size", "320x200");
			quickPickList.AddUserDataItem("Medium E-Mail Size", "640x480");
			quickPickList.AddUserDataItem("Large E-Mail Size", "800x600");
			quickPickList.AddUserDataItem("Web Page Thumbnail", "160x160");
			quickPickList.AddUserDataItem("Web Page Photo", "500x400");
			// Must stay last: ValidateQuickPick falls back to the last entry when no preset
			// matches.
			quickPickList.AddUserDataItem("Custom", "Select");
			// The list starts on Custom even when the loaded values equal a preset.
			// ValidateQuickPick never moves the selection to a matching preset; it only falls back
			// to Custom.
			quickPickList.SelectedIndex = quickPickList.Items.Count - 1;
		}


		/// <summary>
		/// Builds the controls and wires their handlers. The width and height set here are always
		/// replaced by the constructor, but percent keeps 100 in pixel mode when the original size
		/// is unknown.
		/// </summary>
		private void InitializeComponent() 
		{
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.height = new System.Windows.Forms.NumericUpDown();
			this.widthLabel = new System.Windows.Forms.Label();
			this.heightLabel = new System.Windows.Forms.Label();
			this.percentLabel = new System.Windows.Forms.Label();
			this.percent = new System.Windows.Forms.NumericUpDown();
			this.width = new System.Windows.Forms.NumericUpDown();
			this.aspect = new System.Windows.Forms.CheckBox();
			this.radioPercent = new System.Windows.Forms.RadioButton();
			this.radioPixels = new System.Windows.Forms.RadioButton();
			this.quickPickList = new Normero.PhotoFinale.Controls.DataComboBox();
			this.pixelLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.height)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.percent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.width)).BeginInit();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OK.BackColor = System.Drawing.SystemColors.Control;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Location = new System.Drawing.Point(453, 419);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 24);
			this.OK.TabIndex = 11;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel.BackColor = System.Drawing.SystemColors.Control;
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Cancel.Location = new System.Drawing.Point(542, 419);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 24);
			this.Cancel.TabIndex = 0;
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// height
			// 
			this.height.Enabled = false;
			this.height.Location = new System.Drawing.Point(104, 254);
			this.height.Maximum = new System.Decimal(new int[] {
																   10000,
																   0,
																   0,
																   0});
			this.height.Minimum = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.height.Name = "height";
			this.height.Size = new System.Drawing.Size(68, 20);
			this.height.TabIndex = 8;
			this.height.Value = new System.Decimal(new int[] {
																 400,
																 0,
																 0,
																 0});
			this.height.ValueChanged += new System.EventHandler(this.height_ValueChanged);
			this.height.Leave += new System.EventHandler(this.height_Leave);
			// 
			// widthLabel
			// 
			this.widthLabel.Enabled = false;
			this.widthLabel.Location = new System.Drawing.Point(179, 230);
			this.widthLabel.Name = "widthLabel";
			this.widthLabel.Size = new System.Drawing.Size(64, 20);
			this.widthLabel.TabIndex = 5;
			this.widthLabel.Text = "Width";
			// 
			// heightLabel
			// 
			this.heightLabel.Enabled = false;
			this.heightLabel.Location = new System.Drawing.Point(179, 258);
			this.heightLabel.Name = "heightLabel";
			this.heightLabel.Size = new System.Drawing.Size(59, 20);
			this.heightLabel.TabIndex = 7;
			this.heightLabel.Text = "Height";
			// 
			// percentLabel
			// 
			this.percentLabel.Location = new System.Drawing.Point(88, 87);
			this.percentLabel.Name = "percentLabel";
			this.percentLabel.Size = new System.Drawing.Size(201, 20);
			this.percentLabel.TabIndex = 2;
			this.percentLabel.Text = "Percentage of Original";
			this.percentLabel.Click += new System.EventHandler(this.percentLabel_Click);
			// 
			// percent
			// 
			this.percent.DecimalPlaces = 2;
			this.percent.Location = new System.Drawing.Point(104, 113);
			this.percent.Maximum = new System.Decimal(new int[] {
																	9999,
																	0,
																	0,
																	0});
			this.percent.Minimum = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.percent.Name = "percent";
			this.percent.Size = new System.Drawing.Size(68, 20);
			this.percent.TabIndex = 3;
			this.percent.Value = new System.Decimal(new int[] {
																  100,
																  0,
																  0,
																  0});
			this.percent.ValueChanged += new System.EventHandler(this.percent_ValueChanged);
			this.percent.Leave += new System.EventHandler(this.percent_Leave);
			// 
			// width
			// 
			this.width.Enabled = false;
			this.width.Location = new System.Drawing.Point(104, 226);
			this.width.Maximum = new System.Decimal(new int[] {
																  10000,
																  0,
																  0,
																  0});
			this.width.Minimum = new System.Decimal(new int[] {
																  1,
																  0,
																  0,
																  0});
			this.width.Name = "width";
			this.width.Size = new System.Drawing.Size(68, 20);
			this.width.TabIndex = 6;
			this.width.Value = new System.Decimal(new int[] {
																600,
																0,
																0,
																0});
			this.width.ValueChanged += new System.EventHandler(this.width_ValueChanged);
			this.width.Leave += new System.EventHandler(this.width_Leave);
			// 
			// aspect
			// 
			this.aspect.Checked = true;
			this.aspect.CheckState = System.Windows.Forms.CheckState.Checked;
			this.aspect.Enabled = false;
			this.aspect.Location = new System.Drawing.Point(66, 362);
			this.aspect.Name = "aspect";
			this.aspect.Size = new System.Drawing.Size(174, 20);
			this.aspect.TabIndex = 10;
			this.aspect.Text = "Maintain aspect ratio";
			this.aspect.CheckedChanged += new System.EventHandler(this.aspect_CheckedChanged);
			// 
			// radioPercent
			// 
			this.radioPercent.Checked = true;
			this.radioPercent.Location = new System.Drawing.Point(66, 83);
			this.radioPercent.Name = "radioPercent";
			this.radioPercent.Size = new System.Drawing.Size(18, 21);
			this.radioPercent.TabIndex = 1;
			this.radioPercent.TabStop = true;
			this.radioPercent.CheckedChanged += new System.EventHandler(this.radioPercent_CheckedChanged);
			// 
			// radioPixels
			// 
			this.radioPixels.Location = new System.Drawing.Point(66, 198);
			this.radioPixels.Name = "radioPixels";
			this.radioPixels.Size = new System.Drawing.Size(18, 20);
			this.radioPixels.TabIndex = 4;
			// 
			// quickPickList
			// 
			this.quickPickList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.quickPickList.Location = new System.Drawing.Point(392, 203);
			this.quickPickList.MaxDropDownItems = 10;
			this.quickPickList.Name = "quickPickList";
			this.quickPickList.Size = new System.Drawing.Size(226, 21);
			this.quickPickList.TabIndex = 12;
			this.quickPickList.SelectedIndexChanged += new System.EventHandler(this.quickPickList_SelectedIndexChanged);
			// 
			// pixelLabel
			// 
			this.pixelLabel.Location = new System.Drawing.Point(89, 201);
			this.pixelLabel.Name = "pixelLabel";
			this.pixelLabel.Size = new System.Drawing.Size(83, 20);
			this.pixelLabel.TabIndex = 14;
			this.pixelLabel.Text = "Pixels";
			this.pixelLabel.Click += new System.EventHandler(this.pixelLabel_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(392, 183);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 20);
			this.label1.TabIndex = 15;
			this.label1.Text = "Quick Pick:";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label2.Location = new System.Drawing.Point(23, 26);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(419, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Select resize by percentage, or by pixels";
			// 
			// ResizeForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(647, 468);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pixelLabel);
			this.Controls.Add(this.aspect);
			this.Controls.Add(this.radioPercent);
			this.Controls.Add(this.width);
			this.Controls.Add(this.percentLabel);
			this.Controls.Add(this.percent);
			this.Controls.Add(this.widthLabel);
			this.Controls.Add(this.height);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.heightLabel);
			this.Controls.Add(this.quickPickList);
			this.Controls.Add(this.radioPixels);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResizeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Resize Photo";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpRequested_Click);
			((System.ComponentModel.ISupportInitialize)(this.height)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.percent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.width)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Raised by the title-bar help button or F1.
		/// </summary>
		private void HelpRequested_Click (object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			QuickHelp.ShowTopic("Resize");
		}
		#endregion

		#region Event Handlers


		private void OK_Click (object sender, System.EventArgs e)
		{
			// percent.Enabled follows the selected radio button through EnableControls.
			if (percent.Enabled)
			{
				// Recomputes the dependent fields from the current value before anything is saved.
				percent_ValueChanged(sender, e);
				Config.SetValue("Resize Using Percentage", true);
				Config.SetValue("Resize Percentage", percent.Value);
				_command.ResizeMode = ResizeMode.Percentage;
			}
			else
			{
				// Width runs first, so under the aspect lock height is re-derived from width. The
				// height call then derives width back from that height.
				width_ValueChanged(sender, e);
				height_ValueChanged(sender, e);
				Config.SetValue("Resize Using Percentage", false);
				Config.SetValue("Resize Width", width.Value);
				Config.SetValue("Resize Height", height.Value);
				_command.ResizeMode = ResizeMode.PixelSize;
			}
			Config.SetValue("Resize Maintain Aspect", aspect.Checked);
			Config.SaveSettings();

			// Both sizes and the percentage are always filled in; ResizeMode says which one
			// applies.
			_command.SizePixels.Width = (int)width.Value;
			_command.SizePixels.Height = (int)height.Value;
			_command.MaintainAspectRatio = aspect.Checked;
			// Stored as a fraction, so 150 becomes 1.5.
			_command.SizePercentage = ((float)percent.Value) * .01f;
			_command.UserInitialized = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Config and the command are left unchanged, so the next dialog loads the values saved by
		/// the last OK.
		/// </summary>
		private void Cancel_Click (object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Switches between the two groups: the percentage spinner on its own, or width, height,
		/// their labels and the aspect checkbox together.
		/// </summary>
		private void EnableControls(bool enablePercent)
		{
			if (enablePercent)
			{
				percent.Enabled = true;
				height.Enabled = false;
				width.Enabled = false;
				widthLabel.Enabled = false;
				heightLabel.Enabled = false;
				aspect.Enabled = false;
			}
			else
			{
				percent.Enabled = false;
				height.Enabled = true;
				width.Enabled = true;
				widthLabel.Enabled = true;
				heightLabel.Enabled = true;
				aspect.Enabled = true;
			}
		}

		private void aspect_CheckedChanged(object sender, System.EventArgs e)
		{
			// This is not guarded by _suspendChanges, so a changed height fires
			// height_ValueChanged, which re-derives width and the percentage. Clearing the
			// checkbox changes no value.
			SetHeightBasedOnAspectRatio();
		}

		private void SetPercentageBasedOnDimensions()
		{
			if (_constrainSize)
			{
				// Rounded to a whole percent even though the spinner allows two decimals. For
				// example, a height of 600 on a 1200-pixel original gives 50. The clamp keeps the
				// setter inside 1..9999.
				double newPercent = Math.Round(((double)height.Value / _command.InitialSize.Height * 100.0));
				percent.Value = Math.Max(percent.Minimum, Math.Min(percent.Maximum, (decimal) newPercent));
			}
		}

		private void SetDimensionsBasedOnPercentage()
		{
			if (_constrainSize)
			{
				// The spinner value is passed as a fraction, so 50 becomes 0.5.
				Size newSize = ResizeCommand.GetSizeBasedOnPercentage(_command.InitialSize, ((float)percent.Value) * .01f);
				width.Value = newSize.Width;
				height.Value = newSize.Height;
			}
		}

		private void SetHeightBasedOnAspectRatio()
		{
			if (_constrainSize && aspect.Checked)
			{
				// For example, a width of 800 at a ratio of 1.333 gives 600. The clamp to
				// 1..Maximum keeps the setter from throwing.
				int newHeight = (int)Math.Round(((float)width.Value) * (1.0f / _initialRatio));
				height.Value = (int)Math.Max(new decimal(1), Math.Min(height.Maximum, (decimal)newHeight));
			}
		}

		private void SetWidthBasedOnAspectRatio()
		{
			if (_constrainSize && aspect.Checked)
			{
				// For example, a height of 600 at a ratio of 1.333 gives 800.
				int newWidth = (int)Math.Round(((float)height.Value) * _initialRatio);
				width.Value = (int)Math.Max(new decimal(1), Math.Min(width.Maximum, (decimal)newWidth));
			}
		}

		private void radioPercent_CheckedChanged(object sender, System.EventArgs e)
		{
			// radioPixels has no handler of its own. Checking it clears radioPercent, and that
			// change lands here, so this one handler covers both buttons.
			if (radioPercent.Checked == true)
				EnableControls(true);
			else
				EnableControls(false);
		}

		/// <summary>
		/// Also called directly by OK_Click and percent_Leave, not only when the spinner changes.
		/// </summary>
		private void percent_ValueChanged(object sender, System.EventArgs e)
		{
			if (_suspendChanges)
				return;

			_suspendChanges = true;
			SetDimensionsBasedOnPercentage();
			_suspendChanges = false;
			// Runs after the flag is cleared. The fallback entry it may select is ignored by the
			// selection handler, so this cannot loop.
			ValidateQuickPick();
		}

		/// <summary>
		/// Under the aspect lock, height follows width and the percentage follows that height. For
		/// example, a width of 800 on a 1600x1200 original gives a height of 600 and 50 percent.
		/// </summary>
		private void width_ValueChanged(object sender, System.EventArgs e)
		{
			if (_suspendChanges)
				return;

			_suspendChanges = true;
			SetHeightBasedOnAspectRatio();
			SetPercentageBasedOnDimensions();
			_suspendChanges = false;
			ValidateQuickPick();
		}

		/// <summary>
		/// Mirrors width_ValueChanged. The percentage is again computed from height, which here is
		/// the value the user just set.
		/// </summary>
		private void height_ValueChanged(object sender, System.EventArgs e)
		{
			if (_suspendChanges)
				return;

			_suspendChanges = true;
			SetWidthBasedOnAspectRatio();
			SetPercentageBasedOnDimensions();
			_suspendChanges = false;
			ValidateQuickPick();
		}

		/// <summary>
		/// Re-syncs the linked fields when focus leaves the spinner.
		/// </summary>
		private void percent_Leave(object sender, System.EventArgs e)
		{
			percent_ValueChanged(sender, e);
		}

		private void width_Leave(object sender, System.EventArgs e)
		{
			width_ValueChanged(sender, e);
		}

		private void height_Leave(object sender, System.EventArgs e)
		{
			height_ValueChanged(sender, e);
		}

		private void quickPickList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int selIndex = quickPickList.SelectedIndex;
			// SelectedIndex is -1 when nothing is selected.
			if (selIndex != -1)
			{
				string selVal = (string)quickPickList.GetUserData(selIndex);
				if (selVal.EndsWith("%"))
				{
					// The radio button is set before the value so that the percent mode is active.
					// Setting percent.Value then fires percent_ValueChanged, and its
					// ValidateQuickPick finds the preset and keeps it selected.
					radioPercent.Checked = true;
					selVal = selVal.Substring(0,selVal.Length - 1);
					percent.Value = Convert.ToDecimal(selVal);
				}
				else if (selVal.IndexOf("x") >= 0)
				{
					radioPixels.Checked = true;
					char[] delimiters = {'x'};
					string[] splitArray = selVal.Split(delimiters);
					// For "1024x768" the split gives "1024" for the width and "768" for the
					// height.
					decimal dWidth = Convert.ToDecimal(splitArray[0]);
					decimal dHeight = Convert.ToDecimal(splitArray[1]);
					// Height is set before width. Width's handler then derives height under the
					// aspect lock, so a preset whose ratio differs from the photo keeps its width
					// and gets a derived height.
					height.Value = dHeight;
					width.Value = dWidth;
				}
			}
		}

		/// <summary>
		/// Selects the last (Custom) entry when the current values match no preset of the active
		/// mode.
		/// </summary>
		private void ValidateQuickPick()
		{
			// Index 0 is the 25% preset. While it is selected the check is skipped, so that
			// selection stays even after the values change.
			if (quickPickList.SelectedIndex == 0)
				return;

			for (int i = 0; i < quickPickList.Items.Count; i++)
			{
				string selVal = (string)quickPickList.GetUserData(i);
				if (radioPercent.Checked && selVal.EndsWith("%"))
				{
					radioPercent.Checked = true;
					selVal = selVal.Substring(0,selVal.Length - 1);
					// Only an exact match counts, so 25.00 matches "25%" and 25.5 matches no
					// preset.
					if (percent.Value == Convert.ToDecimal(selVal))
						return;
				}
				else if (radioPixels.Checked && selVal.IndexOf("x") >= 0)
				{
					radioPixels.Checked = true;
					char[] delimiters = {'x'};
					string[] splitArray = selVal.Split(delimiters);
					// A pixel preset matches only when both width and height are equal to it.
					if (height.Value == Convert.ToDecimal(splitArray[1]) && width.Value == Convert.ToDecimal(splitArray[0]))
						return;
				}
			}

			quickPickList.SelectedIndex = quickPickList.Items.Count - 1;
		}

		private void pixelLabel_Click(object sender, EventArgs e)
		{
			// The radio buttons are only 18 pixels wide, so clicking the label text selects the
			// matching mode.
			radioPixels.Checked = true;
		}

		private void percentLabel_Click(object sender, EventArgs e)
		{
			radioPercent.Checked = true;
		}




		#endregion
	}
}
