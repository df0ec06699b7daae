/*
 * Declares the writer's settable properties as COM-callable members, each a getter and setter pair
 * under a fixed dispatch ID. Text values cross the interop boundary as BSTRs in both directions.
 * Flags, enumerated modes and the block count use default interop marshaling.
 */
namespace DVDPROX2Lib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The writer's properties, dispatch IDs 1 to 22 before the methods, as the control wrapper
    /// (AxDVDWriterPro2) reaches them.
    /// </summary>
    public partial interface IDVDWriterPro2 {
        /// <summary>
        /// Late-bound callers reach each member by its dispatch ID, not by its name or its place in
        /// the file. The number must therefore stay matched to the COM object, or calls through
        /// IDispatch reach the wrong member.
        /// </summary>
        [DispId(1)]
        string LicenseCode { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string VolumeIdentifier { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        string VolumeSystemIdentifier { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        string VolumeSetIdentifier { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(5)]
        string VolumePublisherIdentifier { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        string VolumeDataPreparerIdentifier { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        string VolumeApplicationIdentifier { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        string VolumeCopyrightFileIdentifier { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(9)]
        string VolumeAbstractFileIdentifier { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(10)]
        string VolumeBiblioFileIdentifier { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        bool TestWrite { get; [param: In] set; }
        [DispId(12)]
        bool CacheImage { get; [param: In] set; }
        [DispId(13)]
        bool CloseDisc { get; [param: In] set; }
        /// <summary>
        /// Enumerated properties pass the enum value as it stands, so any value the COM object does
        /// not accept fails inside the object and not in this declaration.
        /// </summary>
        [DispId(14)]
        eWriteType WriteType { get; [param: In] set; }
        [DispId(15)]
        bool UseFileDates { get; [param: In] set; }
        [DispId(16)]
        eVolumeType VolumeType { get; [param: In] set; }
        [DispId(17)]
        eISOComplianceLevel ISOComplianceLevel { get; [param: In] set; }
        [DispId(18)]
        int BufferSizeBlocks { get; [param: In] set; }
        [DispId(19)]
        bool CloseSession { get; [param: In] set; }
        [DispId(20)]
        bool DVDHighCompatibilityMode { get; [param: In] set; }
        [DispId(21)]
        bool AutoVerify { get; [param: In] set; }
        [DispId(22)]
        bool UseVersionDelimiters { get; [param: In] set; }
    }
}
