namespace DVDPROX2Lib {
    /// <summary>
    /// The file system names of the disc's volume: ISO 9660 alone, with Joliet long names, or a
    /// plain mode 1 data volume.
    /// </summary>
    public enum eVolumeType {
        eVolType_ISO = 0,
        eVolType_Joliet = 1,
        eVolumeTypeDataMode1 = 2
    }
}
