namespace Normero.Platform.IO
{
	/// <summary>
	/// Represents an event handler method for the ClosingTrack event.
	/// </summary>
	public delegate void ClosingTrackEventHandler(object sender, ClosingTrackEventArgs e);
}
