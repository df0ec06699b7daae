/*
 * Wraps a COM coclass for optical disc writers. Creating it with new makes the runtime create the
 * COM object registered under the class Guid, and each extern method is forwarded by the runtime
 * to that object. The members cover drive discovery and control, disc queries, writing and
 * erasing, an ISO item tree, an audio track list and boot image settings. Some calls take a drive
 * index and others take none, so the calls without one act on state kept inside the COM object
 * between calls. Events from the object's source interface reach .NET code through the
 * _IDVDWriterPro2Events_Event interface the class implements.
 */
namespace DVDPROX2Lib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with no body code means the instance lives on the COM side and this class only
    /// describes its surface. ClassInterfaceType.None stops the runtime from generating a class
    /// interface, so COM clients see only the listed interfaces. The ComSourceInterfaces string is
    /// a null-separated list ending in a double null, naming the single event interface. FCanCreate
    /// marks the coclass as creatable, which is what lets new construct it.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DVDPROX2Lib._IDVDWriterPro2Events\0\0"), Guid("3C7D7ADC-8811-498E-BC71-DD11F4DFF285"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DVDWriterPro2Class : IDVDWriterPro2, DVDWriterPro2, _IDVDWriterPro2Events_Event
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means the runtime supplies each body and routes
        /// the call to the matching COM interface slot. The DispId lets late-bound IDispatch
        /// callers find the member by number. The methods are virtual because each one is the
        /// implementation of a member of the interfaces the class declares. A BStr return is
        /// converted from a COM BSTR into a managed string.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVersion();
        /// <summary>
        /// A BStr parameter is passed to COM as a newly allocated BSTR built from the managed
        /// string, and the bool flag is passed in beside the file name.
        /// </summary>
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetLogging([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] bool bEnable);
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDriveCount();
        /// <summary>
        /// The DispIds run one after another from 23 to 85 in declaration order. Hex literals such
        /// as 0x1a and 0x1b are only 26 and 27 in that sequence. A DispId must match the number the
        /// COM object expects, so renumbering one would send late-bound calls to the wrong member.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDriveLetter([In] int lDriveIndex);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDriveVendor([In] int lDriveIndex);
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDriveModel([In] int lDriveIndex);
        /// <summary>
        /// Takes the same zero-based or one-based drive index as the other per-drive calls,
        /// whichever base the COM object uses. The bool result reports success. Calls below that
        /// take no index rely on whatever drive the object has selected internally.
        /// </summary>
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool OpenDrive([In] int lDriveIndex);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool EjectLoad([In] bool bLoad);
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LockUnlock([In] bool bUnlock);
        /// <summary>
        /// Takes no drive index, so the media it reports belongs to the drive the COM object
        /// currently holds, not to one chosen by this call.
        /// </summary>
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern eMediaType GetMediaType();
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool WriteDisc();
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool EraseDisc([In] bool bQuickErase);
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CloseLastSession([In] bool bCloseDisc);
        [DispId(36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetWriteSpeed([In] int lWriteSpeed);
        [DispId(37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetMaxWriteSpeed();
        /// <summary>
        /// Returns void, so a cancel request gives the caller no success flag. Any outcome has to
        /// be learned by other means.
        /// </summary>
        [DispId(38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CancelWrite();
        /// <summary>
        /// Queries a capability of the drive the object holds. GetDriveCapabilityFlagByIndex asks
        /// the same question for a drive chosen by index.
        /// </summary>
        [DispId(39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetDriveCapabilityFlag([In] eCapabilities DriveCapability);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDiscFreeSpaceBlocks();
        /// <summary>
        /// Returns a double rather than an int, so the byte count can exceed the int range that the
        /// block count itself is limited to. The write type is passed with the count, so the same
        /// block count can convert differently.
        /// </summary>
        [DispId(41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double ConvertBlocksToBytes([In] int lBlocks, [In] eWriteType WriteType);
        [DispId(42), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ConvertBlocksToMSFString([In] int lBlocks);
        [DispId(43), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetSessionCount();
        [DispId(44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern eSessionStatus GetLastSessionStatus();
        [DispId(45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearISOImage();
        /// <summary>
        /// 0x2e is DispId 46, continuing the sequence.
        /// </summary>
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetISOVolumeSizeBlocks();
        [DispId(47), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetISOFileCount();
        [DispId(48), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetISODirectoryCount();
        [DispId(49), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetISODirectoryDepth();
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool DoesISOItemExist([In, MarshalAs(UnmanagedType.BStr)] string sDestPath);
        /// <summary>
        /// Pairs a path inside the ISO tree with a source path. DoesISOItemExist, RemoveISOItem and
        /// the two rename calls take paths in that same destination form.
        /// </summary>
        [DispId(51), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool InsertISOItem([In, MarshalAs(UnmanagedType.BStr)] string sDestinationPath, [In, MarshalAs(UnmanagedType.BStr)] string sSourcePath);
        [DispId(52), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CloneDirectoryToISO([In, MarshalAs(UnmanagedType.BStr)] string sDestinationPath, [In, MarshalAs(UnmanagedType.BStr)] string sSourcePath);
        [DispId(53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RemoveISOItem([In, MarshalAs(UnmanagedType.BStr)] string sDestinationPath);
        [DispId(54), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RenameISOFile([In, MarshalAs(UnmanagedType.BStr)] string sDestinationPath, [In, MarshalAs(UnmanagedType.BStr)] string sNewFileName);
        [DispId(55), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RenameISODirectory([In, MarshalAs(UnmanagedType.BStr)] string sOriginalDestPath, [In, MarshalAs(UnmanagedType.BStr)] string sNewDirName);
        [DispId(56), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CreateISOImageFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName);
        [DispId(57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool WriteISOImage([In, MarshalAs(UnmanagedType.BStr)] string sFileName);
        /// <summary>
        /// Returns nothing, so the items it walks under the given parent path are not handed back
        /// by this call.
        /// </summary>
        [DispId(58), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnumerateISOItems([In, MarshalAs(UnmanagedType.BStr)] string sParentDestPath);
        [DispId(59), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearAudioTracks();
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetAudioTrackCount();
        /// <summary>
        /// 0x3d is DispId 61, continuing the sequence.
        /// </summary>
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetAudioVolumeSizeBlocks();
        [DispId(62), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RemoveAudioTrack([In] int lTrackNumber);
        [DispId(63), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool InsertAudioTrack([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int lTrack);
        /// <summary>
        /// Like EnumerateISOItems, this call returns void, so the track list is not returned by it.
        /// </summary>
        [DispId(64), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnumerateAudioTracks();
        [DispId(65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ImportISOTrack([In] bool bImportJoliet);
        [DispId(66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetBufferProtection([In] bool bUseBufferProtection);
        [DispId(67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetATIPInfoString();
        /// <summary>
        /// This call and IsDriveWriter work at drive-list level. The bool argument selects between
        /// two ways of reaching the drives, and the result reports whether initialisation
        /// succeeded.
        /// </summary>
        [DispId(68), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool InitDrives([In] bool bUseNTASPI);
        [DispId(69), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern eDiscStatus GetDiscStatus();
        [DispId(70), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern eDiscType GetDiscType();
        [DispId(71), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCacheFilePath();
        [DispId(72), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetCacheFilePath([In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(73), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsDriveWriter([In] int lDriveIndex);
        [DispId(74), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLibraryBuild();
        /// <summary>
        /// Unlike GetDriveCapabilityFlag, this call names the drive explicitly, so the caller can
        /// check a drive without changing which one the object holds.
        /// </summary>
        [DispId(75), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetDriveCapabilityFlagByIndex([In] int lDriveIndex, [In] eCapabilities DriveCapability);
        /// <summary>
        /// Sets every boot option in one call. The sector count and load segment are short, so only
        /// values from -32768 to 32767 can be passed. Each argument corresponds to one ref
        /// parameter of GetBootOptions.
        /// </summary>
        [DispId(76), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetBootOptions([In] bool bEnableBootImage, [In, MarshalAs(UnmanagedType.BStr)] string sBootImageFilePath, [In] eBootablePlatform bpPlatform, [In] eBootEmulation beEmulationType, [In] short nSectors, [In] short nLoadSegmentWord);
        /// <summary>
        /// Every parameter is [In, Out] ref, so the caller must pass initialised variables, and the
        /// runtime copies the values the COM object writes back into them. For the BSTR path, the
        /// returned string replaces the one passed in.
        /// </summary>
        [DispId(77), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetBootOptions([In, Out] ref bool bEnableBootImage, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sBootImageFilePath, [In, Out] ref eBootablePlatform bpPlatform, [In, Out] ref eBootEmulation beEmulationType, [In, Out] ref short nSectors, [In, Out] ref short nLoadSegmentWord);
        [DispId(78), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDiscTotalSpaceBlocks();
        [DispId(79), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDiscUsedSpaceBlocks();
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsMultiSessionAllowed();
        [DispId(81), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsImportPermitted();
        [DispId(82), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool DoesFileSystemExist([In] eFileSystem fsType);
        [DispId(83), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetExtAudioDecoder([In, MarshalAs(UnmanagedType.BStr)] string sDecoderPath);
        /// <summary>
        /// Takes two destination-style paths rather than a source file on disk, so it links an item
        /// into the tree under a second path.
        /// </summary>
        [DispId(84), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool InsertVFISOItem([In, MarshalAs(UnmanagedType.BStr)] string sOriginalDestinationPath, [In, MarshalAs(UnmanagedType.BStr)] string sVirtualDestinationPath);
        /// <summary>
        /// Returns void, so the chosen creation mode is applied with no result to check. It has to
        /// be set before CreateISOImageFile or WriteISOImage for it to matter to them.
        /// </summary>
        [DispId(85), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetISOFileCreationMode([In] bool bUseFAT32Chunking);
    }
}
