using System;

namespace Normero.Platform.Diagnostics
{
	/// <summary>
	/// Specifies the supported formats of a Publisher.
	/// </summary>
	public enum PublisherFormat
	{
		/// <summary>
		/// The Publisher supports publishing an exception.
		/// </summary>
		Exception	= 0,
		/// <summary>
		/// The Publisher supports publishing an exception as xml.
		/// </summary>
		Xml			= 1,
    }
}
