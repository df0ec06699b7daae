using System;

namespace GarlaRa
{	
	public partial class WiaDeviceInfo {
		/// <summary>
		/// A text property of the device, such as WIA.WIA_DIP_DEV_ID; null when it has none.
		/// </summary>
		public unsafe string GetProperty(uint propertyId) {
			string value;
			pIWiaPropertyStorage->ReadString(propertyId, out value);
			return value;
		}

		/// <summary>
		/// The kind of device: the STI device type in the high word of WIA_DIP_DEV_TYPE.
		/// </summary>
		public unsafe PhotoDeviceType DeviceType {
			get {
				int type;
				pIWiaPropertyStorage->ReadLong(WIA.WIA_DIP_DEV_TYPE, out type);
				switch (type >> 16) {
					case WIA.StiDeviceTypeDigitalCamera:
						return PhotoDeviceType.WiaCamera;
					case WIA.StiDeviceTypeScanner:
						return PhotoDeviceType.WiaScanner;
					default:
						return PhotoDeviceType.WiaUnknown;
				}
			}
		}

		protected virtual unsafe void Dispose(bool disposing) {
			if (pIWiaPropertyStorage != null) {
				pIWiaPropertyStorage->Release();
				pIWiaPropertyStorage = null;
			}
		}

		~WiaDeviceInfo() {
			Dispose(false);
		}
	}
}
