// Stands in for WIA's data transfer (IWiaDataTransfer), which Mono lacks: a photo of the
// stand-in camera copied into a file, with its progress reported.
using System.IO;

public unsafe struct IWiaDataTransfer
{
	private int _key;

	/// <summary>
	/// The item's properties (QueryInterface for IID_IWiaPropertyStorage).
	/// </summary>
	public int QueryPropertyStorage(IWiaPropertyStorage** ppv)
	{
		WiaCameraItem item = (WiaCameraItem)WiaObjects.Get(_key);
		*ppv = (IWiaPropertyStorage*)WiaObjects.New(item.Properties());
		return WIA.S_OK;
	}

	/// <summary>
	/// Writes the item's data to the file, telling the callback the percentage done. S_FALSE when
	/// the callback stopped it (the part written is removed), E_FAIL when the photo can't be read
	/// or the file written.
	/// </summary>
	public int idtGetData(string lpszFileName, WiaTransferCallback callback)
	{
		WiaCameraItem item = (WiaCameraItem)WiaObjects.Get(_key);
		try
		{
			using (FileStream source = File.OpenRead(item.Path))
			using (FileStream target = File.Create(lpszFileName))
			{
				byte[] buffer = new byte[65536];
				long done = 0;
				int read;
				while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
				{
					target.Write(buffer, 0, read);
					done += read;
					if (callback != null && !callback((int)(done * 100 / System.Math.Max(1, source.Length))))
					{
						target.Close();
						File.Delete(lpszFileName);
						return WIA.S_FALSE;
					}
				}
			}
			return WIA.S_OK;
		}
		catch (IOException)
		{
			return WIA.E_FAIL;
		}
		catch (System.UnauthorizedAccessException)
		{
			return WIA.E_FAIL;
		}
	}

	public uint Release()
	{
		fixed (IWiaDataTransfer* self = &this)
			WiaObjects.Free(self);
		return 0;
	}
}
