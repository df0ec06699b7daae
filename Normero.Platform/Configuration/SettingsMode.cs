namespace Normero.Platform.Configuration
{
	/// <summary>
	/// Specifies the settings mode.
	/// </summary>
	public enum SettingsMode
	{
		/// <summary>
		/// The current snapshot of the system settings.
		/// </summary>
		Original,
		/// <summary>
		/// The working copy of the system settings.
		/// </summary>
		WorkingCopy,
	}
}
