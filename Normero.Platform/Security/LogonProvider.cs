namespace Normero.Platform.Security
{
	/// <summary>
	/// Specifies the logon provider to be used for logon.
	/// </summary>
	public enum LogonProvider
	{
		/// <summary>
		/// Uses the default logon provider for the current platform. Equivalent to LogonProvider.WinNT50 on Windows 2000.
		/// </summary>
		Default = 0,
		/// <summary>
		/// Values match the Windows LogonUser provider constants, so their numbers must not change.
		/// </summary>
		WinNT35 = 1,
		WinNT40 = 2,
		WinNT50 = 3,
	}
}
