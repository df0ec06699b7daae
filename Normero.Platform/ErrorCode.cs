namespace Normero.Platform
{
	/// <summary>
	/// Specifies the default error codes that are available from the library.
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// Zero is also the default value of an uninitialized ErrorCode field.
		/// </summary>
		InternalError = 0
	}
}
