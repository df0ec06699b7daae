namespace DVDPROX2Lib {
    /// <summary>
    /// What failed in a write: reading a source file, or writing to the disc.
    /// </summary>
    public enum eWriteErrorType {
        eWriteErrorType_SourceFile = 1,
        eWriteErrorType_Device = 2
    }
}
