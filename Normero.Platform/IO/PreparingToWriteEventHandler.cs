using System;

namespace Normero.Platform.IO
{
	/// <summary>
	/// Represents an event handler method for the PreparingToWrite event.
	/// </summary>
	public delegate void PreparingToWriteEventHandler(object sender, EventArgs e);
}
