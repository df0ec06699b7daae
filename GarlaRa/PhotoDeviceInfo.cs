/*
 * Describes photo devices: a flags enum names device kinds and the sets of kinds a device search
 * can ask for, and PhotoDeviceInfo holds one device's text details, its kind, its paths and an
 * untyped device object.
 */
using System;
using System.Collections;

namespace GarlaRa
{
	[Flags]
	public enum PhotoDeviceType {
		StandardDevices = WiaCamera|WiaUnknown|RemovableStorage|OpticalDisc,
		Scanners = TwainScanner|TwainUnknown|WiaScanner,
		OpticalDisc = 0x80,
		RemovableStorage = 0x40,
		TwainUnknown = 0x20,
		TwainScanner = 0x10,
		TwainCamera = 8,
		WiaUnknown = 4,
		WiaScanner = 2,
		WiaCamera = 1,
		None = 0,

		/// <summary>
		/// The program's names: the kinds of device a PhotoDeviceInfo holds, and the sets of
		/// kinds a search for devices asks for.
		/// </summary>
		Camera = WiaCamera,
		CardReader = WiaUnknown,
		FilmRecorder = TwainUnknown,
		CD = OpticalDisc,
		Removeable = RemovableStorage,
		Scanner = Scanners,
		CameraMedia = 0x100,
		Fixed = 0x200,
		DeviceCamera = Camera|CameraMedia|Fixed|Removeable,
		DeviceScanner = Scanners,
		CameraOnly = WiaCamera|TwainCamera,
		/// <summary>
		/// All covers 0x1 through 0x200, so it equals 0x3FF; NoTwainCamera clears bit 8, giving
		/// 0x3F7.
		/// </summary>
		All = StandardDevices|Scanners|TwainCamera|CameraMedia|Fixed,
		NoTwainCamera = All & ~TwainCamera
	}
	
	public class PhotoDeviceInfo {     
		public string Name;
		public string Description;
		public string Manufacturer;
		public string Id;
		public string Port;
		public ArrayList Paths;
		public PhotoDeviceType Type;
		public string UIClsid;
		public object Device;		

        /// <summary>
        /// Paths starts as an empty list, so callers can add to it without a null check.
        /// </summary>
        public PhotoDeviceInfo() {
            Paths = new ArrayList();
        }
	}
}
