using System;

namespace Normero.Platform.IO
{
	/// <summary>
	/// Provides data for the ClosingTrack event.
	/// </summary>
	public class ClosingTrackEventArgs : EventArgs
	{
	}
}
