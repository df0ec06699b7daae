using System;

namespace Normero.Platform.IO
{
	/// <summary>
	/// Represents an event handler method for the ClosingDisk event.
	/// </summary>
	public delegate void ClosingDiskEventHandler(object sender, System.EventArgs e);
}
