using System;
using System.Windows.Forms;

using QuareTor;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using System.Drawing;

namespace Normero.PhotoFinale
{
    /// <summary>
    /// Both modes follow the same pattern: an image in memory is processed directly, while a file
    /// is processed and then overwritten at the same path.
    /// </summary>
    public class SoftFocusCommand : FullImageCommand
    {
        public override AppCommand CreateInstance()
        {
            return new SoftFocusCommand();
        }
        public SoftFocusCommand()
        {
            RequiredPackage = 24;
            Batchable = true;

            this.Name = "SoftFocus";
            this.DisplayName = "Soft Focus";
            this.MenuName = "Soft &Focus";
        }

        public override void Action()
        {

            if (this.Image != null)
            {
                this.OutputImage = ImageOperations.SoftFocus(this.Image);
            }
            else if (this.FileInfo != null)
            {
                this.OutputFileInfo = this.FileInfo;
                // If SoftFocus returns the image it was given, the two Dispose calls below both
                // act on the same object.
                PFImage tmpImage = new PFImage(this.FileInfo.FullName);
                this.OutputImage = ImageOperations.SoftFocus(tmpImage);
                this.OutputImage.Save(this.FileInfo.FullName);
                tmpImage.Dispose();
                this.OutputImage.Dispose();
            }
        }
    }





    /// <summary>
    /// Same flow as SoftFocusCommand, except that the work is done by ImageOperations.Sharpen.
    /// </summary>
    public class SharpenCommand : FullImageCommand
    {
        public override AppCommand CreateInstance()
        {
            return new SharpenCommand();
        }
        public SharpenCommand()
        {
            RequiredPackage = 24;
            Batchable = true;

            this.Name = "Sharpen";
            this.DisplayName = "Sharpen";
            this.MenuName = "S&harpen";
        }

        public override void Action()
        {

            if (this.Image != null)
            {
                this.OutputImage = ImageOperations.Sharpen(this.Image);
            }
            else if (this.FileInfo != null)
            {
                this.OutputFileInfo = this.FileInfo;
                PFImage tmpImage = new PFImage(this.FileInfo.FullName);
                this.OutputImage = ImageOperations.Sharpen(tmpImage);
                this.OutputImage.Save(this.FileInfo.FullName);
                tmpImage.Dispose();
                this.OutputImage.Dispose();
            }
        }
    }


    /// <summary>
    /// Unlike the other filters, the dialog text calls this dust and scratch removal, but the work
    /// is done by ImageOperations.RemoveNoise.
    /// </summary>
    public class RemoveNoiseCommand : FullImageCommand
    {
        public override AppCommand CreateInstance()
        {
            return new RemoveNoiseCommand();
        }
        public RemoveNoiseCommand()
        {
            RequiredPackage = 24;
            Batchable = true;

            this.Name = "RemoveNoise";
            this.DisplayName = "Remove Dust and Scratches";
            this.MenuName = "&Remove Dust and Scratches";
        }

        public override void Action()
        {

            //if this is a full-fledged camera or local command, there 
            //should be an image (selected image) that we should process now
            if (this.Image != null)
            {
                this.OutputImage = ImageOperations.RemoveNoise(this.Image);
            }
            else if (this.FileInfo != null)
            {
                //if this is an Express Photo Package, there 
                //the FileInfo will be set instead where we just have to build the image and save it!
                //so the image is build here, not by PhotoFinale.
                this.OutputFileInfo = this.FileInfo;
                PFImage tmpImage = new PFImage(this.FileInfo.FullName);
                this.OutputImage = ImageOperations.RemoveNoise(tmpImage);
                this.OutputImage.Save(this.FileInfo.FullName);
                tmpImage.Dispose();
                this.OutputImage.Dispose();
            }
        }
    }







    public class GrayScaleCommand : FullImageCommand
    {
        public override AppCommand CreateInstance()
        {
            return new GrayScaleCommand();
        }
        public GrayScaleCommand()
        {
            RequiredPackage = 24;
            Batchable = true;

            this.Name = "GrayScale";
            this.DisplayName = "Black and White";
            this.MenuName = "&Black and White";
        }

