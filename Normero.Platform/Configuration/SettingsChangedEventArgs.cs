using System;

namespace Normero.Platform.Configuration
{
	/// <summary>
	/// Provides data for the Changed event of the settings.
	/// </summary>
	public class SettingsChangedEventArgs : EventArgs
	{
	}
}
