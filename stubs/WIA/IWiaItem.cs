// Stands in for WIA's item (IWiaItem), which Mono lacks: the stand-in camera's root item, whose
// device dialog hands back every photo of the camera, and the photo items.
using System.Collections.Generic;
using System.Runtime.InteropServices;

public unsafe struct IWiaItem
{
	private int _key;

	/// <summary>
	/// The device's dialog for choosing items: the stand-in has nobody to ask and chooses every
	/// photo. The array is freed with Marshal.FreeCoTaskMem, each item with Release. S_FALSE and
	/// no items when the camera holds no photo.
	/// </summary>
	public int DeviceDlg(System.IntPtr hwndParent, int lFlags, int lIntent, int* plItemCount, IWiaItem*** ppIWiaItem)
	{
		List<string> photos = WiaCameraItem.Photos();
		*plItemCount = photos.Count;
		*ppIWiaItem = null;
		if (photos.Count == 0)
			return WIA.S_FALSE;
		IWiaItem** items = (IWiaItem**)Marshal.AllocCoTaskMem(photos.Count * sizeof(IWiaItem*));
		for (int i = 0; i < photos.Count; i++)
			items[i] = (IWiaItem*)WiaObjects.New(new WiaCameraItem(photos[i]));
		*ppIWiaItem = items;
		return WIA.S_OK;
	}

	/// <summary>
	/// The item's data transfer interface (QueryInterface for IID_IWiaDataTransfer); E_FAIL for
	/// the root, which holds no data.
	/// </summary>
	public int QueryDataTransfer(IWiaDataTransfer** ppv)
	{
		WiaCameraItem item = (WiaCameraItem)WiaObjects.Get(_key);
		*ppv = null;
		if (item == null || item.Path == null)
			return WIA.E_FAIL;
		*ppv = (IWiaDataTransfer*)WiaObjects.New(item);
		return WIA.S_OK;
	}

	public uint Release()
	{
		fixed (IWiaItem* self = &this)
			WiaObjects.Free(self);
		return 0;
	}
}
