namespace QuareTor
{
    unsafe public class PFRedEye
    {
        /// <summary>
        /// Both red-eye settings are compile-time constants fixed at zero.
        /// </summary>
        public const int DetectionFactor = 0;
        public const int CorrectionFactor = 0;
    }
}
