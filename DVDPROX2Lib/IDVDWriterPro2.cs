/*
 * Declares, with no managed implementation, a dual COM interface of 63 members whose DispIds run
 * from 23 to 85 without gaps; every one carries MethodImplOptions.InternalCall, so each call goes
 * through the runtime's COM interop to the object behind the interface. The members cover drive
 * listing and control, disc and session queries, an ISO item tree, an audio track list, boot
 * settings and writing. Because the interface is dual, a caller reaches each method either through
 * the vtable, whose slots follow declaration order, or through IDispatch by its DispId.
 */
namespace DVDPROX2Lib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("8E92A015-9FC6-495D-BDE5-1D5201329649"),

    InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface IDVDWriterPro2 {
        /// <summary>
        /// Declaration order is vtable order after the IDispatch slots, so moving or inserting a
        /// member shifts every later slot for early-bound callers. Late-bound callers resolve names
        /// to these DispId numbers, so changing one breaks IDispatch calls without any compile
        /// error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVersion();
        /// <summary>
        /// bool results and arguments have no MarshalAs, so COM interop uses its default form,
        /// VARIANT_BOOL, where true is -1. A false return is only the object's own status and
        /// raises nothing, while a failing HRESULT is turned into an exception because no member
        /// sets PreserveSig.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
        bool SetLogging([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] bool bEnable);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
        int GetDriveCount();
        /// <summary>
        /// A string returned as BStr is copied into a managed string, and interop then frees the
        /// native BSTR, so the caller keeps no native memory to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDriveLetter([In] int lDriveIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDriveVendor([In] int lDriveIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDriveModel([In] int lDriveIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
        bool OpenDrive([In] int lDriveIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        bool EjectLoad([In] bool bLoad);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
        bool LockUnlock([In] bool bUnlock);
        /// <summary>
        /// Enum results travel as their underlying integer. A number the object returns that
        /// matches no named member still arrives unchanged, so a switch over the result needs a
        /// default branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
        eMediaType GetMediaType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
        bool WriteDisc();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
        bool EraseDisc([In] bool bQuickErase);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
        bool CloseLastSession([In] bool bCloseDisc);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(36)]
        bool SetWriteSpeed([In] int lWriteSpeed);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(37)]
        int GetMaxWriteSpeed();
        /// <summary>
        /// This member returns void, so a failing HRESULT, raised as an exception, is the only
        /// failure it can report to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
        void CancelWrite();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(39)]
        bool GetDriveCapabilityFlag([In] eCapabilities DriveCapability);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        int GetDiscFreeSpaceBlocks();
        /// <summary>
        /// The result is a double rather than an int, so the managed side is not limited to int's
        /// maximum of 2,147,483,647. A double holds whole numbers exactly up to 2^53.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(41)]
        double ConvertBlocksToBytes([In] int lBlocks, [In] eWriteType WriteType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(42)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ConvertBlocksToMSFString([In] int lBlocks);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(43)]
        int GetSessionCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(44)]
        eSessionStatus GetLastSessionStatus();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(45)]
        void ClearISOImage();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(46)]
        int GetISOVolumeSizeBlocks();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(47)]
        int GetISOFileCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(48)]
        int GetISODirectoryCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(49)]
        int GetISODirectoryDepth();
        /// <summary>
        /// An [In] BStr argument is copied into a new BSTR that lasts only for the call. A null
        /// string is passed as a null BSTR, not as an empty one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        bool DoesISOItemExist([In, MarshalAs(UnmanagedType.BStr)] string sDestPath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(51)]
        bool InsertISOItem([In, MarshalAs(UnmanagedType.BStr)] string sDestinationPath, [In, MarshalAs(UnmanagedType.BStr)] string sSourcePath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(52)]
        bool CloneDirectoryToISO([In, MarshalAs(UnmanagedType.BStr)] string sDestinationPath, [In, MarshalAs(UnmanagedType.BStr)] string sSourcePath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(53)]
        bool RemoveISOItem([In, MarshalAs(UnmanagedType.BStr)] string sDestinationPath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(54)]
        bool RenameISOFile([In, MarshalAs(UnmanagedType.BStr)] string sDestinationPath, [In, MarshalAs(UnmanagedType.BStr)] string sNewFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(55)]
        bool RenameISODirectory([In, MarshalAs(UnmanagedType.BStr)] string sOriginalDestPath, [In, MarshalAs(UnmanagedType.BStr)] string sNewDirName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(56)]
        bool CreateISOImageFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(57)]
        bool WriteISOImage([In, MarshalAs(UnmanagedType.BStr)] string sFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(58)]
        void EnumerateISOItems([In, MarshalAs(UnmanagedType.BStr)] string sParentDestPath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(59)]
        void ClearAudioTracks();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        int GetAudioTrackCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(61)]
        int GetAudioVolumeSizeBlocks();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(62)]
        bool RemoveAudioTrack([In] int lTrackNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(63)]
        bool InsertAudioTrack([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int lTrack);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(64)]
        void EnumerateAudioTracks();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65)]
        bool ImportISOTrack([In] bool bImportJoliet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(66)]
        bool SetBufferProtection([In] bool bUseBufferProtection);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(67)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetATIPInfoString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(68)]
        bool InitDrives([In] bool bUseNTASPI);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(69)]
        eDiscStatus GetDiscStatus();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(70)]
        eDiscType GetDiscType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(71)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCacheFilePath();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(72)]
        bool SetCacheFilePath([In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(73)]
        bool IsDriveWriter([In] int lDriveIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(74)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLibraryBuild();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(75)]
        bool GetDriveCapabilityFlagByIndex([In] int lDriveIndex, [In] eCapabilities DriveCapability);
        /// <summary>
        /// nSectors and nLoadSegmentWord are 16-bit shorts, so they accept only -32,768 to 32,767.
        /// A 16-bit pattern above 32,767 is written as its two's-complement negative; for example,
        /// unchecked((short)0xFFFF) is -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(76)]
        bool SetBootOptions([In] bool bEnableBootImage, [In, MarshalAs(UnmanagedType.BStr)] string sBootImageFilePath, [In] eBootablePlatform bpPlatform, [In] eBootEmulation beEmulationType, [In] short nSectors, [In] short nLoadSegmentWord);
        /// <summary>
        /// Every argument is ref with In and Out, so each variable's current value is copied to the
        /// object and whatever the object leaves there is copied back into the caller's variable.
        /// The caller must therefore pass assignable variables of the exact types shown. The string
        /// travels as a BSTR in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(77)]
        void GetBootOptions([In, Out] ref bool bEnableBootImage, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sBootImageFilePath, [In, Out] ref eBootablePlatform bpPlatform, [In, Out] ref eBootEmulation beEmulationType, [In, Out] ref short nSectors, [In, Out] ref short nLoadSegmentWord);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(78)]
        int GetDiscTotalSpaceBlocks();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(79)]
        int GetDiscUsedSpaceBlocks();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
        bool IsMultiSessionAllowed();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(81)]
        bool IsImportPermitted();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(82)]
        bool DoesFileSystemExist([In] eFileSystem fsType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(83)]
        bool SetExtAudioDecoder([In, MarshalAs(UnmanagedType.BStr)] string sDecoderPath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(84)]
        bool InsertVFISOItem([In, MarshalAs(UnmanagedType.BStr)] string sOriginalDestinationPath, [In, MarshalAs(UnmanagedType.BStr)] string sVirtualDestinationPath);
        /// <summary>
        /// This is the highest DispId, 85. A new member appended after it with DispId 86 leaves
        /// every existing vtable slot and DispId unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(85)]
        void SetISOFileCreationMode([In] bool bUseFAT32Chunking);
    }
}
