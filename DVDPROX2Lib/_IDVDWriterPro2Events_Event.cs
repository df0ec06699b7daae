/*
 * Recasts the writer's sink methods as ordinary .NET events, each with its own delegate type. The
 * interface and delegates are hidden from COM, so only managed code subscribes through them. A
 * managed sink that receives a dispatch call raises the event of the same name. The handler then
 * gets the arguments the writer passed to that call.
 */
namespace DVDPROX2Lib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The writer's events as .NET events, one for each method of _IDVDWriterPro2Events and with
    /// its parameters.
    /// </summary>
    [ComVisible(false)]
    public interface _IDVDWriterPro2Events_Event {
        /// <summary>
        /// Each event's delegate repeats the parameter list of the sink method with the same name
        /// and DispId. Handlers therefore see the writer's arguments unchanged and in the same
        /// order.
        /// </summary>
        event _IDVDWriterPro2Events_ISOItemAddedEventHandler ISOItemAdded;
        event _IDVDWriterPro2Events_ISOItemRemovedEventHandler ISOItemRemoved;
        event _IDVDWriterPro2Events_ISOItemRenamedEventHandler ISOItemRenamed;
        event _IDVDWriterPro2Events_ISODestPathChangedEventHandler ISODestPathChanged;
        event _IDVDWriterPro2Events_EnumISOItemsEventHandler EnumISOItems;
        event _IDVDWriterPro2Events_ISOImageResetEventHandler ISOImageReset;
        /// <summary>
        /// Several handlers may be attached to this event. They run in order and share the ref
        /// bool: each one sees the value left by the one before it. Only the last value written
        /// goes back to the writer.
        /// </summary>
        event _IDVDWriterPro2Events_ReplaceImportedISOFileEventHandler ReplaceImportedISOFile;
        event _IDVDWriterPro2Events_ClosingDiscEventHandler ClosingDisc;
        event _IDVDWriterPro2Events_ClosingSessionEventHandler ClosingSession;
        event _IDVDWriterPro2Events_EraseDiscStartEventHandler EraseDiscStart;
        event _IDVDWriterPro2Events_EraseDiscCompleteEventHandler EraseDiscComplete;
        event _IDVDWriterPro2Events_WriteCancelledEventHandler WriteCancelled;
        event _IDVDWriterPro2Events_WriteCompleteEventHandler WriteComplete;
        event _IDVDWriterPro2Events_PreparingToWriteEventHandler PreparingToWrite;
        event _IDVDWriterPro2Events_CreatingDirectoriesEventHandler CreatingDirectories;
        event _IDVDWriterPro2Events_TrackWriteStatusEventHandler TrackWriteStatus;
        event _IDVDWriterPro2Events_ClosingTrackEventHandler ClosingTrack;
        event _IDVDWriterPro2Events_WriteErrorEventHandler WriteError;
        event _IDVDWriterPro2Events_EnumAudioTrackEventHandler EnumAudioTrack;
        event _IDVDWriterPro2Events_ReadingTrackFileEventHandler ReadingTrackFile;
        event _IDVDWriterPro2Events_ReadingTrackFileErrorEventHandler ReadingTrackFileError;
        event _IDVDWriterPro2Events_CachingStatusEventHandler CachingStatus;
        event _IDVDWriterPro2Events_FileVerifyStartEventHandler FileVerifyStart;
        event _IDVDWriterPro2Events_FileVerifyStatusEventHandler FileVerifyStatus;
        event _IDVDWriterPro2Events_FileVerifyCompleteEventHandler FileVerifyComplete;
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of the COM type export, because COM clients
    /// use the dispatch sink interface instead.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ISOItemAddedEventHandler(string sParentDestPath, string sItemDestPath, string sItemName, string sourceFilePath, bool bIsDirectory, System.DateTime dteFileDate, int lFileSize);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ISOItemRemovedEventHandler(string sDestinationPath, string sItemName, bool bIsDirectory);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ISOItemRenamedEventHandler(string sOldDestPath, string sNewDestPath, string sNewItemName, bool bIsDirectory);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ISODestPathChangedEventHandler(string sOldDestPath, string sNewDestPath, bool bIsDirectory);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_EnumISOItemsEventHandler(string sParentDestPath, string sItemDestPath, string sItemName, string sSourceFilePath, bool bIsDirectory, System.DateTime dteFileDate, int lFileSize);

    /// <summary>
    /// Parameterless events only mark that a stage was reached. A handler needs no data from them.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ISOImageResetEventHandler();

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ReplaceImportedISOFileEventHandler(string sDestPath, string sNewSourcePath, string sFileName, ref bool bReplaceFile);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ClosingDiscEventHandler();

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ClosingSessionEventHandler();

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_EraseDiscStartEventHandler();

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_EraseDiscCompleteEventHandler();

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_WriteCancelledEventHandler();

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_WriteCompleteEventHandler();

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_PreparingToWriteEventHandler();

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_CreatingDirectoriesEventHandler();

    /// <summary>
    /// All three counts arrive together, so a handler can show progress without keeping state of
    /// its own. For example, 500 of 2000 blocks is 500 * 100 / 2000 = 25 percent.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_TrackWriteStatusEventHandler(int lTrackNumber, int lBlocksWritten, int lBlocksToWrite);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ClosingTrackEventHandler(int lTrackNumber);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_WriteErrorEventHandler(eWriteErrorType writeError, eCDError driveError, string sErrorInfo, string sSenseInfo);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_EnumAudioTrackEventHandler(string sFileName, int lTotalSizeBlocks, int lTotalSizeBytes, int lTrackNumber, eAudioFormatType aftType);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ReadingTrackFileEventHandler(string sFileName, int lFileIndex, int lTrackNumber);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_ReadingTrackFileErrorEventHandler(eTrackFileError trackFileError, string sFileName, int lTrackNumber);

    /// <summary>
    /// The progress value arrives as a short and is passed to handlers as it is, with no range
    /// check at this layer.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_CachingStatusEventHandler(short nPercentComplete);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_FileVerifyStartEventHandler(int lFilesToCompare);

    /// <summary>
    /// As with ReplaceImportedISOFile, bCancel flows from handler to handler. If one handler sets
    /// it true and a later one sets it false, false is what the writer receives.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_FileVerifyStatusEventHandler(string sItemDestPath, string sSourceFilePath, int lFileBytesCompared, int lFileSizeTotal, eVerifyStatus fvStatus, int lCurrentFile, int lFilesToCompare, ref bool bCancel);

    [ComVisible(false)]
    public delegate void _IDVDWriterPro2Events_FileVerifyCompleteEventHandler(int lFilesCompared, int lFilesMatched);
}
