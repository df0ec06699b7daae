using System;
using System.Runtime.InteropServices;

namespace GarlaRa
{
    public partial class WiaDevice {
        private const int WIA_INTENT_IMAGE_TYPE_COLOR = 0x1;

        /// <summary>
        /// Shows the device's own dialog for choosing what to transfer (for a scanner, a colour
        /// picture) and returns the chosen items. Cancelled stays true when the dialog was
        /// cancelled or gave nothing.
        /// </summary>
        public unsafe WiaUIResult GetItemsFromUI(IntPtr hwndParent, PhotoDeviceType photoDeviceType) {
            WiaUIResult result = new WiaUIResult();
            int intent = (photoDeviceType & PhotoDeviceType.Scanners) != 0 ? WIA_INTENT_IMAGE_TYPE_COLOR : WIA.WIA_INTENT_NONE;
            int count;
            IWiaItem** ppItems;
            if (pIWiaItem->DeviceDlg(hwndParent, WIA.WIA_DEVICE_DIALOG_USE_COMMON_UI, intent, &count, &ppItems) != WIA.S_OK) {
                return result;
            }
            try {
                for (int i = 0; i < count; i++) {
                    IWiaDataTransfer* pTransfer;
                    if (ppItems[i]->QueryDataTransfer(&pTransfer) == WIA.S_OK) {
                        result.PhotoItems.Add(new WiaPhotoItem(pTransfer));
                    }
                    ppItems[i]->Release();
                }
            } finally {
                Marshal.FreeCoTaskMem((IntPtr)ppItems);
            }
            result.Cancelled = false;
            return result;
        }

        protected virtual unsafe void Dispose(bool disposing) {
            if (pIWiaItem != null) {
                pIWiaItem->Release();
                pIWiaItem = null;
            }
        }

        ~WiaDevice() {
            Dispose(false);
        }
    }
}
