using System;

namespace Normero.Storage
{
    /// <summary>
    /// Defines a general interface for uploading and downloading many files to a network
    /// host.
    /// </summary>
    public interface IFileTransferProvider
    {
        /// <summary>
        /// Occurs immediately before the set of files are uploaded to the host.  This allows the caller to specify the total
        /// bytes of the files to uploaded.
        /// </summary>
        event CalculateTransferLengthEventHandler CalculateUploadLength;

        /// <summary>
        /// Occurs immediately before the set of files are about to be downloaded from the host.  This allows the caller to specify the total
        /// bytes of the files to be downloaded.
        /// </summary>
        event CalculateTransferLengthEventHandler CalculateDownloadLength;

        /// <summary>
        /// Occurs immediately before a file is sent to the host.  This allows the caller perform some action before
        /// the file is uploaded.  Typically this event is used to switch out the contents of a file before it is uploaded.
        /// </summary>
        event BeforeFileTransferEventHandler BeforeFileUpload;

        /// <summary>
        /// Occurs immediately before a file is received from the host.  This allows the caller perform some action before
        /// the file is downloaded.
        /// </summary>
        event BeforeFileTransferEventHandler BeforeFileDownload;

        /// <summary>
        /// Occurs when the current state of the file transfer provider changes.  This typically occurs when uploading
        /// downloading, or finished normal operation or after an error.
        /// </summary>
        event TransferStateChangedEventHandler TransferStateChanged;

        /// <summary>
        /// Occurs when progress is made during the transfer of the files to and from the host.  This event contains progress information about how
        /// many files have been transferred, the current bytes that have been transferred as well as the estimated
        /// total bytes to be transferred based on the available information from all the file information objects.
        /// </summary>
        event FileTransferProgressEventHandler FileTransferProgress;

        /// <summary>
        /// Allows some additional processing to occur after a file has been successfully uploaded or downloaded.
        /// </summary>
        event FileTransferCompleteEventHandler FileTransferComplete;

        /// <summary>
        /// Acquires the current transfer state.
        /// </summary>
        FileTransferState TransferState { get; }

        /// <summary>
        /// Acquires or sets the number of bytes to chunk into at a time.
        /// </summary>
        int ChunkSize { get; set; }

        /// <summary>
        /// Uploads a set of file commands.
        /// </summary>
        bool Upload(FileTransferCommandCollection commands);

        /// <summary>
        /// Acquires the amount of time a local cached file should hold before requesting a new copy.
        /// </summary>
        TimeSpan Expiration { get; set; }

        /// <summary>
        /// Downloads a set of files.
        /// </summary>
        bool Download(FileTransferCommandCollection commands);
    }

    /// <summary>
    /// Is used to transaction a set of actions for transferring data to and from a back up source.
    /// </summary>
    public interface IStorageTransaction
    {
        /// <summary>
        /// Commits the operations to the backup and recovery media.
        /// </summary>
        void Commit();

        /// <summary>
        /// Rolls back the operations so that none of them are committed.
        /// </summary>
        void RollBack();
    }


    /// <summary>
    /// Defines the current state of the backup and restore processes.  Each time the
    /// state of the backup or recovery changes, this state is set accordingly and the
    /// OnTransferStateChanged event is raised.
    /// </summary>
    public enum FileTransferState
    {
        /// <summary>
        /// No operation has been initiated.
        /// </summary>
        Stopped,

        /// <summary>
        /// The file transfer provider is currently receiving files from the host.
        /// </summary>
        Downloading,

        /// <summary>
        /// The file transfer provider is currently sending files to the host.
        /// </summary>
        Uploading,

        /// <summary>
        /// The file transfer provider has completed normally.
        /// </summary>
        Finished,

        /// <summary>
        /// The file transfer provider has been cancelled from one of the events.  The caller cancelled the operation.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The file transfer provider has failed and was unable to complete the operation.
        /// </summary>
        Failed
    }

    /// <summary>
    /// Handlers may set Cancel on the event arguments to stop the transfer after the current chunk.
    /// </summary>
    public delegate void FileTransferProgressEventHandler(object sender, FileTransferProgressEventArgs e);

    public delegate void FileCreatedDelegate(int fileId, object state);
    public delegate void FileTransferCompleteEventHandler(object sender, FileTransferCompleteEventArgs e);
    public delegate void CalculateTransferLengthEventHandler(object sender, CalculateTransferLengthEventArgs e);
    public delegate void TransferStateChangedEventHandler(object sender, TransferStateChangedEventArgs e);
    public delegate void BeforeFileTransferEventHandler(object sender, BeforeFileTransferEventArgs e);
}
