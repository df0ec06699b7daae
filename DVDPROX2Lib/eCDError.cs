namespace DVDPROX2Lib {
    /// <summary>
    /// The drive's error with a failed write.
    /// </summary>
    public enum eCDError {
        eCDError_None = 0,
        eCDError_WriteError = 1
    }
}
