/*
 * Two disposable wrappers over native WIA pointers, property storage and device manager; each
 * Dispose calls Dispose(true) and suppresses finalization.
 */
using System;

namespace GarlaRa
{	
	public partial class WiaDeviceInfo : IDisposable {
		private unsafe IWiaPropertyStorage* pIWiaPropertyStorage;

		public unsafe WiaDeviceInfo(IWiaPropertyStorage* pIWiaPropertyStorage) {
			this.pIWiaPropertyStorage = pIWiaPropertyStorage;
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class WiaDeviceManager : IDisposable {
		private unsafe IWiaDevMgr* pIWiaDevMgr;

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
