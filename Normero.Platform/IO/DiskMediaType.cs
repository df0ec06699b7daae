namespace Normero.Platform.IO
{
	/// <summary>
	/// Provides the different types of media to write to.
	/// </summary>
	public enum DiskMediaType
	{
		/// <summary>
		/// Compact disc media
		/// </summary>
		CD,
		/// <summary>
		/// Digital Video Disc media
		/// </summary>
		DVD,
	}
}
