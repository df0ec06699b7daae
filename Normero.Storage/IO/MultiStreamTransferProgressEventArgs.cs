/*
 * Carries the overall and current-stream byte counts for one progress step of
 * MultiStreamTransferClient, plus a cancel flag that its handlers can set. Progress and
 * BytesRemaining describe the whole transfer, not the current stream.
 */
using System;

namespace Normero.Storage.IO
{
    public class MultiStreamTransferProgressEventArgs : EventArgs
    {
        private long _bytesTotal;
        private long _bytesTransferred;
        private float _progress;
        private bool _isCancelled;
        private long _itemBytesTotal;
        private long _itemBytesTransferred;

        public MultiStreamTransferProgressEventArgs(long bytesTotal, long bytesTransferred, long itemBytesTotal, long itemBytesTransferred)
        {
            _bytesTotal = bytesTotal;
            _bytesTransferred = bytesTransferred;
            _itemBytesTotal = itemBytesTotal;
            _itemBytesTransferred = itemBytesTransferred;
            // Progress is fixed here; for example 250 of 1000 gives 0.25, and a total of 0 gives
            // NaN or infinity instead of an exception.
            _progress = (float)_bytesTransferred / (float)_bytesTotal;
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
            // Only sets the flag; MultiStreamTransferClient reads it after dispatch and then
            // cancels the transfer.
            _isCancelled = true;
        }
    }
}
