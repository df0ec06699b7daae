// Stands in for WIA's device manager (IWiaDevMgr), which Mono lacks: it lists the stand-in
// camera (see WiaObjects.cs) while it is connected and opens it.
using System.Collections.Generic;

public unsafe struct IWiaDevMgr
{
	private int _key;

	/// <summary>
	/// Creates the device manager, as CoCreateInstance(CLSID_WiaDevMgr) does.
	/// </summary>
	public static int CoCreateInstance(IWiaDevMgr** ppWiaDevMgr)
	{
		*ppWiaDevMgr = (IWiaDevMgr*)WiaObjects.New(new object());
		return WIA.S_OK;
	}

	/// <summary>
	/// An enumerator over the property storages of the connected devices.
	/// </summary>
	public int EnumDeviceInfo(int lFlag, IEnumWIA_DEV_INFO** ppIEnum)
	{
		List<Dictionary<uint, object>> devices = new List<Dictionary<uint, object>>();
		if (WiaCameraItem.Connected)
			devices.Add(new WiaCameraItem(null).Properties());
		*ppIEnum = (IEnumWIA_DEV_INFO*)WiaObjects.New(new IEnumWIA_DEV_INFO.State(devices));
		return WIA.S_OK;
	}

	/// <summary>
	/// The root item of the device with the given ID; WIA_S_NO_DEVICE_AVAILABLE when it is not
	/// connected.
	/// </summary>
	public int CreateDevice(string bstrDeviceID, IWiaItem** ppWiaItemRoot)
	{
		*ppWiaItemRoot = null;
		if (bstrDeviceID != WiaCameraItem.DeviceId || !WiaCameraItem.Connected)
			return WIA.WIA_S_NO_DEVICE_AVAILABLE;
		*ppWiaItemRoot = (IWiaItem*)WiaObjects.New(new WiaCameraItem(null));
		return WIA.S_OK;
	}

	public uint Release()
	{
		fixed (IWiaDevMgr* self = &this)
			WiaObjects.Free(self);
		return 0;
	}
}
