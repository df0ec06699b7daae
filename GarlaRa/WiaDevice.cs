/*
 * Wraps a native WIA item pointer and keeps one progress event shared by every instance;
 * raise_TransferProgress and UpdateTransferProgress pass progress to all subscribers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GarlaRa
{
    public partial class WiaDevice : IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool TransferProgressHandler(uint percentageComplete, uint status);

        private unsafe IWiaItem* pIWiaItem;
        private static TransferProgressHandler transferProgressHandlers;

        public unsafe WiaDevice(IWiaItem* pIWiaItem) {
            this.pIWiaItem = pIWiaItem;
        }

        /// <summary>
        /// The event is static, so each subscriber hears transfers from every WiaDevice; add and
        /// remove are synchronized so concurrent subscriptions don't drop a handler.
        /// </summary>
        public static event TransferProgressHandler TransferProgress {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                transferProgressHandlers = (TransferProgressHandler)Delegate.Combine(transferProgressHandlers, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                transferProgressHandlers = (TransferProgressHandler)Delegate.Remove(transferProgressHandlers, value);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected static bool raise_TransferProgress(uint value0, uint value1) {
            // Copying the field first stops a handler removed on another thread from nulling it
            // after the check; with several handlers, the last one's result is returned.
            TransferProgressHandler handlers = transferProgressHandlers;
            if (handlers != null) {
                return handlers(value0, value1);
            }
            return false;
        }

        /// <summary>
        /// Handlers always receive 0 as status here, and their bool results are discarded.
        /// </summary>
        public static void UpdateTransferProgress(uint percentageComplete, uint status) {
            TransferProgressHandler handlers = transferProgressHandlers;
            if (handlers != null) {
                handlers(percentageComplete, 0u);
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
