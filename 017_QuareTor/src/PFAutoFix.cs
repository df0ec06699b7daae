namespace QuareTor
{
    public unsafe class PFAutoFix
    {
        /// <summary>
        /// A single correction engine shared by every caller; null means it has not been created.
        /// </summary>
        protected static void* I2EObject = null;
        public static int I2ESuccess;
    }
}
