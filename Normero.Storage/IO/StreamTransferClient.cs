/*
 * Copies one stream into another in fixed-size chunks, reporting progress and state changes
 * through events. Start runs the whole copy synchronously on the calling thread: it sets Started,
 * calls the overridable OnTransfer loop, and ends in Finished, Cancelled or Stopped. OnTransfer
 * and OnTransferProgress share the byte counters and the state field. A progress handler cancels
 * the copy by setting IsCancelled on the event arguments it receives.
 */
using System;
using System.IO;

using Normero.Platform;

namespace Normero.Storage.IO
{
    /// <summary>
    /// This class abstracts data transfer between a source and a destination, by means of the .NET stream.
    /// </summary>
    /// <remarks>This class is NOT guaranteed to be thread safe.</remarks>
    public class StreamTransferClient
    {
        public event EventHandler StateChanged;
        public event StreamTransferProgressEventHandler TransferProgress;

        /// <summary>
        /// Private, so instances come only from the constructor that takes both streams.
        /// </summary>
        private StreamTransferClient()
        {
        }
        
        /// <summary>
        /// Gets a new instance with default parameters.
        /// </summary>
        /// <param name="source">[in] the source steam to download data from</param>
        /// <param name="destination">[in] the destination stream to upload data to</param>
        public StreamTransferClient(Stream source, Stream destination)
        {
            // The streams are only stored; nothing is read until Start, and this class never
            // closes them.
            this._sourceStream = source;
            this._destinationStream = destination;
        }

        #region Public members
        public void Pause()
        {
            SetState(StreamTransferState.Paused);
        }

        public void Resume()
        {
            // Runs Start again, which enters OnTransfer and resets both counters to zero.
            Start();
        }

        public void Stop()
        {
            SetState(StreamTransferState.Stopped);
        }

        public float Progress
        {
            // Float division: 250000 of 1000000 bytes gives 0.25. Before Start, or for an empty
            // source, both counters are 0 and the result is NaN.
            get { return (float)this._bytesTransferred / (float)this._bytesTotal; }
        }

        public long BytesRemaining
        {
            get { return this._bytesTotal - this._bytesTransferred; }
        }

        public long BytesTotal
        {
            get { return this._bytesTotal; }
        }
        
        public long BytesTransferred
        {
            get { return this._bytesTransferred; }
        }

        public StreamTransferState State
        {
            get { return _state; }
        }
        #endregion
        #region Protected members
        protected void SetState(StreamTransferState state)
        {
            // Only a real change raises StateChanged, so setting the current state again raises
            // nothing.
            if (this._state != state)
            {
                this._state = state;
                OnStateChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnStateChanged(EventArgs e)
        {
            EventUtil.DispatchEvent(StateChanged, new object[] { this, e });
        }

        public void Start()
        {
            try
            {
                SetState(StreamTransferState.Started);

                OnTransfer(this._sourceStream, this._destinationStream);
                // A progress handler that cancelled has already set Cancelled, and Finished must
                // not overwrite it.
                if (this._state != StreamTransferState.Cancelled)
                    SetState(StreamTransferState.Finished);
            }
            catch
            {
                // Any failure, including a source that ends early, leaves the state Stopped and
                // rethrows with the original stack trace.
                SetState(StreamTransferState.Stopped);
                throw;
            }
        }

        protected virtual void OnTransfer(Stream source, Stream destination)
        {
            // Length needs a seekable source; the loop stops once this many bytes have been
            // copied.
            this._bytesTotal = source.Length;
            this._bytesTransferred = 0;

            while (this._bytesTransferred < this._bytesTotal)
            {
                byte[] data = new byte[this.ChunkSize];
                // Read may return fewer bytes than asked, and only the returned count is written
                // and added, so short reads just take more turns. With 1,200,000 bytes and the
                // default chunk size, full reads go 512000, 512000, then 176000.
                int read = source.Read(data, 0, data.Length);
                if (read == 0)
                    throw new IOException("The source stream ended before its length was read.");

                destination.Write(data, 0, read);

                this._bytesTransferred += read;

                StreamTransferProgressEventArgs e = new StreamTransferProgressEventArgs(this._bytesTotal,
                                                                                        this._bytesTransferred);
                OnTransferProgress(e);
                // OnTransferProgress has already set Cancelled, so returning here lets Start keep
                // that state.
                if (e.IsCancelled)
                    return;
            }
        }

        /// <summary>
        /// Must be positive. With zero, the first read returns nothing and Start throws an IOException.
        /// </summary>
        public int ChunkSize
        {
            get { return _chunkSize; }
            set { _chunkSize = value; }
        }

        protected virtual void OnTransferProgress(StreamTransferProgressEventArgs e)
        {
            EventUtil.DispatchEvent(TransferProgress, new object[] { this, e });
            if (e.IsCancelled)
                SetState(StreamTransferState.Cancelled);
        }
        #endregion
        #region Private members
        #region Constants
        private const int KILOBYTE = 1024;
        /// <summary>
        /// 512000 bytes, that is 500 × 1024.
        /// </summary>
        private const int DEFAULT_CHUNK_SIZE = 512000;
        #endregion 
        #region Private fields
        private Stream _sourceStream;
        private Stream _destinationStream;

        private long _bytesTotal;
        private long _bytesTransferred;

        private int _chunkSize = DEFAULT_CHUNK_SIZE;
        
        private StreamTransferState _state;
        #endregion
        #endregion
    }
}
