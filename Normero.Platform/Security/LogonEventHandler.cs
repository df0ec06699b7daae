namespace Normero.Platform.Security
{
	/// <summary>
	/// Represents the method that will handle the Logon event of a authentication mechanism.
	/// </summary>
	public delegate void LogonEventHandler(LogonEventArgs args);
}
