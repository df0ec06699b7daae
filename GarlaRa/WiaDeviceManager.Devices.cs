using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace GarlaRa
{
	public partial class WiaDeviceManager {
		/// <summary>
		/// Connects to WIA's device manager; throws COMException when WIA is missing.
		/// </summary>
		public unsafe WiaDeviceManager() {
			IWiaDevMgr* pDevMgr;
			int hr = IWiaDevMgr.CoCreateInstance(&pDevMgr);
			if (hr != WIA.S_OK) {
				throw new COMException("The WIA device manager could not be created.", hr);
			}
			pIWiaDevMgr = pDevMgr;
		}

		/// <summary>
		/// Adds to devices a PhotoDeviceInfo for each connected WIA device whose kind is among
		/// photoDeviceTypes.
		/// </summary>
		public unsafe void GetDevices(PhotoDeviceType photoDeviceTypes, ArrayList devices) {
			IEnumWIA_DEV_INFO* pEnum;
			if (pIWiaDevMgr->EnumDeviceInfo(WIA.WIA_DEVINFO_ENUM_LOCAL, &pEnum) != WIA.S_OK) {
				return;
			}
			try {
				IWiaPropertyStorage* pStorage;
				uint fetched;
				while (pEnum->Next(1, &pStorage, &fetched) == WIA.S_OK && fetched == 1) {
					using (WiaDeviceInfo deviceInfo = new WiaDeviceInfo(pStorage)) {
						PhotoDeviceType type = deviceInfo.DeviceType;
						if ((type & photoDeviceTypes) == 0) {
							continue;
						}
						PhotoDeviceInfo info = new PhotoDeviceInfo();
						info.Id = deviceInfo.GetProperty(WIA.WIA_DIP_DEV_ID);
						info.Name = deviceInfo.GetProperty(WIA.WIA_DIP_DEV_NAME);
						info.Description = deviceInfo.GetProperty(WIA.WIA_DIP_DEV_DESC);
						info.Manufacturer = deviceInfo.GetProperty(WIA.WIA_DIP_VEND_DESC);
						info.Port = deviceInfo.GetProperty(WIA.WIA_DIP_PORT_NAME);
						info.UIClsid = deviceInfo.GetProperty(WIA.WIA_DIP_UI_CLSID);
						info.Type = type;
						devices.Add(info);
					}
				}
			} finally {
				pEnum->Release();
			}
		}

		/// <summary>
		/// Opens the device with the given ID; null when it is not connected.
		/// </summary>
		public unsafe WiaDevice Create(string deviceId) {
			IWiaItem* pRoot;
			if (pIWiaDevMgr->CreateDevice(deviceId, &pRoot) != WIA.S_OK || pRoot == null) {
				return null;
			}
			return new WiaDevice(pRoot);
		}

		protected virtual unsafe void Dispose(bool disposing) {
			if (pIWiaDevMgr != null) {
				pIWiaDevMgr->Release();
				pIWiaDevMgr = null;
			}
		}

		~WiaDeviceManager() {
			Dispose(false);
		}
	}
}
