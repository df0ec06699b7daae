/*
 * Corrects an image through the native I2E engine, whose handle lives in a static field shared by
 * every call and is created and initialized only on first use. The initialization result is kept
 * as well, so after a failed start every later call throws without retrying. Each call sets
 * strength and processing flags, then describes both buffers to the engine before running it.
 */
using System;

namespace QuareTor
{
    public unsafe class PFAutoFix
    {
        protected static void* I2EObject = null;
        public static int I2ESuccess;

        /// <summary>
        /// Corrects exposure, colour cast, shadows and saturation of source into target, which has
        /// the source's size and depth and may be the source itself. The engine is made and
        /// initialized on first use.
        /// </summary>
        public static void Execute(PFImageBase source, PFImageBase target)
        {
            if (I2EObject == null)
            {
                I2EObject = JPeg.I2E_Create();
                I2ESuccess = JPeg.I2E_Initialize(I2EObject, null, null);
            }
            if (I2ESuccess == 0)
            {
                throw new InvalidOperationException("The auto fix engine could not be initialized.");
            }

            I2E_Parameters parameters = new I2E_Parameters();
            parameters.Strength = 100;
            JPeg.I2E_SetParameters(I2EObject, &parameters);
            // Passes 1 for the AutoFix, Enhance and DigitalFill arguments and 0 for SkinColor,
            // ContentAware and AutoCrop.
            JPeg.I2E_SetProcessing(I2EObject, 1, 1, 0, 0, 0, 1);

            I2E_Image input = new I2E_Image();
            input.Bits = source.pBits;
            input.Width = source.Width;
            input.Height = source.Height;
            // Stride is the padded row length in bytes.
            input.Stride = source.ScanLineWidth;
            I2E_Image output = new I2E_Image();
            output.Bits = target.pBits;
            output.Width = target.Width;
            output.Height = target.Height;
            output.Stride = target.ScanLineWidth;
            I2E_ImageInfo info = new I2E_ImageInfo();
            info.BytesPerPixel = source.BytesPerPixel;
            I2E_Statistics statistics = new I2E_Statistics();

            if (JPeg.I2E_Execute(I2EObject, &statistics, &input, &output, &info) == 0)
            {
                throw new InvalidOperationException("The auto fix engine could not correct the image.");
            }
        }
    }
}
