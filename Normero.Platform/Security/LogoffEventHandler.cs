using System;

namespace Normero.Platform.Security
{
	/// <summary>
	/// Represents the method that will handle the Logoff event of a authentication mechanism.
	/// </summary>
	public delegate void LogoffEventHandler(EventArgs args);
}
