using System;
using System.Runtime.InteropServices;

namespace GarlaRa
{	
    public partial class WiaPhotoItem {
        /// <summary>
        /// Copies the photo from the device into path with the item's own extension added,
        /// reporting the percentage done through WiaDevice.TransferProgress. Returns whether the
        /// whole photo arrived.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Transfer(string path, PhotoDeviceInfo photoDeviceInfo) {
            string extension = null;
            IWiaPropertyStorage* pStorage;
            if (pIWiaDataTransfer->QueryPropertyStorage(&pStorage) == WIA.S_OK) {
                pStorage->ReadString(WIA.WIA_IPA_FILENAME_EXTENSION, out extension);
                pStorage->Release();
            }
            string fileName = string.IsNullOrEmpty(extension) ? path : path + "." + extension;
            int hr = pIWiaDataTransfer->idtGetData(fileName, delegate(int percentComplete) {
                WiaDevice.UpdateTransferProgress((uint)percentComplete, 0u);
                return true;
            });
            return hr == WIA.S_OK;
        }

        protected virtual unsafe void Dispose(bool disposing) {
            if (pIWiaDataTransfer != null) {
                pIWiaDataTransfer->Release();
                pIWiaDataTransfer = null;
            }
        }

        ~WiaPhotoItem() {
            Dispose(false);
        }
    }
}
