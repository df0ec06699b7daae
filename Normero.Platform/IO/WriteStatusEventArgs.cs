using System;

namespace Normero.Platform.IO
{
	/// <summary>
	/// Provides data for the status event of a write.
	/// </summary>
	public class WriteStatusEventArgs : EventArgs
	{
	}
}
