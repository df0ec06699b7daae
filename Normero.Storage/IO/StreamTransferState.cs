namespace Normero.Storage.IO
{
    /// <summary>
    /// Describes the current state of a streaming transfer from
    /// one location to another.
    /// </summary>
    public enum StreamTransferState
    {
        /// <summary>
        /// The transfer is stopped.
        /// </summary>
        Stopped,

        /// <summary>
        /// The transfer has started.
        /// </summary>
        Started,

        /// <summary>
        /// The transfer is paused.
        /// </summary>
        Paused,

        /// <summary>
        /// The transfer has finished.
        /// </summary>
        Finished,

        /// <summary>
        /// The transfer was cancelled.
        /// </summary>
        Cancelled
    }

    /// <summary>
    /// Raises event on progress for a StreamTransfer object.
    /// </summary>
    public delegate void StreamTransferProgressEventHandler(object sender, StreamTransferProgressEventArgs e);

    /// <summary>
    /// Raises an event on progress for a MultiStreamTransfer object.
    /// </summary>
    public delegate void MultiStreamTransferProgressEventHandler(object sender, MultiStreamTransferProgressEventArgs e);
}
