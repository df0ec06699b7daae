// Stands in for WIA's enumerator of device information (IEnumWIA_DEV_INFO), which Mono lacks.
using System.Collections.Generic;

public unsafe struct IEnumWIA_DEV_INFO
{
	private int _key;

	internal sealed class State
	{
		public readonly List<Dictionary<uint, object>> Devices;
		public int Next;

		public State(List<Dictionary<uint, object>> devices)
		{
			Devices = devices;
		}
	}

	/// <summary>
	/// Hands out up to celt further property storages; S_FALSE when fewer were left.
	/// </summary>
	public int Next(uint celt, IWiaPropertyStorage** rgelt, uint* pceltFetched)
	{
		State state = (State)WiaObjects.Get(_key);
		uint fetched = 0;
		while (fetched < celt && state.Next < state.Devices.Count)
			rgelt[fetched++] = (IWiaPropertyStorage*)WiaObjects.New(state.Devices[state.Next++]);
		if (pceltFetched != null)
			*pceltFetched = fetched;
		return fetched == celt ? WIA.S_OK : WIA.S_FALSE;
	}

	public uint Release()
	{
		fixed (IEnumWIA_DEV_INFO* self = &this)
			WiaObjects.Free(self);
		return 0;
	}
}
