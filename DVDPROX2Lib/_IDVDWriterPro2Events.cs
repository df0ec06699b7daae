/*
 * Lists the callbacks the writer makes into a client while it builds an image, writes, erases or
 * verifies a disc. The writer calls the methods of this dispatch interface by ID on a sink object.
 * Two callbacks carry a ref bool that the client uses to answer the writer. The rest only report
 * progress, item changes or errors.
 */
namespace DVDPROX2Lib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events the writer raises, as the methods of the sink it calls: the control wrapper's
    /// event multicaster implements it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IDVDWriterPro2Events {
        /// <summary>
        /// Calls arrive through IDispatch::Invoke with these numbers, so a sink whose IDs differ
        /// from the writer's receives the wrong method or none at all.
        /// </summary>
        [DispId(1)]
        void ISOItemAdded(string sParentDestPath, string sItemDestPath, string sItemName, string sourceFilePath, bool bIsDirectory, System.DateTime dteFileDate, int lFileSize);
        [DispId(2)]
        void ISOItemRemoved(string sDestinationPath, string sItemName, bool bIsDirectory);
        [DispId(3)]
        void ISOItemRenamed(string sOldDestPath, string sNewDestPath, string sNewItemName, bool bIsDirectory);
        [DispId(4)]
        void ISODestPathChanged(string sOldDestPath, string sNewDestPath, bool bIsDirectory);
        [DispId(5)]
        void EnumISOItems(string sParentDestPath, string sItemDestPath, string sItemName, string sSourceFilePath, bool bIsDirectory, System.DateTime dteFileDate, int lFileSize);
        [DispId(6)]
        void ISOImageReset();
        /// <summary>
        /// This is one of only two ways a sink returns a value. Whatever the handler leaves in
        /// bReplaceFile is sent back to the writer when the call returns. FileVerifyStatus uses
        /// bCancel the same way.
        /// </summary>
        [DispId(7)]
        void ReplaceImportedISOFile(string sDestPath, string sNewSourcePath, string sFileName, ref bool bReplaceFile);
        [DispId(8)]
        void ClosingDisc();
        [DispId(9)]
        void ClosingSession();
        [DispId(10)]
        void EraseDiscStart();
        [DispId(11)]
        void EraseDiscComplete();
        [DispId(12)]
        void WriteCancelled();
        [DispId(13)]
        void WriteComplete();
        [DispId(14)]
        void PreparingToWrite();
        [DispId(15)]
        void CreatingDirectories();
        [DispId(16)]
        void TrackWriteStatus(int lTrackNumber, int lBlocksWritten, int lBlocksToWrite);
        [DispId(17)]
        void ClosingTrack(int lTrackNumber);
        [DispId(18)]
        void WriteError(eWriteErrorType writeError, eCDError driveError, string sErrorInfo, string sSenseInfo);
        [DispId(19)]
        void EnumAudioTrack(string sFileName, int lTotalSizeBlocks, int lTotalSizeBytes, int lTrackNumber, eAudioFormatType aftType);
        [DispId(20)]
        void ReadingTrackFile(string sFileName, int lFileIndex, int lTrackNumber);
        [DispId(21)]
        void ReadingTrackFileError(eTrackFileError trackFileError, string sFileName, int lTrackNumber);
        [DispId(22)]
        void CachingStatus(short nPercentComplete);
        [DispId(23)]
        void FileVerifyStart(int lFilesToCompare);
        [DispId(24)]
        void FileVerifyStatus(string sItemDestPath, string sSourceFilePath, int lFileBytesCompared, int lFileSizeTotal, eVerifyStatus fvStatus, int lCurrentFile, int lFilesToCompare, ref bool bCancel);
        [DispId(25)]
        void FileVerifyComplete(int lFilesCompared, int lFilesMatched);
    }
}
