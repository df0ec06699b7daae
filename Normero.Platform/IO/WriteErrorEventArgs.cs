using System;

namespace Normero.Platform.IO
{
	/// <summary>
	/// Provides data for the WriteError event.
	/// </summary>
	public class WriteErrorEventArgs : EventArgs
	{
	}
}
