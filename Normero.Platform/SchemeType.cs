namespace Normero.Platform
{
	/// <summary>
	/// Specifies the default schemes that are available when defining uri's.
	/// </summary>
	public enum SchemeType
	{
		/// <summary>
		/// The scheme is representative of a file.
		/// </summary>
		File,
		/// <summary>
		/// The scheme is representative of a File Transfer Protocol.
		/// </summary>
		Ftp,
		/// <summary>
		/// The scheme is representative of a Gopher location.
		/// </summary>
		Gopher,
		/// <summary>
		/// The scheme is representative of a Hypertext Transfer Protocol location.
		/// </summary>
		Http,
		/// <summary>
		/// The scheme is representative of a Hypertext Transfer Protocol, Secure location.
		/// </summary>
		Https,
		/// <summary>
		/// The scheme is representative of an E-Mail address.
		/// </summary>
		Mail,
		/// <summary>
		/// The scheme is representative of a News source.
		/// </summary>
		News,
		/// <summary>
		/// The scheme is representative of a News service.
		/// </summary>
		Nntp,
	}
}
