/*
 * Applies a set of light and color settings to a photo through a PolyImagePro image control.
 * Action works in one of two ways: it edits the in-memory Image, or it loads the file named by
 * FileInfo, edits it, saves it back to that same path and disposes it. AdjustColor(PFImage) copies
 * the bitmap into the control, runs the adjustments, and then draws the result back onto the same
 * PFImage. ShowUI opens the LightColor dialog and passes this command to it.
 */
using System;
using System.Windows.Forms;

using PolyImageProLib;

using QuareTor;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using System.Drawing;

namespace Normero.PhotoFinale
{
    public class AdjustColorCommand : FullImageCommand
    {
        public override AppCommand CreateInstance()
        {
            return new AdjustColorCommand();
        }


        #region Properties

        /// <summary>
        /// Every other setting starts at 0, but this one does not, so AdjustColor runs its
        /// hue/saturation step unless both Hue and Saturation are set to 0.
        /// </summary>
        double _hue = 1000;
        public double Hue
        {
            get { return _hue; }
            set { _hue = value; }
        }
        double _saturation = 0;
        public double Saturation
        {
            get { return _saturation; }
            set { _saturation = value; }
        }

        double _brightness = 0;
        public double Brightness
        {
            get { return _brightness; }
            set { _brightness = value; }
        }

        double _contrast = 0;
        public double Contrast
        {
            get { return _contrast; }
            set { _contrast = value; }
        }

        double _red = 0;
        public double Red
        {
            get { return _red; }
            set { _red = value; }
        }

        double _green = 0;
        public double Green
        {
            get { return _green; }
            set { _green = value; }
        }

        double _blue = 0;
        public double Blue
        {
            get { return _blue; }
            set { _blue = value; }
        }

        double _temperature = 0;
        public double Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }

        double _sharpness = 0;
        public double Sharpness
        {
            get { return _sharpness; }
            set { _sharpness = value; }
        }
        #endregion

        public AdjustColorCommand()
        {
            Batchable = true;
            RequiresUserInput = true;
            RequiredPackage = 24;

            this.Name = "AdjustColor";
            this.DisplayName = "Light and Color";
            this.MenuName = "&Light and Color...";
        }




        public override void Action()
        {

            //if this is a full-fledged camera or local command, there 
            //should be an image (selected image) that we should process now
            if (this.Image != null)
            {
                // AdjustColor returns the object it was given, so OutputImage and Image are the
                // same instance after this line.
                this.OutputImage = AdjustColor(this.Image);

            }
            else if (this.FileInfo != null)
            {
                //if this is an Express Photo Package, there 
                //the FileInfo will be set instead where we just have to build the image and save it!
                //so the image is build here, not by PhotoFinale.
                this.OutputFileInfo = this.FileInfo;
                PFImage tmpImage = new PFImage(this.FileInfo.FullName);
                this.OutputImage = this.AdjustColor(tmpImage);
                // The result overwrites the source file, which is why OutputFileInfo can simply
                // reuse FileInfo.
                this.OutputImage.Save(this.FileInfo.FullName);
                tmpImage.Dispose();
                this.OutputImage.Dispose();
            }
        }

        /// <summary>
        /// Method that actually performs the require adjustments on the image
        /// </summary>
        /// <param name="image">The PFImage object that you what to perform the actions on</param>
        /// <returns>A PFImage that holds the result of the action.. If you just need to save it, just use the 
        ///original image</returns>
        protected PFImage AdjustColor(PFImage image)
        {
            //create a imagebox and load the bitmap representation of the PFImage object
            ImageBox2 ip1 = Poly.GetControl();
            // The control's API takes the bitmap handle as an int, so the handle is cast here.
            ip1.LoadBitmap((int)image.GetHBitmap());

            AdjustColor(ip1);

            //we need to update pfImage
            IntPtr imageDC = image.GetImageDC();
            // Draws the adjusted bitmap at full size, with no downsampling, into the PFImage's own
            // device context. This writes the result back into the original image, and the DC is
            // released only after the draw.
            ip1.DrawImage((int)imageDC, 0, 0, image.Width, image.Height, false, false, false, DownSampleType.dsNone);
            image.ReleaseImageDC();

            //release the image
            ip1.Unload();

            return image;

        }
        /// <summary>
        /// Each operation runs only when its setting is nonzero, in a fixed order: brightness,
        /// contrast, hue/saturation, RGB, temperature, then sharpness. Most settings are doubled
        /// and truncated to short before use; for example, Brightness 25.7 becomes 51.
        /// </summary>
        public void AdjustColor(IImageBox2 poly)
        {
            if (this.Brightness != 0)
            {
                double b = this.Brightness * 2;
                poly.OpBrightness((short)b);
            }
            if (this.Contrast != 0)
            {
                double c = this.Contrast * 2;
                poly.OpContrast((short)c);
            }

            if (this.Hue != 0 || this.Saturation != 0)
            {
                double h = this.Hue * 2;
                double s = this.Saturation * 2;
                poly.OpHSVAdjust((short)h, (short)s, 0);
            }

            if (this.Red != 0 || this.Green != 0 || this.Blue != 0)
            {
                double r = this.Red * 2;
                double g = this.Green * 2;
                double b = this.Blue * 2;
                poly.OpRGBAdjust((short)r, (short)g, (short)b);
            }

            // Temperature sets a color point instead of a channel offset. Positive values lower
            // red and green, and negative values lower blue and green. For example, Temperature 50
            // gives r = 255 - 84 = 171, g = 255 - 43 = 212 and b = 255.
            if (this.Temperature != 0)
            {
                double r = 255;
                double g = 255;
                double b = 255;
                if (this.Temperature > 0)
                {
                    double add = this.Temperature;
                    r = 255 - add * 1.68;
                    g = 255 - add * .86;
                }
                if (this.Temperature < 0)
                {
                    double sub = -this.Temperature;
                    b = 255 - sub * 1.68;
                    g = 255 - sub * .86;
                }
                poly.OpSetColorPoint(ColorPointType.cpPoint, (short)r, (short)g, (short)b);
            }

            if (this.Sharpness != 0)
            {
                if (this.Sharpness > 0)
                {
                    // A positive Sharpness is doubled and used as the unsharp-mask amount; the
                    // other two arguments are fixed at 2 and 5.
                    short sharpAmt = (short)(this.Sharpness * 2);
                    poly.OpUnsharpMaskEx(2, sharpAmt, 5);
                }
                if (this.Sharpness < 0)
                {
                    // For negative Sharpness, the blur argument is magnitude*5 - 120, and extra
                    // passes are added when the magnitude is above 5, 10 and 15. For example,
                    // Sharpness -12 gives amt = -60 and three blur passes.
                    double blurAmt = -this.Sharpness;
                    double amt = (short)(blurAmt * 5 - 120);
                    poly.OpBlur((short)amt);
                    if (blurAmt > 5)
                    {
                        poly.OpBlur((short)amt);
                    }
                    if (blurAmt > 10)
                    {
                        poly.OpBlur((short)amt);
                    }
                    if (blurAmt > 15)
                    {
                        poly.OpBlur((short)amt);
                    }
                }
            }
            
        }
        /// <summary>
        /// Shows the dialog modally over parentForm with this command, disposes the form once it
        /// closes, and returns the dialog's result.
        /// </summary>
        public override DialogResult ShowUI(Form parentForm)
        {

            LightColor lightForm = new LightColor((AppData)AppDataBase, this);
            DialogResult result= lightForm.ShowDialog(parentForm);
            lightForm.Dispose();
            return result;

        }





    }//end of class
}
