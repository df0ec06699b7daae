/*
 * Copies several source streams into their destinations one after another and reports progress
 * over all of them. Add wraps each pair in a StreamTransferClient, subscribes to its progress and
 * adds the source length to the total; Start then runs the clients in the order they were added.
 * Each per-stream progress event becomes a MultiStreamTransferProgressEventArgs that carries both
 * the overall and the current stream's counts, and a handler that aborts it cancels the whole
 * transfer. State goes from Started to Finished, or to Cancelled on an abort, and StateChanged
 * fires on each change.
 */
using System;
using System.Collections;
using System.IO;
using Normero.Platform;

namespace Normero.Storage.IO
{
    public class MultiStreamTransferClient
    {
        /// <summary>
        /// Sum of the Length of every added source, read when each one is added.
        /// </summary>
        private long _bytesTotal;
        private long _bytesTransferred;
        private float _progress;
        private StreamTransferState _state;
        private ArrayList _list;

        public event MultiStreamTransferProgressEventHandler TransferProgress;
        public event EventHandler StateChanged;

        public MultiStreamTransferClient()
        {
        }

        public float Progress
        {
            get
            {
                return _progress;
            }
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

        /// <summary>
        /// Raises StateChanged only when the state really changes, so setting the same state twice
        /// stays silent.
        /// </summary>
        protected void SetState(StreamTransferState state)
        {
            if (_state != state)
            {
                _state = state;
                OnStateChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnStateChanged(EventArgs e)
        {
            EventUtil.DispatchEvent(StateChanged, this, e);
        }

        public StreamTransferState State
        {
            get
            {
                return _state;
            }
        }

        /// <summary>
        /// Starts the clients in order, checking after each Start returns whether a handler
        /// cancelled.
        /// </summary>
        public void Start()
        {
            SetState(StreamTransferState.Started);
            foreach (StreamTransferClient transferClient in List)
            {
                transferClient.Start();
                // A transfer aborted by a progress handler starts no further stream.
                if (State == StreamTransferState.Cancelled)
                {
                    return;
                }
            }
            SetState(StreamTransferState.Finished);
        }

        public void Stop()
        {
        }

        public void Pause()
        {
        }

        public void Resume()
        {
        }

        /// <summary>
        /// source.Length is read here, so the source must report its length when added, and a later
        /// change in its size is not counted.
        /// </summary>
        public void Add(Stream source, Stream destination)
        {
            StreamTransferClient transferClient = new StreamTransferClient(source, destination);
            transferClient.TransferProgress += new StreamTransferProgressEventHandler(OnStreamTransferProgress);
            _bytesTotal += source.Length;
            List.Add(transferClient);
        }

        protected ArrayList List
        {
            get
            {
                if (_list == null)
                {
                    _list = new ArrayList();
                }
                return _list;
            }
        }

        /// <summary>
        /// Handlers cancel by calling Abort on e; the flag is read after DispatchEvent returns.
        /// </summary>
        protected virtual void OnTransferProgress(MultiStreamTransferProgressEventArgs e)
        {
            EventUtil.DispatchEvent(TransferProgress, this, e);
            if (e.IsCancelled)
            {
                SetState(StreamTransferState.Cancelled);
            }
        }

        /// <summary>
        /// Recomputes the transferred count from all clients instead of adding a delta; for example
        /// a finished 600-byte stream plus 100 bytes of a 400-byte one give 700 of 1000, a progress
        /// of 0.7. With a total of 0 the float division gives NaN rather than throwing.
        /// </summary>
        private void OnStreamTransferProgress(object sender, StreamTransferProgressEventArgs e)
        {
            _bytesTransferred = 0;
            foreach (StreamTransferClient transferClient in List)
            {
                _bytesTransferred += transferClient.BytesTransferred;
            }
            _progress = (float)_bytesTransferred / (float)_bytesTotal;
            MultiStreamTransferProgressEventArgs args = new MultiStreamTransferProgressEventArgs(_bytesTotal, _bytesTransferred, e.BytesTotal, e.BytesTransferred);
            OnTransferProgress(args);
            // An abort of the whole transfer stops the stream being copied.
            if (args.IsCancelled)
            {
                e.Abort();
            }
        }
    }
}
