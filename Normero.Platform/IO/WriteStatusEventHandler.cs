namespace Normero.Platform.IO
{
	/// <summary>
	///  Represents an event handler method for the status event.
	/// </summary>
	public delegate void WriteStatusEventHandler(object sender, WriteStatusEventArgs e);
}
