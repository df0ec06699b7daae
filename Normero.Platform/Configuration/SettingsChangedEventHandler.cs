namespace Normero.Platform.Configuration
{
	/// <summary>
	/// Represents the method that will handle the Changed event of a SystemSettings.
	/// </summary>
	public delegate void SettingsChangedEventHandler(SettingsChangedEventArgs e);
}
