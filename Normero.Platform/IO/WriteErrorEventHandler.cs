namespace Normero.Platform.IO
{
	/// <summary>
	///  Represents an event handler method for the WriteError event.
	/// </summary>
	public delegate void WriteErrorEventHandler(object sender, WriteErrorEventArgs e);
}
