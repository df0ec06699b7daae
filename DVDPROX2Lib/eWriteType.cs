namespace DVDPROX2Lib {
    /// <summary>
    /// How a disc is written: track at once, the mode of data discs, whose blocks hold 2048 bytes.
    /// </summary>
    public enum eWriteType {
        eWriteType_TAO = 0,
        eWriteTypeData = eWriteType_TAO
    }
}
