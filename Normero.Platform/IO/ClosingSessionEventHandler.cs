using System;

namespace Normero.Platform.IO
{
	/// <summary>
	/// Represents an event handler method for the ClosingSession event.
	/// </summary>
	public delegate void ClosingSessionEventHandler(object sender, System.EventArgs e);
}
