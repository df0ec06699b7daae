using System;

namespace Normero.Platform.Diagnostics
{
	/// <summary>
	/// Specifies the behavior and default settings used by exception management.
	/// </summary>
	public enum ExceptionManagementMode
	{
		/// <summary>
		/// Exception publishing should be set to false by default.
		/// </summary>
		Off = 0,
		/// <summary>
		/// Exception publishing should be set to true by default.
		/// </summary>
		On = 1,
	}
}
