/*
 * Wraps a native WIA data-transfer pointer given at construction; Dispose calls Dispose(true) and
 * suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaRa
{	
    public partial class WiaPhotoItem : IDisposable {
        private unsafe IWiaDataTransfer* pIWiaDataTransfer;

        public unsafe WiaPhotoItem(IWiaDataTransfer* pIWiaDataTransfer) {
            this.pIWiaDataTransfer = pIWiaDataTransfer;
        }

        /// <summary>
        /// The bool result is marshalled as a one-byte value for native callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Delete (string path, PhotoDeviceInfo photoDeviceInfo) {
            return true;
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
