namespace DVDPROX2Lib {
    /// <summary>
    /// File systems a disc can already hold.
    /// </summary>
    public enum eFileSystem {
        eFileSystem_ISO9660 = 0,
        eFileSystem_Joliet = 1
    }
}