        /// <summary>
        /// Here the file branch runs first and is not an else, so when both a file and an image are
        /// set, the file is rewritten and the image is also processed.
        /// </summary>
        public override void Action()
        {
            
            //if this is an express photo command
            if(this.FileInfo!=null){
                this.OutputFileInfo = this.FileInfo;
                PFImage tmpImage = new PFImage(this.FileInfo.FullName);
                // Only OutputImage is replaced in the file branch; OutputFileInfo points at the
                // same file that has just been overwritten.
                this.OutputImage = ImageOperations.BlackAndWhite(tmpImage);
                this.OutputImage.Save(this.FileInfo.FullName);
                tmpImage.Dispose();
                this.OutputImage.Dispose();
            }
            
            //if this is a local command
            if (this.Image != null)
            {
                // In this branch OutputImage is set to a live result, whereas in the file branch
                // it is already disposed before the method returns.
                this.OutputImage = ImageOperations.BlackAndWhite(this.Image);
            }
        }
    }





    /// <summary>
    /// Sepia follows the same image-first, otherwise-file order as the other filters in this file.
    /// </summary>
    public class SepiaCommand : FullImageCommand
    {
        public override AppCommand CreateInstance()
        {
            return new SepiaCommand();
        }
        public SepiaCommand()
        {
            RequiredPackage = 24;
            Batchable = true;

            this.Name = "Sepia";
            this.DisplayName = "Sepia (old fashioned)";
            this.MenuName = "&Sepia Tone (old fashioned)";
        }

        public override void Action()
        {

            //if this is a full-fledged camera or local command, there 
            //should be an image (selected image) that we should process now
            if (this.Image != null)
            {
                this.OutputImage = ImageOperations.Sepia(this.Image);

 
            }
            else if (this.FileInfo != null)
            {
                //if this is an Express Photo Package, there 
                //the FileInfo will be set instead where we just have to build the image and save it!
                //so the image is build here, not by PhotoFinale.
                this.OutputFileInfo = this.FileInfo;
                PFImage tmpImage = new PFImage(this.FileInfo.FullName);
                this.OutputImage = ImageOperations.Sepia(tmpImage);
                this.OutputImage.Save(this.FileInfo.FullName);
                tmpImage.Dispose();
                this.OutputImage.Dispose();
            }
        }
    }





    /// <summary>
    /// Action does nothing here; the command provides only a name and a package requirement.
    /// </summary>
    public class OptimizeJPGCommand : AppCommand
    {
        public override AppCommand CreateInstance()
        {
            return new OptimizeJPGCommand();
        }
        /// <summary>
        /// No MenuName is set here, unlike the filter commands and the slide show command.
        /// </summary>
        public OptimizeJPGCommand()
        {
            this.RequiredPackage = 24;
            this.Name = "OptimizeJPG";
            this.DisplayName = "Optimize the Size and Quality of JPEG Photos";

        }

        public override void Action()
        {
            //not local command which is why no image commands (this is for trial)
        }
    }

    


    /// <summary>
    /// Like OptimizeJPGCommand, this has an empty Action and sets no MenuName.
    /// </summary>
    public class FileRawCommand : AppCommand
    {
        public override AppCommand CreateInstance()
        {
            return new FileRawCommand();
        }

        public FileRawCommand()
        {
            this.RequiredPackage = 24;
            Name = "FileRaw";
            DisplayName = "View and Print RAW File Formats";
        }

        public override void Action()
        {
            //not local command which is why no image commands (this is for trial)
        }
    }









    /// <summary>
    /// This is the only command that requires package 26; all the others here require 24.
    /// </summary>
    public class SlideShowCommand : AppCommand
    {
        public override AppCommand CreateInstance()
        {
            return new SlideShowCommand();
        }
        public SlideShowCommand()
        {
            this.RequiredPackage = 26;

            this.Name = "SlideShow";
            this.DisplayName = "Photo Slide Show";

            this.MenuName = "S&lide Show...";
        }

        public override void Action()
        {
            //not local command which is why no image commands (this is for trial)

        }



    }
}
