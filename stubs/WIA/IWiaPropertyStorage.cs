// Stands in for WIA's property storage (IWiaPropertyStorage), which Mono lacks: the properties
// of a device or of an item, read one at a time.
using System.Collections.Generic;

public unsafe struct IWiaPropertyStorage
{
	private int _key;

	private object Read(uint propid)
	{
		Dictionary<uint, object> properties = (Dictionary<uint, object>)WiaObjects.Get(_key);
		object value;
		return properties != null && properties.TryGetValue(propid, out value) ? value : null;
	}

	/// <summary>
	/// A text property; S_FALSE and null when there is none.
	/// </summary>
	public int ReadString(uint propid, out string value)
	{
		value = Read(propid) as string;
		return value != null ? WIA.S_OK : WIA.S_FALSE;
	}

	/// <summary>
	/// A number property; S_FALSE and 0 when there is none.
	/// </summary>
	public int ReadLong(uint propid, out int value)
	{
		object read = Read(propid);
		value = read is int ? (int)read : 0;
		return read is int ? WIA.S_OK : WIA.S_FALSE;
	}

	public uint Release()
	{
		fixed (IWiaPropertyStorage* self = &this)
			WiaObjects.Free(self);
		return 0;
	}
}
