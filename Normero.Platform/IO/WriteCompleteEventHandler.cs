using System;

namespace Normero.Platform.IO
{
	/// <summary>
	/// Represents an event handler method for the WriteComplete event.
	/// </summary>
	public delegate void WriteCompleteEventHandler(object sender, System.EventArgs e);
}
