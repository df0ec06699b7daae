// Part of the stand-in for Windows Image Acquisition (WIA), which Mono lacks: the constants of
// the WIA headers that GarlaRa uses.
public static class WIA
{
	public const int S_OK = 0;
	public const int S_FALSE = 1;
	public const int E_FAIL = unchecked((int)0x80004005);
	public const int WIA_S_NO_DEVICE_AVAILABLE = unchecked((int)0x80210015);

	public const int WIA_DEVINFO_ENUM_LOCAL = 0x10;
	public const int WIA_DEVICE_DIALOG_USE_COMMON_UI = 0x4;
	public const int WIA_INTENT_NONE = 0;

	public const int StiDeviceTypeScanner = 1;
	public const int StiDeviceTypeDigitalCamera = 2;

	public const uint WIA_DIP_DEV_ID = 2;
	public const uint WIA_DIP_VEND_DESC = 3;
	public const uint WIA_DIP_DEV_DESC = 4;
	public const uint WIA_DIP_DEV_TYPE = 5;
	public const uint WIA_DIP_PORT_NAME = 6;
	public const uint WIA_DIP_DEV_NAME = 7;
	public const uint WIA_DIP_UI_CLSID = 10;
	public const uint WIA_IPA_ITEM_NAME = 4098;
	public const uint WIA_IPA_FILENAME_EXTENSION = 4123;
}

/// <summary>
/// Told the percentage of a transfer done; false stops the transfer.
/// </summary>
public delegate bool WiaTransferCallback(int percentComplete);
