namespace DVDPROX2Lib {
    /// <summary>
    /// The medium in the drive. The names with and without an underscore are two spellings of the
    /// same values.
    /// </summary>
    public enum eMediaType {
        eMediaType_NoMedia = 0,
        eMediaType_Unsupported = 1,
        eMediaType_CD_R = 2,
        eMediaType_CD_RW = 3,
        eMediaType_DVD_R = 4,
        eMediaTypeNoMedia = eMediaType_NoMedia,
        eMediaTypeCDR = eMediaType_CD_R,
        eMediaTypeCDRW = eMediaType_CD_RW
    }
}
