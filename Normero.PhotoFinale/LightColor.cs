/*
 * Runs a modal dialog that edits the nine signed offsets of an AdjustColorCommand, showing an
 * adjusted preview beside an unadjusted copy of the photo. The constructor gets the photo from the
 * command or from its file, loads a screen-scaled copy into both image boxes and centres every
 * slider. Each slider's ValueChange event goes to a handler that calls UpdateDisplay.
 * UpdateDisplay writes all nine offsets into the command and re-renders the preview from the
 * untouched box. Dragging, nudge buttons, centre buttons and Reset all end up there. The
 * _imageChanged flag, set there and cleared at the end of the constructor and reset_Click, decides
 * whether OK reports OK or Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;
using QuareTor;
using PolyImageProLib;
using SharpLibrary.WinControls;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// While the dialog is open the slider positions are the source of truth: UpdateDisplay
	/// overwrites every offset field of the command from them on each change.
	/// </summary>
	public class LightColor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.Label originalLabel;
		private System.Windows.Forms.Label previewLabel;
		/// <summary>
		/// Receives AdjustColor's output; whatever it shows is replaced from the original box
		/// before each new adjustment.
		/// </summary>
		private AxPolyImageProLib.AxImageBox2 preview;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Label contrastNumber;
		private System.Windows.Forms.Label saturationNumber;
		private System.Windows.Forms.Label brightnessNumber;
		private System.Windows.Forms.Label hueNumber;
		/// <summary>
		/// Holds the unadjusted scaled copy; nothing adjusts it, and its DIB is the source for
		/// every preview render.
		/// </summary>
		private AxPolyImageProLib.AxImageBox2 original;
        private System.Windows.Forms.Button reset;
        private System.Windows.Forms.Label greenLabel;
        private Label redLabel;
        private Label blueLabel;
        private TransparentButton redCenter;
        private Label redNumber;
        private Label greenNumber;
        private Label blueNumber;
        private Label tempLabel;
        private Label tempNumber;
        private Label sharpLabel;
        private Label sharpNumber;
        /// <summary>
        /// One slider per command offset, each starting at 50 in the designer; its value minus
        /// CenterMark is the offset sent to the command.
        /// </summary>
        private HSkinnedSlider red1;
        /// <summary>
        /// Nudge buttons repeat while held, after 1000 ms and then every 333 ms per the designer,
        /// and each step moves its slider by one.
        /// </summary>
        private TransparentButton nudgeRightRed;
        private TransparentButton nudgeLeftRed;
        private TransparentButton sharpCenter;
        private TransparentButton contrastCenter;
        private TransparentButton brightnessCenter;
        private TransparentButton hueCenter;
        private TransparentButton saturationCenter;
        private TransparentButton tempCenter;
        private TransparentButton blueCenter;
        private TransparentButton greenCenter;
        private HSkinnedSlider sharp1;
        private HSkinnedSlider contrast1;
        private HSkinnedSlider brightness1;
        private HSkinnedSlider hue1;
        private HSkinnedSlider saturation1;
        private HSkinnedSlider temp1;
        private HSkinnedSlider blue1;
        private HSkinnedSlider green1;
        private TransparentButton nudgeLeftSharp;
        private TransparentButton nudgeLeftContrast;
        private TransparentButton nudgeLeftBrightness;
        private TransparentButton nudgeLeftHue;
        private TransparentButton nudgeLeftSaturation;
        private TransparentButton nudgeLeftTemp;
        private TransparentButton nudgeLeftBlue;
        private TransparentButton nudgeLeftGreen;
        private TransparentButton nudgeRightSharp;
        private TransparentButton nudgeRightContrast;
        private TransparentButton nudgeRightBrightness;
        private TransparentButton nudgeRightHue;
        private TransparentButton nudgeRightSaturation;
        private TransparentButton nudgeRightTemp;
        private TransparentButton nudgeRightBlue;
        private TransparentButton nudgeRightGreen;
        /// <summary>
        /// Tracker images shared by all nine sliders.
        /// </summary>
        private ImageListEx imageListEx1;

		/// <summary>
		/// Read only by ok_Click; UpdateDisplay sets it on any slider change, and the constructor
		/// and reset_Click clear it after their own slider assignments.
		/// </summary>
		private bool _imageChanged;

		private AppData _appData;
		/// <summary>
		/// The object being edited; its offset fields hold the latest slider values whichever way
		/// the dialog closes, while UserInitialized is set only by an OK after a change.
		/// </summary>
		private AdjustColorCommand _command;
        /// <summary>
        /// Either the command's own image, shared with the command, or one this form loaded from
        /// the command's file and must free itself.
        /// </summary>
        private PFImage _image;

		/// <summary>
		/// Modal dialog that edits the settings of an AdjustColorCommand while showing an adjusted
		/// preview beside an unadjusted copy of the photo.
		/// </summary>
		public LightColor(AppData appData, AdjustColorCommand command)
		{
            // Declared outside the try so the finally can close the busy form even when control
            // creation or image loading throws.
            BusyForm roboWait = null;
            try
            {
                roboWait = new BusyForm("Edit Photo");
                roboWait.Show();
                // Lets the busy form paint before the slow control creation and image load below
                // block the UI thread.
                Application.DoEvents();
                // Creates the boxes, sliders and buttons, so it has to run before any of them are
                // touched below.
                InitializeComponent();
                _appData = appData;
                _command = command;
                preview.ImageComments = "IMAGEBOX_LICENSE_KEY_PLACEHOLDER";
                original.ImageComments = "IMAGEBOX_LICENSE_KEY_PLACEHOLDER";
                preview.MouseFunction = MouseFunctionType.eRoam;
                original.MouseFunction = MouseFunctionType.eRoam;

                // Sizes both boxes from the designer's Width before any image is loaded; later
                // size changes rerun it through Form_Resize.
                FormLayout();

                // A command-supplied image is used as is; otherwise the form loads its own from
                // the file, and Dispose relies on this split to decide who frees it.
                if (_command.Image != null)
                {
                    _image = _command.Image;
                }
                else
                {
                    // Without an image on the command, its FileInfo must point at a readable
                    // photo, since the path comes only from there.
                    _image = new PFImage(_command.FileInfo.FullName);
                }

                // A GDI+ Bitmap is built from the photo's HBITMAP so ImageUtil can scale it.
                Bitmap image = NativeStandIn.Gdi.FromHbitmap(_image.GetHBitmap());

                // Both boxes show a copy scaled to fit a square half the primary screen's width,
                // so a 1920-wide screen gives at most 960 x 960 regardless of the photo's size.
                Bitmap scaledim = (Bitmap)ImageUtil.Copy((System.Drawing.Image)image, 
                    ImageUtil.FitRectangleInside(new Size(Screen.PrimaryScreen.Bounds.Width/2, Screen.PrimaryScreen.Bounds.Width/2), image.Size));
                // The box takes the scaled copy's GDI handle, cast to int.
                original.LoadBitmap((int)NativeStandIn.Gdi.GetHbitmap(scaledim));

                // The preview gets its own copy so adjusting it leaves the original box untouched.
                Bitmap scaledim2 = (Bitmap)ImageUtil.Copy((System.Drawing.Image)scaledim);
                preview.LoadBitmap((int)NativeStandIn.Gdi.GetHbitmap(scaledim2));

                // The full-size bitmap is no longer needed once both scaled copies are loaded.
                image.Dispose();

                // Centred, a scaled copy smaller than its box sits in the middle of it rather than
                // in a corner.
                preview.CenterImage = true;
                original.CenterImage = true;

                // Setting each slider can raise ValueChange and run UpdateDisplay, which marks the
                // image changed; that is why the flag is cleared only after all of them.
                brightness1.Value = CenterMark;
                hue1.Value = CenterMark;
                contrast1.Value = CenterMark;
                saturation1.Value = CenterMark;
                red1.Value = CenterMark;
                green1.Value = CenterMark;
                blue1.Value = CenterMark;
                temp1.Value = CenterMark;
                sharp1.Value = CenterMark;

                // true.Equals is false for a missing or non-boolean setting, so only an explicit
                // true maximizes the form.
                if (true.Equals(Config.GetValue("Full Screen Editing")))
                {
                    Left = 0;
                    Top = 0;
                    WindowState = FormWindowState.Maximized;
                }
                // Must stay after the slider setup so that opening the dialog alone does not count
                // as an edit.
                _imageChanged = false;
                
            }
			finally
            {
                // Runs on success and on failure; an exception from construction still reaches the
                // caller after the busy form closes.
                if (roboWait != null)
                    roboWait.Close();
            }
        }

        /// <summary>
        /// Runs on every size change, including the maximize from the full-screen setting, so both
        /// boxes keep filling their halves.
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            FormLayout();
        }

	    /// <summary>
	    /// Splits the form width between preview and original and fills the height down to the
	    /// preview label. With Width 800 each box is 800/2 - 12 = 388 wide.
	    /// </summary>
	    private void FormLayout()
        {
            const int pad = 4;

            // Uses the outer Width, borders included, so each box is half of it less 12 pixels.
            int group = Width;
            int width = group/2 - (3 * pad);
            // previewLabel is anchored to the bottom, so its Top follows the form height; at the
            // designer's 278 the boxes are 270 high.
            int height = previewLabel.Top - (2*pad);
            preview.Top = pad;
            // With Width 800 the preview spans x 7 to 395 and the original starts 4 pixels later
            // at 399, ending at 787.
            preview.Left = pad+3;
            preview.Width = width;
            preview.Height = height;

            original.Top = pad;
            original.Left = preview.Right + pad;
            original.Width = width;
            original.Height = height;
        }

        /// <summary>
        /// Raised by F1 or by the title-bar help button, which the designer turns on with
        /// HelpButton.
        /// </summary>
        private void HelpRequested_Click(object sender, HelpEventArgs hlpevent)
        {
            QuickHelp.ShowTopic("LightColor");
        }

        /// <summary>
        /// Slider position that means "no change"; it matches the designer's initial Value of 50.
        /// Each setting is the slider value minus this, so 73 becomes +23 and 50 becomes 0.
        /// </summary>
        const int CenterMark = 50;
		private void ok_Click(object sender, System.EventArgs e)
		{
			// With no slider moved since opening or the last reset, the dialog reports Cancel so
			// the caller does not apply the command.
			if ( _imageChanged  == false )
			{
				DialogResult = DialogResult.Cancel;
			}
			else
			{
                // Marks the command as configured by the user before reporting OK.
                _command.UserInitialized = true;   
                DialogResult = DialogResult.OK;
            }
            // Close ends the modal loop with whichever DialogResult was set above.
            Close();

        }

        /// <summary>
        /// The designer gives this button a DialogResult of Cancel, so the dialog reports Cancel
        /// and UserInitialized is left as it was.
        /// </summary>
        private void cancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refreshes the offset labels, copies the offsets into the command and re-renders the
        /// preview. Runs on every slider change.
        /// </summary>
        private void UpdateDisplay()
        {
            // Each label shows the signed offset: slider 30 shows -20, slider 50 shows 0.
            hueNumber.Text = (hue1.Value - CenterMark).ToString();
            saturationNumber.Text = (saturation1.Value - CenterMark).ToString();
            brightnessNumber.Text = (brightness1.Value - CenterMark).ToString();
            contrastNumber.Text = (contrast1.Value - CenterMark).ToString();

            redNumber.Text = (red1.Value - CenterMark).ToString();
            greenNumber.Text = (green1.Value - CenterMark).ToString();
            blueNumber.Text = (blue1.Value - CenterMark).ToString();
            tempNumber.Text = (temp1.Value - CenterMark).ToString();
            sharpNumber.Text = (sharp1.Value - CenterMark).ToString();

            // The preview is reloaded from the unadjusted original first, so AdjustColor always
            // starts from the source pixels and successive changes do not stack.
            preview.LoadDIB(original.GetDIB());

            // The command fields are set before AdjustColor so the preview reflects the current
            // slider positions.
            _command.Brightness = (short) (brightness1.Value - CenterMark);
            // Each offset is narrowed to short, the type the command fields take.
            _command.Contrast = (short) (contrast1.Value - CenterMark);
            _command.Hue = (short) (hue1.Value - CenterMark);
            _command.Saturation = (short) (saturation1.Value - CenterMark);

            _command.Red = (short) (red1.Value - CenterMark);
            _command.Green = (short) (green1.Value - CenterMark);
            _command.Blue = (short) (blue1.Value - CenterMark);
            _command.Temperature = (short) (temp1.Value - CenterMark);
            _command.Sharpness = (short) (sharp1.Value - CenterMark);

            // AdjustColor gets the preview wrapped as an IImageBox2 and works on the pixels just
            // reloaded into it, using the fields set above.
            IImageBox2 box = new PolyClass(preview);
            _command.AdjustColor(box);

            // Any slider change, including a return to the centre, counts as a change for
            // ok_Click.
            _imageChanged = true;
        }

        /// <summary>
        /// Unlike reset_Click, the centre handlers never clear _imageChanged, so after centring a
        /// moved slider OK still reports OK.
        /// </summary>
        private void brightnessCenter_Click(object sender, EventArgs e)
        {
            brightness1.Value = CenterMark;
        }

        private void hueCenter_Click(object sender, EventArgs e)
        {
            hue1.Value = CenterMark;
        }

        private void contrastCenter_Click(object sender, EventArgs e)
        {
            contrast1.Value = CenterMark;
        }

        private void saturationCenter_Click(object sender, EventArgs e)
        {
            saturation1.Value = CenterMark;
        }

        private void redCenter_Click(object sender, EventArgs e)
        {
            red1.Value = CenterMark;
        }

        private void greenCenter_Click(object sender, EventArgs e)
        {
            green1.Value = CenterMark;
        }

        private void blueCenter_Click(object sender, EventArgs e)
        {
            blue1.Value = CenterMark;
        }

        private void tempCenter_Click(object sender, EventArgs e)
        {
            temp1.Value = CenterMark;
        }

        private void sharpCenter_Click(object sender, EventArgs e)
        {
            sharp1.Value = CenterMark;
        }

        /// <summary>
        /// Each ValueChanged handler lifts a negative slider value to 0 before refreshing, so the
        /// lowest offset sent is -CenterMark (-50).
        /// </summary>
        private void hue_ValueChanged(object sender, EventArgs e)
        {
            if (hue1.Value < 0)
            {
                hue1.Value = 0;
            }
            // UpdateDisplay recomputes all nine offsets whichever slider changed, so one call
            // keeps the labels, command and preview consistent.
            UpdateDisplay();
        }

        private void saturation_ValueChanged(object sender, EventArgs e)
        {
            if (saturation1.Value < 0)
            {
                saturation1.Value = 0;
            }
            UpdateDisplay();
        }

        private void contrast_ValueChanged(object sender, EventArgs e)
        {
            if (contrast1.Value < 0)
            {
                contrast1.Value = 0;
            }
            UpdateDisplay();
        }

        private void brightness_ValueChanged(object sender, EventArgs e)
        {
            if (brightness1.Value < 0)
            {
                brightness1.Value = 0;
            }
            UpdateDisplay();
        }

        /// <summary>
        /// Same clamp-then-refresh pattern as the other ValueChanged handlers, applied to the red
        /// slider.
        /// </summary>
        private void red_ValueChanged(object sender, EventArgs e)
        {
            if (red1.Value < 0)
            {
                red1.Value = 0;
            }
            UpdateDisplay();
        }

        private void temp_ValueChanged(object sender, EventArgs e)
        {
            if (temp1.Value < 0)
            {
                temp1.Value = 0;
            }
            UpdateDisplay();
        }

        private void green_ValueChanged(object sender, EventArgs e)
        {
            if (green1.Value < 0)
            {
                green1.Value = 0;
            }
            UpdateDisplay();
        }

        private void blue_ValueChanged(object sender, EventArgs e)
        {
            if (blue1.Value < 0)
            {
                blue1.Value = 0;
            }
            UpdateDisplay();
        }

        /// <summary>
        /// Sharpness follows the same rule; its offset reaches the command's Sharpness field
        /// through UpdateDisplay.
        /// </summary>
        private void sharp_ValueChanged(object sender, EventArgs e)
        {
            if (sharp1.Value < 0)
            {
                sharp1.Value = 0;
            }
            UpdateDisplay();
        }

        /// <summary>
        /// Centres every slider, each of which refreshes the preview back to the unadjusted image.
        /// </summary>
        private void reset_Click(object sender, EventArgs e)
        {
            // Each assignment can run its own UpdateDisplay pass, so a reset may re-render the
            // preview up to nine times before it settles on the unadjusted image.
            hue1.Value = CenterMark;
            contrast1.Value = CenterMark;
            saturation1.Value = CenterMark;
            brightness1.Value = CenterMark;
            red1.Value = CenterMark;
            green1.Value = CenterMark;
            blue1.Value = CenterMark;
            temp1.Value = CenterMark;
            sharp1.Value = CenterMark;
            // Cleared last because the slider resets above set it through UpdateDisplay.
            _imageChanged=false;
        }

        /// <summary>
        /// Each nudge handler steps its slider by one, guarded by Minimum and Maximum so holding
        /// the repeating button stops at the end of the range; the change then refreshes through
        /// ValueChanged.
        /// </summary>
        private void nudgeLeftRed_Click(object sender, EventArgs e)
        {
            // From 50, one left click gives 49, so redNumber shows -1 and the command's Red
            // becomes -1 after the refresh.
            if (red1.Value > red1.Minimum)
            {
                red1.Value--;
            }
        }

        private void nudgeRightRed_Click(object sender, EventArgs e)
        {
            // A right click at Maximum does nothing, so a held button stops adding steps once the
            // end of the range is reached.
            if (red1.Value < red1.Maximum)
            {
                red1.Value++;
            }
        }

        private void nudgeLeftGreen_Click(object sender, EventArgs e)
        {
            if (green1.Value > green1.Minimum)
            {
                green1.Value--;
            }
        }

        private void nudgeRightGreen_Click(object sender, EventArgs e)
        {
            if (green1.Value < green1.Maximum)
            {
                green1.Value++;
            }
        }

        private void nudgeLeftBlue_Click(object sender, EventArgs e)
        {
            if (blue1.Value > blue1.Minimum)
            {
                blue1.Value--;
            }
        }

        private void nudgeRightBlue_Click(object sender, EventArgs e)
        {
            if (blue1.Value < blue1.Maximum)
            {
                blue1.Value++;
            }
        }

        private void nudgeLeftTemp_Click(object sender, EventArgs e)
        {
            if (temp1.Value > temp1.Minimum)
            {
                temp1.Value--;
            }
        }

        private void nudgeRightTemp_Click(object sender, EventArgs e)
        {
            if (temp1.Value < temp1.Maximum)
            {
                temp1.Value++;
            }
        }

        private void nudgeLeftSaturation_Click(object sender, EventArgs e)
        {
            if (saturation1.Value > saturation1.Minimum)
            {
                saturation1.Value--;
            }
        }

        private void nudgeRightSaturation_Click(object sender, EventArgs e)
        {
            if (saturation1.Value < saturation1.Maximum)
            {
                saturation1.Value++;
            }
        }

        private void nudgeLeftHue_Click(object sender, EventArgs e)
        {
            if (hue1.Value > hue1.Minimum)
            {
                hue1.Value--;
            }
        }

        private void nudgeRightHue_Click(object sender, EventArgs e)
        {
            if (hue1.Value < hue1.Maximum)
            {
                hue1.Value++;
            }
        }

        private void nudgeLeftBrightness_Click(object sender, EventArgs e)
        {
            if (brightness1.Value > brightness1.Minimum)
            {
                brightness1.Value--;
            }
        }

        private void nudgeRightBrightness_Click(object sender, EventArgs e)
        {
            if (brightness1.Value < brightness1.Maximum)
            {
                brightness1.Value++;
            }
        }

        private void nudgeLeftContrast_Click(object sender, EventArgs e)
        {
            if (contrast1.Value > contrast1.Minimum)
            {
                contrast1.Value--;
            }
        }

        private void nudgeRightContrast_Click(object sender, EventArgs e)
        {
            if (contrast1.Value < contrast1.Maximum)
            {
                contrast1.Value++;
            }
        }

        private void nudgeLeftSharp_Click(object sender, EventArgs e)
        {
            if (sharp1.Value > sharp1.Minimum)
            {
                sharp1.Value--;
            }
        }

        /// <summary>
        /// With RepeatOnHold, a held right-sharpness button keeps calling this every 333 ms until
        /// the guard stops it at Maximum.
        /// </summary>
        private void nudgeRightSharp_Click(object sender, EventArgs e)
        {
            if (sharp1.Value < sharp1.Maximum)
            {
                sharp1.Value++;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an image this form loaded from file is freed here; an image supplied through
            // the command is left for its owner.
            if(_command.Image == null && _image != null)
                _image.Dispose();

			// The image boxes are unloaded before the base disposes the controls.
			if (preview != null)
			{
                // The image boxes hold the loaded bitmaps, so they are unloaded here rather than
                // left to the controls' own disposal.
                preview.Unload();
			}

			if (original != null)
			{
                original.Unload();
			}

            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightColor));
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.originalLabel = new System.Windows.Forms.Label();
            this.previewLabel = new System.Windows.Forms.Label();
            this.preview = new AxPolyImageProLib.AxImageBox2();
            this.original = new AxPolyImageProLib.AxImageBox2();
            this.brightnessNumber = new System.Windows.Forms.Label();
            this.contrastNumber = new System.Windows.Forms.Label();
            this.hueNumber = new System.Windows.Forms.Label();
            this.saturationNumber = new System.Windows.Forms.Label();
            this.reset = new System.Windows.Forms.Button();
            this.greenLabel = new System.Windows.Forms.Label();
            this.redLabel = new System.Windows.Forms.Label();
            this.redNumber = new System.Windows.Forms.Label();
            this.greenNumber = new System.Windows.Forms.Label();
            this.blueNumber = new System.Windows.Forms.Label();
            this.blueLabel = new System.Windows.Forms.Label();
            this.tempLabel = new System.Windows.Forms.Label();
            this.tempNumber = new System.Windows.Forms.Label();
            this.sharpLabel = new System.Windows.Forms.Label();
            this.sharpNumber = new System.Windows.Forms.Label();
            this.nudgeRightRed = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeLeftRed = new Normero.PhotoFinale.Controls.TransparentButton();
            this.red1 = new SharpLibrary.WinControls.HSkinnedSlider();
            this.imageListEx1 = new SharpLibrary.WinControls.ImageListEx();
            this.redCenter = new Normero.PhotoFinale.Controls.TransparentButton();
            this.sharpCenter = new Normero.PhotoFinale.Controls.TransparentButton();
            this.contrastCenter = new Normero.PhotoFinale.Controls.TransparentButton();
            this.brightnessCenter = new Normero.PhotoFinale.Controls.TransparentButton();
            this.hueCenter = new Normero.PhotoFinale.Controls.TransparentButton();
            this.saturationCenter = new Normero.PhotoFinale.Controls.TransparentButton();
            this.tempCenter = new Normero.PhotoFinale.Controls.TransparentButton();
            this.blueCenter = new Normero.PhotoFinale.Controls.TransparentButton();
            this.greenCenter = new Normero.PhotoFinale.Controls.TransparentButton();
            this.sharp1 = new SharpLibrary.WinControls.HSkinnedSlider();
            this.contrast1 = new SharpLibrary.WinControls.HSkinnedSlider();
            this.brightness1 = new SharpLibrary.WinControls.HSkinnedSlider();
            this.hue1 = new SharpLibrary.WinControls.HSkinnedSlider();
            this.saturation1 = new SharpLibrary.WinControls.HSkinnedSlider();
            this.temp1 = new SharpLibrary.WinControls.HSkinnedSlider();
            this.blue1 = new SharpLibrary.WinControls.HSkinnedSlider();
            this.green1 = new SharpLibrary.WinControls.HSkinnedSlider();
            this.nudgeLeftSharp = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeLeftContrast = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeLeftBrightness = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeLeftHue = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeLeftSaturation = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeLeftTemp = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeLeftBlue = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeLeftGreen = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeRightSharp = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeRightContrast = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeRightBrightness = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeRightHue = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeRightSaturation = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeRightTemp = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeRightBlue = new Normero.PhotoFinale.Controls.TransparentButton();
            this.nudgeRightGreen = new Normero.PhotoFinale.Controls.TransparentButton();
            ((System.ComponentModel.ISupportInitialize)(this.preview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.original)).BeginInit();
            this.SuspendLayout();
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok.Location = new System.Drawing.Point(711, 411);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 26);
            this.ok.TabIndex = 0;
            this.ok.Text = "OK";
            this.ok.UseVisualStyleBackColor = false;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel.Location = new System.Drawing.Point(711, 442);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 26);
            this.cancel.TabIndex = 1;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = false;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.Location = new System.Drawing.Point(281, 383);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 18);
            this.label2.TabIndex = 20;
            this.label2.Text = "Saturation:";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label3.Location = new System.Drawing.Point(281, 450);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 18);
            this.label3.TabIndex = 24;
            this.label3.Text = "Hue:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label4.Location = new System.Drawing.Point(51, 383);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "Contrast:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label5.Location = new System.Drawing.Point(51, 316);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 18);
            this.label5.TabIndex = 4;
            this.label5.Text = "Brightness:";
            // 
            // originalLabel
            // 
            this.originalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.originalLabel.Location = new System.Drawing.Point(689, 278);
            this.originalLabel.Name = "originalLabel";
            this.originalLabel.Size = new System.Drawing.Size(97, 18);
            this.originalLabel.TabIndex = 1;
            this.originalLabel.Text = "Original Photo";
            this.originalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // previewLabel
            // 
            this.previewLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.previewLabel.Location = new System.Drawing.Point(9, 278);
            this.previewLabel.Name = "previewLabel";
            this.previewLabel.Size = new System.Drawing.Size(56, 18);
            this.previewLabel.TabIndex = 0;
            this.previewLabel.Text = "Preview";
            // 
            // preview
            // 
            this.preview.Location = new System.Drawing.Point(0, 0);
            this.preview.Name = "preview";
            this.preview.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("preview.OcxState")));
            this.preview.Size = new System.Drawing.Size(321, 263);
            this.preview.TabIndex = 43;
            this.preview.TabStop = false;
            // 
            // original
            // 
            this.original.Location = new System.Drawing.Point(0, 0);
            this.original.Name = "original";
            this.original.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("original.OcxState")));
            this.original.Size = new System.Drawing.Size(321, 263);
            this.original.TabIndex = 17;
            this.original.TabStop = false;
            // 
            // brightnessNumber
            // 
            this.brightnessNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.brightnessNumber.Location = new System.Drawing.Point(161, 316);
            this.brightnessNumber.Name = "brightnessNumber";
            this.brightnessNumber.Size = new System.Drawing.Size(37, 17);
            this.brightnessNumber.TabIndex = 5;
            this.brightnessNumber.Text = "0";
            this.brightnessNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // contrastNumber
            // 
            this.contrastNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.contrastNumber.Location = new System.Drawing.Point(161, 383);
            this.contrastNumber.Name = "contrastNumber";
            this.contrastNumber.Size = new System.Drawing.Size(37, 17);
            this.contrastNumber.TabIndex = 10;
            this.contrastNumber.Text = "0";
            this.contrastNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // hueNumber
            // 
            this.hueNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.hueNumber.Location = new System.Drawing.Point(391, 450);
            this.hueNumber.Name = "hueNumber";
            this.hueNumber.Size = new System.Drawing.Size(38, 17);
            this.hueNumber.TabIndex = 25;
            this.hueNumber.Text = "0";
            this.hueNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // saturationNumber
            // 
            this.saturationNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.saturationNumber.Location = new System.Drawing.Point(391, 383);
            this.saturationNumber.Name = "saturationNumber";
            this.saturationNumber.Size = new System.Drawing.Size(38, 17);
            this.saturationNumber.TabIndex = 21;
            this.saturationNumber.Text = "0";
            this.saturationNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // reset
            // 
            this.reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.reset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.reset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.reset.Location = new System.Drawing.Point(711, 490);
            this.reset.Name = "reset";
            this.reset.Size = new System.Drawing.Size(75, 26);
            this.reset.TabIndex = 2;
            this.reset.Text = "&Reset";
            this.reset.UseVisualStyleBackColor = false;
            this.reset.Click += new System.EventHandler(this.reset_Click);
            // 
            // greenLabel
            // 
            this.greenLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.greenLabel.Location = new System.Drawing.Point(507, 383);
            this.greenLabel.Name = "greenLabel";
            this.greenLabel.Size = new System.Drawing.Size(98, 18);
            this.greenLabel.TabIndex = 33;
            this.greenLabel.Text = "Green:";
            // 
            // redLabel
            // 
            this.redLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.redLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.redLabel.Location = new System.Drawing.Point(507, 316);
            this.redLabel.Name = "redLabel";
            this.redLabel.Size = new System.Drawing.Size(69, 18);
            this.redLabel.TabIndex = 28;
            this.redLabel.Text = "Red:";
            // 
            // redNumber
            // 
            this.redNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.redNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.redNumber.Location = new System.Drawing.Point(617, 316);
            this.redNumber.Name = "redNumber";
            this.redNumber.Size = new System.Drawing.Size(38, 17);
            this.redNumber.TabIndex = 30;
            this.redNumber.Text = "0";
            this.redNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // greenNumber
            // 
            this.greenNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.greenNumber.Location = new System.Drawing.Point(617, 383);
            this.greenNumber.Name = "greenNumber";
            this.greenNumber.Size = new System.Drawing.Size(38, 17);
            this.greenNumber.TabIndex = 34;
            this.greenNumber.Text = "0";
            this.greenNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // blueNumber
            // 
            this.blueNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.blueNumber.Location = new System.Drawing.Point(617, 450);
            this.blueNumber.Name = "blueNumber";
            this.blueNumber.Size = new System.Drawing.Size(38, 17);
            this.blueNumber.TabIndex = 39;
            this.blueNumber.Text = "0";
            this.blueNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // blueLabel
            // 
            this.blueLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.blueLabel.Location = new System.Drawing.Point(507, 450);
            this.blueLabel.Name = "blueLabel";
            this.blueLabel.Size = new System.Drawing.Size(98, 18);
            this.blueLabel.TabIndex = 36;
            this.blueLabel.Text = "Blue:";
            // 
            // tempLabel
            // 
            this.tempLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tempLabel.ForeColor = System.Drawing.Color.Black;
            this.tempLabel.Location = new System.Drawing.Point(281, 316);
            this.tempLabel.Name = "tempLabel";
            this.tempLabel.Size = new System.Drawing.Size(98, 18);
            this.tempLabel.TabIndex = 16;
            this.tempLabel.Text = "Temperature:";
            // 
            // tempNumber
            // 
            this.tempNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tempNumber.Location = new System.Drawing.Point(391, 316);
            this.tempNumber.Name = "tempNumber";
            this.tempNumber.Size = new System.Drawing.Size(38, 17);
            this.tempNumber.TabIndex = 17;
            this.tempNumber.Text = "0";
            this.tempNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // sharpLabel
            // 
            this.sharpLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.sharpLabel.Location = new System.Drawing.Point(51, 450);
            this.sharpLabel.Name = "sharpLabel";
            this.sharpLabel.Size = new System.Drawing.Size(96, 18);
            this.sharpLabel.TabIndex = 12;
            this.sharpLabel.Text = "Sharpness:";
            // 
            // sharpNumber
            // 
            this.sharpNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.sharpNumber.Location = new System.Drawing.Point(161, 450);
            this.sharpNumber.Name = "sharpNumber";
            this.sharpNumber.Size = new System.Drawing.Size(37, 17);
            this.sharpNumber.TabIndex = 13;
            this.sharpNumber.Text = "0";
            this.sharpNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudgeRightRed
            // 
            this.nudgeRightRed.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeRightRed.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeRightRed.BackColor = System.Drawing.Color.Transparent;
            this.nudgeRightRed.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeRightRed.ButtonImage")));
            this.nudgeRightRed.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeRightRed.ButtonImageHover")));
            this.nudgeRightRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeRightRed.Image = null;
            this.nudgeRightRed.Location = new System.Drawing.Point(657, 341);
            this.nudgeRightRed.Name = "nudgeRightRed";
            this.nudgeRightRed.PadLeft = 0;
            this.nudgeRightRed.PadMiddle = -2;
            this.nudgeRightRed.PadTop = 0;
            this.nudgeRightRed.RepeatOnHold = true;
            this.nudgeRightRed.RepeatOnHoldInitialDelay = 1000;
            this.nudgeRightRed.RepeatOnHoldInterval = 333;
            this.nudgeRightRed.ShowPress = true;
            this.nudgeRightRed.Size = new System.Drawing.Size(10, 12);
            this.nudgeRightRed.TabIndex = 46;
            this.nudgeRightRed.Tooltip = "";
            this.nudgeRightRed.Click += new System.EventHandler(this.nudgeRightRed_Click);
            // 
            // nudgeLeftRed
            // 
            this.nudgeLeftRed.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeLeftRed.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeLeftRed.BackColor = System.Drawing.Color.Transparent;
            this.nudgeLeftRed.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeLeftRed.ButtonImage")));
            this.nudgeLeftRed.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeLeftRed.ButtonImageHover")));
            this.nudgeLeftRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeLeftRed.Image = null;
            this.nudgeLeftRed.Location = new System.Drawing.Point(497, 341);
            this.nudgeLeftRed.Name = "nudgeLeftRed";
            this.nudgeLeftRed.PadLeft = 0;
            this.nudgeLeftRed.PadMiddle = -4;
            this.nudgeLeftRed.PadTop = 0;
            this.nudgeLeftRed.RepeatOnHold = true;
            this.nudgeLeftRed.RepeatOnHoldInitialDelay = 1000;
            this.nudgeLeftRed.RepeatOnHoldInterval = 333;
            this.nudgeLeftRed.ShowPress = true;
            this.nudgeLeftRed.Size = new System.Drawing.Size(10, 12);
            this.nudgeLeftRed.TabIndex = 47;
            this.nudgeLeftRed.Tooltip = "";
            this.nudgeLeftRed.Click += new System.EventHandler(this.nudgeLeftRed_Click);
            // 
            // red1
            // 
            this.red1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.red1.Location = new System.Drawing.Point(507, 331);
            this.red1.Name = "red1";
            this.red1.Size = new System.Drawing.Size(150, 33);
            this.red1.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("red1.SliderBackground")));
            this.red1.TabIndex = 51;
            this.red1.Text = "hSkinnedSlider2";
            this.red1.TrackerImageList = this.imageListEx1;
            this.red1.Value = 50;
            this.red1.ValueChange += new System.EventHandler(this.red_ValueChanged);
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
            // redCenter
            // 
            this.redCenter.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.redCenter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.redCenter.BackColor = System.Drawing.Color.Transparent;
            this.redCenter.ButtonImage = ((System.Drawing.Image)(resources.GetObject("redCenter.ButtonImage")));
            this.redCenter.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("redCenter.ButtonImageHover")));
            this.redCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.redCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.redCenter.Image = null;
            this.redCenter.Location = new System.Drawing.Point(577, 363);
            this.redCenter.Name = "redCenter";
            this.redCenter.PadLeft = 0;
            this.redCenter.PadMiddle = -4;
            this.redCenter.PadTop = 0;
            this.redCenter.RepeatOnHold = false;
            this.redCenter.RepeatOnHoldInitialDelay = 1000;
            this.redCenter.RepeatOnHoldInterval = 333;
            this.redCenter.ShowPress = true;
            this.redCenter.Size = new System.Drawing.Size(11, 10);
            this.redCenter.TabIndex = 52;
            this.redCenter.Tooltip = "";
            this.redCenter.Click += new System.EventHandler(this.redCenter_Click);
            // 
            // sharpCenter
            // 
            this.sharpCenter.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.sharpCenter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.sharpCenter.BackColor = System.Drawing.Color.Transparent;
            this.sharpCenter.ButtonImage = ((System.Drawing.Image)(resources.GetObject("sharpCenter.ButtonImage")));
            this.sharpCenter.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("sharpCenter.ButtonImageHover")));
            this.sharpCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.sharpCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.sharpCenter.Image = null;
            this.sharpCenter.Location = new System.Drawing.Point(121, 497);
            this.sharpCenter.Name = "sharpCenter";
            this.sharpCenter.PadLeft = 0;
            this.sharpCenter.PadMiddle = -4;
            this.sharpCenter.PadTop = 0;
            this.sharpCenter.RepeatOnHold = false;
            this.sharpCenter.RepeatOnHoldInitialDelay = 1000;
            this.sharpCenter.RepeatOnHoldInterval = 333;
            this.sharpCenter.ShowPress = true;
            this.sharpCenter.Size = new System.Drawing.Size(11, 10);
            this.sharpCenter.TabIndex = 53;
            this.sharpCenter.Tooltip = "";
            this.sharpCenter.Click += new System.EventHandler(this.sharpCenter_Click);
            // 
            // contrastCenter
            // 
            this.contrastCenter.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.contrastCenter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.contrastCenter.BackColor = System.Drawing.Color.Transparent;
            this.contrastCenter.ButtonImage = ((System.Drawing.Image)(resources.GetObject("contrastCenter.ButtonImage")));
            this.contrastCenter.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("contrastCenter.ButtonImageHover")));
            this.contrastCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.contrastCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.contrastCenter.Image = null;
            this.contrastCenter.Location = new System.Drawing.Point(121, 431);
            this.contrastCenter.Name = "contrastCenter";
            this.contrastCenter.PadLeft = 0;
            this.contrastCenter.PadMiddle = -4;
            this.contrastCenter.PadTop = 0;
            this.contrastCenter.RepeatOnHold = false;
            this.contrastCenter.RepeatOnHoldInitialDelay = 1000;
            this.contrastCenter.RepeatOnHoldInterval = 333;
            this.contrastCenter.ShowPress = true;
            this.contrastCenter.Size = new System.Drawing.Size(11, 10);
            this.contrastCenter.TabIndex = 54;
            this.contrastCenter.Tooltip = "";
            this.contrastCenter.Click += new System.EventHandler(this.contrastCenter_Click);
            // 
            // brightnessCenter
            // 
            this.brightnessCenter.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.brightnessCenter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.brightnessCenter.BackColor = System.Drawing.Color.Transparent;
            this.brightnessCenter.ButtonImage = ((System.Drawing.Image)(resources.GetObject("brightnessCenter.ButtonImage")));
            this.brightnessCenter.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("brightnessCenter.ButtonImageHover")));
            this.brightnessCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.brightnessCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.brightnessCenter.Image = null;
            this.brightnessCenter.Location = new System.Drawing.Point(121, 363);
            this.brightnessCenter.Name = "brightnessCenter";
            this.brightnessCenter.PadLeft = 0;
            this.brightnessCenter.PadMiddle = -4;
            this.brightnessCenter.PadTop = 0;
            this.brightnessCenter.RepeatOnHold = false;
            this.brightnessCenter.RepeatOnHoldInitialDelay = 1000;
            this.brightnessCenter.RepeatOnHoldInterval = 333;
            this.brightnessCenter.ShowPress = true;
            this.brightnessCenter.Size = new System.Drawing.Size(11, 10);
            this.brightnessCenter.TabIndex = 55;
            this.brightnessCenter.Tooltip = "";
            this.brightnessCenter.Click += new System.EventHandler(this.brightnessCenter_Click);
            // 
            // hueCenter
            // 
            this.hueCenter.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.hueCenter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.hueCenter.BackColor = System.Drawing.Color.Transparent;
            this.hueCenter.ButtonImage = ((System.Drawing.Image)(resources.GetObject("hueCenter.ButtonImage")));
            this.hueCenter.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("hueCenter.ButtonImageHover")));
            this.hueCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.hueCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.hueCenter.Image = null;
            this.hueCenter.Location = new System.Drawing.Point(351, 497);
            this.hueCenter.Name = "hueCenter";
            this.hueCenter.PadLeft = 0;
            this.hueCenter.PadMiddle = -4;
            this.hueCenter.PadTop = 0;
            this.hueCenter.RepeatOnHold = false;
            this.hueCenter.RepeatOnHoldInitialDelay = 1000;
            this.hueCenter.RepeatOnHoldInterval = 333;
            this.hueCenter.ShowPress = true;
            this.hueCenter.Size = new System.Drawing.Size(11, 10);
            this.hueCenter.TabIndex = 56;
            this.hueCenter.Tooltip = "";
            this.hueCenter.Click += new System.EventHandler(this.hueCenter_Click);
            // 
            // saturationCenter
            // 
            this.saturationCenter.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.saturationCenter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.saturationCenter.BackColor = System.Drawing.Color.Transparent;
            this.saturationCenter.ButtonImage = ((System.Drawing.Image)(resources.GetObject("saturationCenter.ButtonImage")));
            this.saturationCenter.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("saturationCenter.ButtonImageHover")));
            this.saturationCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.saturationCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.saturationCenter.Image = null;
            this.saturationCenter.Location = new System.Drawing.Point(351, 431);
            this.saturationCenter.Name = "saturationCenter";
            this.saturationCenter.PadLeft = 0;
            this.saturationCenter.PadMiddle = -4;
            this.saturationCenter.PadTop = 0;
            this.saturationCenter.RepeatOnHold = false;
            this.saturationCenter.RepeatOnHoldInitialDelay = 1000;
            this.saturationCenter.RepeatOnHoldInterval = 333;
            this.saturationCenter.ShowPress = true;
            this.saturationCenter.Size = new System.Drawing.Size(11, 10);
            this.saturationCenter.TabIndex = 57;
            this.saturationCenter.Tooltip = "";
            this.saturationCenter.Click += new System.EventHandler(this.saturationCenter_Click);
            // 
            // tempCenter
            // 
            this.tempCenter.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.tempCenter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tempCenter.BackColor = System.Drawing.Color.Transparent;
            this.tempCenter.ButtonImage = ((System.Drawing.Image)(resources.GetObject("tempCenter.ButtonImage")));
            this.tempCenter.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("tempCenter.ButtonImageHover")));
            this.tempCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.tempCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tempCenter.Image = null;
            this.tempCenter.Location = new System.Drawing.Point(351, 363);
            this.tempCenter.Name = "tempCenter";
            this.tempCenter.PadLeft = 0;
            this.tempCenter.PadMiddle = -4;
            this.tempCenter.PadTop = 0;
            this.tempCenter.RepeatOnHold = false;
            this.tempCenter.RepeatOnHoldInitialDelay = 1000;
            this.tempCenter.RepeatOnHoldInterval = 333;
            this.tempCenter.ShowPress = true;
            this.tempCenter.Size = new System.Drawing.Size(11, 10);
            this.tempCenter.TabIndex = 58;
            this.tempCenter.Tooltip = "";
            this.tempCenter.Click += new System.EventHandler(this.tempCenter_Click);
            // 
            // blueCenter
            // 
            this.blueCenter.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.blueCenter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.blueCenter.BackColor = System.Drawing.Color.Transparent;
            this.blueCenter.ButtonImage = ((System.Drawing.Image)(resources.GetObject("blueCenter.ButtonImage")));
            this.blueCenter.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("blueCenter.ButtonImageHover")));
            this.blueCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.blueCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.blueCenter.Image = null;
            this.blueCenter.Location = new System.Drawing.Point(577, 497);
            this.blueCenter.Name = "blueCenter";
            this.blueCenter.PadLeft = 0;
            this.blueCenter.PadMiddle = -4;
            this.blueCenter.PadTop = 0;
            this.blueCenter.RepeatOnHold = false;
            this.blueCenter.RepeatOnHoldInitialDelay = 1000;
            this.blueCenter.RepeatOnHoldInterval = 333;
            this.blueCenter.ShowPress = true;
            this.blueCenter.Size = new System.Drawing.Size(11, 10);
            this.blueCenter.TabIndex = 59;
            this.blueCenter.Tooltip = "";
            this.blueCenter.Click += new System.EventHandler(this.blueCenter_Click);
            // 
            // greenCenter
            // 
            this.greenCenter.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.greenCenter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.greenCenter.BackColor = System.Drawing.Color.Transparent;
            this.greenCenter.ButtonImage = ((System.Drawing.Image)(resources.GetObject("greenCenter.ButtonImage")));
            this.greenCenter.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("greenCenter.ButtonImageHover")));
            this.greenCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.greenCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.greenCenter.Image = null;
            this.greenCenter.Location = new System.Drawing.Point(577, 431);
            this.greenCenter.Name = "greenCenter";
            this.greenCenter.PadLeft = 0;
            this.greenCenter.PadMiddle = -4;
            this.greenCenter.PadTop = 0;
            this.greenCenter.RepeatOnHold = false;
            this.greenCenter.RepeatOnHoldInitialDelay = 1000;
            this.greenCenter.RepeatOnHoldInterval = 333;
            this.greenCenter.ShowPress = true;
            this.greenCenter.Size = new System.Drawing.Size(11, 10);
            this.greenCenter.TabIndex = 60;
            this.greenCenter.Tooltip = "";
            this.greenCenter.Click += new System.EventHandler(this.greenCenter_Click);
            // 
            // sharp1
            // 
            this.sharp1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.sharp1.Location = new System.Drawing.Point(51, 465);
            this.sharp1.Name = "sharp1";
            this.sharp1.Size = new System.Drawing.Size(150, 33);
            this.sharp1.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("sharp1.SliderBackground")));
            this.sharp1.TabIndex = 62;
            this.sharp1.Text = "hSkinnedSlider2";
            this.sharp1.TrackerImageList = this.imageListEx1;
            this.sharp1.Value = 50;
            this.sharp1.ValueChange += new System.EventHandler(this.sharp_ValueChanged);
            // 
            // contrast1
            // 
            this.contrast1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.contrast1.Location = new System.Drawing.Point(51, 398);
            this.contrast1.Name = "contrast1";
            this.contrast1.Size = new System.Drawing.Size(150, 33);
            this.contrast1.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("contrast1.SliderBackground")));
            this.contrast1.TabIndex = 63;
            this.contrast1.Text = "hSkinnedSlider2";
            this.contrast1.TrackerImageList = this.imageListEx1;
            this.contrast1.Value = 50;
            this.contrast1.ValueChange += new System.EventHandler(this.contrast_ValueChanged);
            // 
            // brightness1
            // 
            this.brightness1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.brightness1.Location = new System.Drawing.Point(51, 331);
            this.brightness1.Name = "brightness1";
            this.brightness1.Size = new System.Drawing.Size(150, 33);
            this.brightness1.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("brightness1.SliderBackground")));
            this.brightness1.TabIndex = 64;
            this.brightness1.Text = "hSkinnedSlider2";
            this.brightness1.TrackerImageList = this.imageListEx1;
            this.brightness1.Value = 50;
            this.brightness1.ValueChange += new System.EventHandler(this.brightness_ValueChanged);
            // 
            // hue1
            // 
            this.hue1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.hue1.Location = new System.Drawing.Point(281, 465);
            this.hue1.Name = "hue1";
            this.hue1.Size = new System.Drawing.Size(150, 33);
            this.hue1.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("hue1.SliderBackground")));
            this.hue1.TabIndex = 65;
            this.hue1.Text = "hSkinnedSlider2";
            this.hue1.TrackerImageList = this.imageListEx1;
            this.hue1.Value = 50;
            this.hue1.ValueChange += new System.EventHandler(this.hue_ValueChanged);
            // 
            // saturation1
            // 
            this.saturation1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.saturation1.Location = new System.Drawing.Point(281, 398);
            this.saturation1.Name = "saturation1";
            this.saturation1.Size = new System.Drawing.Size(150, 33);
            this.saturation1.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("saturation1.SliderBackground")));
            this.saturation1.TabIndex = 66;
            this.saturation1.Text = "hSkinnedSlider2";
            this.saturation1.TrackerImageList = this.imageListEx1;
            this.saturation1.Value = 50;
            this.saturation1.ValueChange += new System.EventHandler(this.saturation_ValueChanged);
            // 
            // temp1
            // 
            this.temp1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.temp1.Location = new System.Drawing.Point(281, 331);
            this.temp1.Name = "temp1";
            this.temp1.Size = new System.Drawing.Size(150, 33);
            this.temp1.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("temp1.SliderBackground")));
            this.temp1.TabIndex = 67;
            this.temp1.Text = "hSkinnedSlider2";
            this.temp1.TrackerImageList = this.imageListEx1;
            this.temp1.Value = 50;
            this.temp1.ValueChange += new System.EventHandler(this.temp_ValueChanged);
            // 
            // blue1
            // 
            this.blue1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.blue1.Location = new System.Drawing.Point(507, 465);
            this.blue1.Name = "blue1";
            this.blue1.Size = new System.Drawing.Size(150, 33);
            this.blue1.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("blue1.SliderBackground")));
            this.blue1.TabIndex = 68;
            this.blue1.Text = "hSkinnedSlider2";
            this.blue1.TrackerImageList = this.imageListEx1;
            this.blue1.Value = 50;
            this.blue1.ValueChange += new System.EventHandler(this.blue_ValueChanged);
            // 
            // green1
            // 
            this.green1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.green1.Location = new System.Drawing.Point(507, 398);
            this.green1.Name = "green1";
            this.green1.Size = new System.Drawing.Size(150, 33);
            this.green1.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("green1.SliderBackground")));
            this.green1.TabIndex = 69;
            this.green1.Text = "hSkinnedSlider2";
            this.green1.TrackerImageList = this.imageListEx1;
            this.green1.Value = 50;
            this.green1.ValueChange += new System.EventHandler(this.green_ValueChanged);
            // 
            // nudgeLeftSharp
            // 
            this.nudgeLeftSharp.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeLeftSharp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeLeftSharp.BackColor = System.Drawing.Color.Transparent;
            this.nudgeLeftSharp.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeLeftSharp.ButtonImage")));
            this.nudgeLeftSharp.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeLeftSharp.ButtonImageHover")));
            this.nudgeLeftSharp.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeLeftSharp.Image = null;
            this.nudgeLeftSharp.Location = new System.Drawing.Point(41, 475);
            this.nudgeLeftSharp.Name = "nudgeLeftSharp";
            this.nudgeLeftSharp.PadLeft = 0;
            this.nudgeLeftSharp.PadMiddle = -4;
            this.nudgeLeftSharp.PadTop = 0;
            this.nudgeLeftSharp.RepeatOnHold = true;
            this.nudgeLeftSharp.RepeatOnHoldInitialDelay = 1000;
            this.nudgeLeftSharp.RepeatOnHoldInterval = 333;
            this.nudgeLeftSharp.ShowPress = true;
            this.nudgeLeftSharp.Size = new System.Drawing.Size(10, 12);
            this.nudgeLeftSharp.TabIndex = 70;
            this.nudgeLeftSharp.Tooltip = "";
            this.nudgeLeftSharp.Click += new System.EventHandler(this.nudgeLeftSharp_Click);
            // 
            // nudgeLeftContrast
            // 
            this.nudgeLeftContrast.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeLeftContrast.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeLeftContrast.BackColor = System.Drawing.Color.Transparent;
            this.nudgeLeftContrast.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeLeftContrast.ButtonImage")));
            this.nudgeLeftContrast.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeLeftContrast.ButtonImageHover")));
            this.nudgeLeftContrast.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeLeftContrast.Image = null;
            this.nudgeLeftContrast.Location = new System.Drawing.Point(41, 408);
            this.nudgeLeftContrast.Name = "nudgeLeftContrast";
            this.nudgeLeftContrast.PadLeft = 0;
            this.nudgeLeftContrast.PadMiddle = -4;
            this.nudgeLeftContrast.PadTop = 0;
            this.nudgeLeftContrast.RepeatOnHold = true;
            this.nudgeLeftContrast.RepeatOnHoldInitialDelay = 1000;
            this.nudgeLeftContrast.RepeatOnHoldInterval = 333;
            this.nudgeLeftContrast.ShowPress = true;
            this.nudgeLeftContrast.Size = new System.Drawing.Size(10, 12);
            this.nudgeLeftContrast.TabIndex = 71;
            this.nudgeLeftContrast.Tooltip = "";
            this.nudgeLeftContrast.Click += new System.EventHandler(this.nudgeLeftContrast_Click);
            // 
            // nudgeLeftBrightness
            // 
            this.nudgeLeftBrightness.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeLeftBrightness.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeLeftBrightness.BackColor = System.Drawing.Color.Transparent;
            this.nudgeLeftBrightness.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeLeftBrightness.ButtonImage")));
            this.nudgeLeftBrightness.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeLeftBrightness.ButtonImageHover")));
            this.nudgeLeftBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeLeftBrightness.Image = null;
            this.nudgeLeftBrightness.Location = new System.Drawing.Point(41, 341);
            this.nudgeLeftBrightness.Name = "nudgeLeftBrightness";
            this.nudgeLeftBrightness.PadLeft = 0;
            this.nudgeLeftBrightness.PadMiddle = -4;
            this.nudgeLeftBrightness.PadTop = 0;
            this.nudgeLeftBrightness.RepeatOnHold = true;
            this.nudgeLeftBrightness.RepeatOnHoldInitialDelay = 1000;
            this.nudgeLeftBrightness.RepeatOnHoldInterval = 333;
            this.nudgeLeftBrightness.ShowPress = true;
            this.nudgeLeftBrightness.Size = new System.Drawing.Size(10, 12);
            this.nudgeLeftBrightness.TabIndex = 72;
            this.nudgeLeftBrightness.Tooltip = "";
            this.nudgeLeftBrightness.Click += new System.EventHandler(this.nudgeLeftBrightness_Click);
            // 
            // nudgeLeftHue
            // 
            this.nudgeLeftHue.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeLeftHue.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeLeftHue.BackColor = System.Drawing.Color.Transparent;
            this.nudgeLeftHue.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeLeftHue.ButtonImage")));
            this.nudgeLeftHue.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeLeftHue.ButtonImageHover")));
            this.nudgeLeftHue.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeLeftHue.Image = null;
            this.nudgeLeftHue.Location = new System.Drawing.Point(271, 475);
            this.nudgeLeftHue.Name = "nudgeLeftHue";
            this.nudgeLeftHue.PadLeft = 0;
            this.nudgeLeftHue.PadMiddle = -4;
            this.nudgeLeftHue.PadTop = 0;
            this.nudgeLeftHue.RepeatOnHold = true;
            this.nudgeLeftHue.RepeatOnHoldInitialDelay = 1000;
            this.nudgeLeftHue.RepeatOnHoldInterval = 333;
            this.nudgeLeftHue.ShowPress = true;
            this.nudgeLeftHue.Size = new System.Drawing.Size(10, 12);
            this.nudgeLeftHue.TabIndex = 73;
            this.nudgeLeftHue.Tooltip = "";
            this.nudgeLeftHue.Click += new System.EventHandler(this.nudgeLeftHue_Click);
            // 
            // nudgeLeftSaturation
            // 
            this.nudgeLeftSaturation.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeLeftSaturation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeLeftSaturation.BackColor = System.Drawing.Color.Transparent;
            this.nudgeLeftSaturation.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeLeftSaturation.ButtonImage")));
            this.nudgeLeftSaturation.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeLeftSaturation.ButtonImageHover")));
            this.nudgeLeftSaturation.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeLeftSaturation.Image = null;
            this.nudgeLeftSaturation.Location = new System.Drawing.Point(271, 408);
            this.nudgeLeftSaturation.Name = "nudgeLeftSaturation";
            this.nudgeLeftSaturation.PadLeft = 0;
            this.nudgeLeftSaturation.PadMiddle = -4;
            this.nudgeLeftSaturation.PadTop = 0;
            this.nudgeLeftSaturation.RepeatOnHold = true;
            this.nudgeLeftSaturation.RepeatOnHoldInitialDelay = 1000;
            this.nudgeLeftSaturation.RepeatOnHoldInterval = 333;
            this.nudgeLeftSaturation.ShowPress = true;
            this.nudgeLeftSaturation.Size = new System.Drawing.Size(10, 12);
            this.nudgeLeftSaturation.TabIndex = 74;
            this.nudgeLeftSaturation.Tooltip = "";
            this.nudgeLeftSaturation.Click += new System.EventHandler(this.nudgeLeftSaturation_Click);
            // 
            // nudgeLeftTemp
            // 
            this.nudgeLeftTemp.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeLeftTemp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeLeftTemp.BackColor = System.Drawing.Color.Transparent;
            this.nudgeLeftTemp.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeLeftTemp.ButtonImage")));
            this.nudgeLeftTemp.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeLeftTemp.ButtonImageHover")));
            this.nudgeLeftTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeLeftTemp.Image = null;
            this.nudgeLeftTemp.Location = new System.Drawing.Point(271, 341);
            this.nudgeLeftTemp.Name = "nudgeLeftTemp";
            this.nudgeLeftTemp.PadLeft = 0;
            this.nudgeLeftTemp.PadMiddle = -4;
            this.nudgeLeftTemp.PadTop = 0;
            this.nudgeLeftTemp.RepeatOnHold = true;
            this.nudgeLeftTemp.RepeatOnHoldInitialDelay = 1000;
            this.nudgeLeftTemp.RepeatOnHoldInterval = 333;
            this.nudgeLeftTemp.ShowPress = true;
            this.nudgeLeftTemp.Size = new System.Drawing.Size(10, 12);
            this.nudgeLeftTemp.TabIndex = 75;
            this.nudgeLeftTemp.Tooltip = "";
            this.nudgeLeftTemp.Click += new System.EventHandler(this.nudgeLeftTemp_Click);
            // 
            // nudgeLeftBlue
            // 
            this.nudgeLeftBlue.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeLeftBlue.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeLeftBlue.BackColor = System.Drawing.Color.Transparent;
            this.nudgeLeftBlue.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeLeftBlue.ButtonImage")));
            this.nudgeLeftBlue.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeLeftBlue.ButtonImageHover")));
            this.nudgeLeftBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeLeftBlue.Image = null;
            this.nudgeLeftBlue.Location = new System.Drawing.Point(497, 475);
            this.nudgeLeftBlue.Name = "nudgeLeftBlue";
            this.nudgeLeftBlue.PadLeft = 0;
            this.nudgeLeftBlue.PadMiddle = -4;
            this.nudgeLeftBlue.PadTop = 0;
            this.nudgeLeftBlue.RepeatOnHold = true;
            this.nudgeLeftBlue.RepeatOnHoldInitialDelay = 1000;
            this.nudgeLeftBlue.RepeatOnHoldInterval = 333;
            this.nudgeLeftBlue.ShowPress = true;
            this.nudgeLeftBlue.Size = new System.Drawing.Size(10, 12);
            this.nudgeLeftBlue.TabIndex = 76;
            this.nudgeLeftBlue.Tooltip = "";
            this.nudgeLeftBlue.Click += new System.EventHandler(this.nudgeLeftBlue_Click);
            // 
            // nudgeLeftGreen
            // 
            this.nudgeLeftGreen.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeLeftGreen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeLeftGreen.BackColor = System.Drawing.Color.Transparent;
            this.nudgeLeftGreen.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeLeftGreen.ButtonImage")));
            this.nudgeLeftGreen.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeLeftGreen.ButtonImageHover")));
            this.nudgeLeftGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeLeftGreen.Image = null;
            this.nudgeLeftGreen.Location = new System.Drawing.Point(497, 408);
            this.nudgeLeftGreen.Name = "nudgeLeftGreen";
            this.nudgeLeftGreen.PadLeft = 0;
            this.nudgeLeftGreen.PadMiddle = -4;
            this.nudgeLeftGreen.PadTop = 0;
            this.nudgeLeftGreen.RepeatOnHold = true;
            this.nudgeLeftGreen.RepeatOnHoldInitialDelay = 1000;
            this.nudgeLeftGreen.RepeatOnHoldInterval = 333;
            this.nudgeLeftGreen.ShowPress = true;
            this.nudgeLeftGreen.Size = new System.Drawing.Size(10, 12);
            this.nudgeLeftGreen.TabIndex = 77;
            this.nudgeLeftGreen.Tooltip = "";
            this.nudgeLeftGreen.Click += new System.EventHandler(this.nudgeLeftGreen_Click);
            // 
            // nudgeRightSharp
            // 
            this.nudgeRightSharp.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeRightSharp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeRightSharp.BackColor = System.Drawing.Color.Transparent;
            this.nudgeRightSharp.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeRightSharp.ButtonImage")));
            this.nudgeRightSharp.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeRightSharp.ButtonImageHover")));
            this.nudgeRightSharp.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeRightSharp.Image = null;
            this.nudgeRightSharp.Location = new System.Drawing.Point(201, 475);
            this.nudgeRightSharp.Name = "nudgeRightSharp";
            this.nudgeRightSharp.PadLeft = 0;
            this.nudgeRightSharp.PadMiddle = -2;
            this.nudgeRightSharp.PadTop = 0;
            this.nudgeRightSharp.RepeatOnHold = true;
            this.nudgeRightSharp.RepeatOnHoldInitialDelay = 1000;
            this.nudgeRightSharp.RepeatOnHoldInterval = 333;
            this.nudgeRightSharp.ShowPress = true;
            this.nudgeRightSharp.Size = new System.Drawing.Size(10, 12);
            this.nudgeRightSharp.TabIndex = 78;
            this.nudgeRightSharp.Tooltip = "";
            this.nudgeRightSharp.Click += new System.EventHandler(this.nudgeRightSharp_Click);
            // 
            // nudgeRightContrast
            // 
            this.nudgeRightContrast.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeRightContrast.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeRightContrast.BackColor = System.Drawing.Color.Transparent;
            this.nudgeRightContrast.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeRightContrast.ButtonImage")));
            this.nudgeRightContrast.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeRightContrast.ButtonImageHover")));
            this.nudgeRightContrast.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeRightContrast.Image = null;
            this.nudgeRightContrast.Location = new System.Drawing.Point(201, 408);
            this.nudgeRightContrast.Name = "nudgeRightContrast";
            this.nudgeRightContrast.PadLeft = 0;
            this.nudgeRightContrast.PadMiddle = -2;
            this.nudgeRightContrast.PadTop = 0;
            this.nudgeRightContrast.RepeatOnHold = true;
            this.nudgeRightContrast.RepeatOnHoldInitialDelay = 1000;
            this.nudgeRightContrast.RepeatOnHoldInterval = 333;
            this.nudgeRightContrast.ShowPress = true;
            this.nudgeRightContrast.Size = new System.Drawing.Size(10, 12);
            this.nudgeRightContrast.TabIndex = 79;
            this.nudgeRightContrast.Tooltip = "";
            this.nudgeRightContrast.Click += new System.EventHandler(this.nudgeRightContrast_Click);
            // 
            // nudgeRightBrightness
            // 
            this.nudgeRightBrightness.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeRightBrightness.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeRightBrightness.BackColor = System.Drawing.Color.Transparent;
            this.nudgeRightBrightness.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeRightBrightness.ButtonImage")));
            this.nudgeRightBrightness.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeRightBrightness.ButtonImageHover")));
            this.nudgeRightBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeRightBrightness.Image = null;
            this.nudgeRightBrightness.Location = new System.Drawing.Point(201, 341);
            this.nudgeRightBrightness.Name = "nudgeRightBrightness";
            this.nudgeRightBrightness.PadLeft = 0;
            this.nudgeRightBrightness.PadMiddle = -2;
            this.nudgeRightBrightness.PadTop = 0;
            this.nudgeRightBrightness.RepeatOnHold = true;
            this.nudgeRightBrightness.RepeatOnHoldInitialDelay = 1000;
            this.nudgeRightBrightness.RepeatOnHoldInterval = 333;
            this.nudgeRightBrightness.ShowPress = true;
            this.nudgeRightBrightness.Size = new System.Drawing.Size(10, 12);
            this.nudgeRightBrightness.TabIndex = 80;
            this.nudgeRightBrightness.Tooltip = "";
            this.nudgeRightBrightness.Click += new System.EventHandler(this.nudgeRightBrightness_Click);
            // 
            // nudgeRightHue
            // 
            this.nudgeRightHue.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeRightHue.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeRightHue.BackColor = System.Drawing.Color.Transparent;
            this.nudgeRightHue.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeRightHue.ButtonImage")));
            this.nudgeRightHue.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeRightHue.ButtonImageHover")));
            this.nudgeRightHue.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeRightHue.Image = null;
            this.nudgeRightHue.Location = new System.Drawing.Point(431, 475);
            this.nudgeRightHue.Name = "nudgeRightHue";
            this.nudgeRightHue.PadLeft = 0;
            this.nudgeRightHue.PadMiddle = -2;
            this.nudgeRightHue.PadTop = 0;
            this.nudgeRightHue.RepeatOnHold = true;
            this.nudgeRightHue.RepeatOnHoldInitialDelay = 1000;
            this.nudgeRightHue.RepeatOnHoldInterval = 333;
            this.nudgeRightHue.ShowPress = true;
            this.nudgeRightHue.Size = new System.Drawing.Size(10, 12);
            this.nudgeRightHue.TabIndex = 81;
            this.nudgeRightHue.Tooltip = "";
            this.nudgeRightHue.Click += new System.EventHandler(this.nudgeRightHue_Click);
            // 
            // nudgeRightSaturation
            // 
            this.nudgeRightSaturation.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeRightSaturation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeRightSaturation.BackColor = System.Drawing.Color.Transparent;
            this.nudgeRightSaturation.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeRightSaturation.ButtonImage")));
            this.nudgeRightSaturation.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeRightSaturation.ButtonImageHover")));
            this.nudgeRightSaturation.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeRightSaturation.Image = null;
            this.nudgeRightSaturation.Location = new System.Drawing.Point(431, 408);
            this.nudgeRightSaturation.Name = "nudgeRightSaturation";
            this.nudgeRightSaturation.PadLeft = 0;
            this.nudgeRightSaturation.PadMiddle = -2;
            this.nudgeRightSaturation.PadTop = 0;
            this.nudgeRightSaturation.RepeatOnHold = true;
            this.nudgeRightSaturation.RepeatOnHoldInitialDelay = 1000;
            this.nudgeRightSaturation.RepeatOnHoldInterval = 333;
            this.nudgeRightSaturation.ShowPress = true;
            this.nudgeRightSaturation.Size = new System.Drawing.Size(10, 12);
            this.nudgeRightSaturation.TabIndex = 82;
            this.nudgeRightSaturation.Tooltip = "";
            this.nudgeRightSaturation.Click += new System.EventHandler(this.nudgeRightSaturation_Click);
            // 
            // nudgeRightTemp
            // 
            this.nudgeRightTemp.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeRightTemp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeRightTemp.BackColor = System.Drawing.Color.Transparent;
            this.nudgeRightTemp.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeRightTemp.ButtonImage")));
            this.nudgeRightTemp.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeRightTemp.ButtonImageHover")));
            this.nudgeRightTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeRightTemp.Image = null;
            this.nudgeRightTemp.Location = new System.Drawing.Point(431, 341);
            this.nudgeRightTemp.Name = "nudgeRightTemp";
            this.nudgeRightTemp.PadLeft = 0;
            this.nudgeRightTemp.PadMiddle = -2;
            this.nudgeRightTemp.PadTop = 0;
            this.nudgeRightTemp.RepeatOnHold = true;
            this.nudgeRightTemp.RepeatOnHoldInitialDelay = 1000;
            this.nudgeRightTemp.RepeatOnHoldInterval = 333;
            this.nudgeRightTemp.ShowPress = true;
            this.nudgeRightTemp.Size = new System.Drawing.Size(10, 12);
            this.nudgeRightTemp.TabIndex = 83;
            this.nudgeRightTemp.Tooltip = "";
            this.nudgeRightTemp.Click += new System.EventHandler(this.nudgeRightTemp_Click);
            // 
            // nudgeRightBlue
            // 
            this.nudgeRightBlue.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeRightBlue.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeRightBlue.BackColor = System.Drawing.Color.Transparent;
            this.nudgeRightBlue.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeRightBlue.ButtonImage")));
            this.nudgeRightBlue.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeRightBlue.ButtonImageHover")));
            this.nudgeRightBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeRightBlue.Image = null;
            this.nudgeRightBlue.Location = new System.Drawing.Point(657, 475);
            this.nudgeRightBlue.Name = "nudgeRightBlue";
            this.nudgeRightBlue.PadLeft = 0;
            this.nudgeRightBlue.PadMiddle = -2;
            this.nudgeRightBlue.PadTop = 0;
            this.nudgeRightBlue.RepeatOnHold = true;
            this.nudgeRightBlue.RepeatOnHoldInitialDelay = 1000;
            this.nudgeRightBlue.RepeatOnHoldInterval = 333;
            this.nudgeRightBlue.ShowPress = true;
            this.nudgeRightBlue.Size = new System.Drawing.Size(10, 12);
            this.nudgeRightBlue.TabIndex = 84;
            this.nudgeRightBlue.Tooltip = "";
            this.nudgeRightBlue.Click += new System.EventHandler(this.nudgeRightBlue_Click);
            // 
            // nudgeRightGreen
            // 
            this.nudgeRightGreen.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.nudgeRightGreen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudgeRightGreen.BackColor = System.Drawing.Color.Transparent;
            this.nudgeRightGreen.ButtonImage = ((System.Drawing.Image)(resources.GetObject("nudgeRightGreen.ButtonImage")));
            this.nudgeRightGreen.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("nudgeRightGreen.ButtonImageHover")));
            this.nudgeRightGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nudgeRightGreen.Image = null;
            this.nudgeRightGreen.Location = new System.Drawing.Point(657, 408);
            this.nudgeRightGreen.Name = "nudgeRightGreen";
            this.nudgeRightGreen.PadLeft = 0;
            this.nudgeRightGreen.PadMiddle = -2;
            this.nudgeRightGreen.PadTop = 0;
            this.nudgeRightGreen.RepeatOnHold = true;
            this.nudgeRightGreen.RepeatOnHoldInitialDelay = 1000;
            this.nudgeRightGreen.RepeatOnHoldInterval = 333;
            this.nudgeRightGreen.ShowPress = true;
            this.nudgeRightGreen.Size = new System.Drawing.Size(10, 12);
            this.nudgeRightGreen.TabIndex = 85;
            this.nudgeRightGreen.Tooltip = "";
            this.nudgeRightGreen.Click += new System.EventHandler(this.nudgeRightGreen_Click);
            // 
            // LightColor
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(792, 520);
            this.Controls.Add(this.nudgeRightGreen);
            this.Controls.Add(this.nudgeRightBlue);
            this.Controls.Add(this.nudgeRightTemp);
            this.Controls.Add(this.nudgeRightSaturation);
            this.Controls.Add(this.nudgeRightHue);
            this.Controls.Add(this.nudgeRightBrightness);
            this.Controls.Add(this.nudgeRightContrast);
            this.Controls.Add(this.nudgeRightSharp);
            this.Controls.Add(this.nudgeLeftGreen);
            this.Controls.Add(this.nudgeLeftBlue);
            this.Controls.Add(this.nudgeLeftTemp);
            this.Controls.Add(this.nudgeLeftSaturation);
            this.Controls.Add(this.nudgeLeftHue);
            this.Controls.Add(this.nudgeLeftBrightness);
            this.Controls.Add(this.nudgeLeftContrast);
            this.Controls.Add(this.nudgeLeftSharp);
            this.Controls.Add(this.green1);
            this.Controls.Add(this.blue1);
            this.Controls.Add(this.temp1);
            this.Controls.Add(this.saturation1);
            this.Controls.Add(this.hue1);
            this.Controls.Add(this.brightness1);
            this.Controls.Add(this.contrast1);
            this.Controls.Add(this.sharp1);
            this.Controls.Add(this.greenCenter);
            this.Controls.Add(this.blueCenter);
            this.Controls.Add(this.tempCenter);
            this.Controls.Add(this.saturationCenter);
            this.Controls.Add(this.hueCenter);
            this.Controls.Add(this.brightnessCenter);
            this.Controls.Add(this.contrastCenter);
            this.Controls.Add(this.sharpCenter);
            this.Controls.Add(this.redCenter);
            this.Controls.Add(this.red1);
            this.Controls.Add(this.redLabel);
            this.Controls.Add(this.nudgeRightRed);
            this.Controls.Add(this.nudgeLeftRed);
            this.Controls.Add(this.reset);
            this.Controls.Add(this.contrastNumber);
            this.Controls.Add(this.saturationNumber);
            this.Controls.Add(this.hueNumber);
            this.Controls.Add(this.brightnessNumber);
            this.Controls.Add(this.preview);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.original);
            this.Controls.Add(this.originalLabel);
            this.Controls.Add(this.previewLabel);
            this.Controls.Add(this.greenLabel);
            this.Controls.Add(this.redNumber);
            this.Controls.Add(this.greenNumber);
            this.Controls.Add(this.blueNumber);
            this.Controls.Add(this.blueLabel);
            this.Controls.Add(this.tempLabel);
            this.Controls.Add(this.tempNumber);
            this.Controls.Add(this.sharpLabel);
            this.Controls.Add(this.sharpNumber);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.HelpButton = true;
            this.MinimizeBox = false;
            this.Name = "LightColor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Photo Adjustments";
            this.Resize += new System.EventHandler(this.Form_Resize);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpRequested_Click);
            ((System.ComponentModel.ISupportInitialize)(this.preview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.original)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
