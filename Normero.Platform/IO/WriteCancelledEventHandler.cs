using System;

namespace Normero.Platform.IO
{
	/// <summary>
	/// Represents an event handler method for the WriteCancelled event.
	/// </summary>
	public delegate void WriteCancelledEventHandler(object sender, System.EventArgs e);
}
