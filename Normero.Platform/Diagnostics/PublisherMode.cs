namespace Normero.Platform.Diagnostics
{
	/// <summary>
	/// Specifies the default state of the publisher.
	/// </summary>
	public enum PublisherMode
	{
		/// <summary>
		/// The publishing mechanism should be set to off by default.
		/// </summary>
		Off = 0,
		/// <summary>
		/// The publishing mechanism should be set to on by default.
		/// </summary>
		On = 1,
	}
}
