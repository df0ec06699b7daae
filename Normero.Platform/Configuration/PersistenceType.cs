using System;

namespace Normero.Platform.Configuration
{
	/// <summary>
	/// Specifies the type of persistence mechanism.
	/// </summary>
	public enum PersistenceType
	{
		/// <summary>
		/// The settings should be stored as a collection of Elements.
		/// </summary>
		Element,
		/// <summary>
		/// The settings shold be stored as an attribute.
		/// </summary>
		Attribute,
	}
}
