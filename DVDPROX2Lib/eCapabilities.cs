namespace DVDPROX2Lib {
    /// <summary>
    /// What a drive can do. The eCapabilities names are a second spelling of the eCapCanWrite
    /// values.
    /// </summary>
    public enum eCapabilities {
        eCapCanWriteCDR = 0,
        eCapCanWriteCDRW = 1,
        eCapCanWriteDVDR = 2,
        eCapCanWriteDVDRW = 3,
        eCapCanWriteDVDRDL = 4,
        eCapCanWriteDVDRAM = 5,
        eCapCanProvideBufferProtection = 6,
        eCapabilitiesCDR = eCapCanWriteCDR,
        eCapabilitiesCDRW = eCapCanWriteCDRW,
        eCapabilitiesDVDR = eCapCanWriteDVDR,
        eCapabilitiesDVDRW = eCapCanWriteDVDRW,
        eCapabilitiesDVDRAM = eCapCanWriteDVDRAM
    }
}
