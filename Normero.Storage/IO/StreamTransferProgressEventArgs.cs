/*
 * Reports one stream's byte counts during a transfer and lets a handler ask for it to stop through
 * Abort.
 */
using System;

namespace Normero.Storage.IO
{
	public class StreamTransferProgressEventArgs : EventArgs
	{
        private long _bytesTotal;
        private long _bytesTransferred;
        private float _progress;
        private bool _isCancelled;

        public StreamTransferProgressEventArgs(long bytesTotal, long bytesTransferred)
        {
            _bytesTotal = bytesTotal;
            _bytesTransferred = bytesTransferred;
            // Progress is computed once here as a fraction; for example 300 of 1200 gives 0.25,
            // and a zero total gives NaN or infinity rather than an exception.
            _progress = (float)bytesTransferred / (float)bytesTotal;
        }

        public long BytesTotal
        {
            get
            {
                return _bytesTotal;
            }
        }

        public long BytesTransferred
        {
            get
            {
                return _bytesTransferred;
            }
        }

        public float Progress
        {
            get
            {
                return _progress;
            }
        }

        public long BytesRemaining
        {
            get
            {
                return _bytesTotal - _bytesTransferred;
            }
        }

        public bool IsCancelled
        {
            get
            {
                return _isCancelled;
            }
        }

        /// <summary>
        /// Cancel the Transfer
        /// </summary>
        public void Abort()
        {
            // MultiStreamTransferClient calls this when a handler cancels the whole transfer.
            _isCancelled = true;
        }
	}
}
