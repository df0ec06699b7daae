namespace Normero.Platform.Security
{
	/// <summary>
	/// Specifies the type of logon to be performed.
	/// </summary>
	public enum LogonType
	{
		/// <summary>
		/// Values match the Windows LogonUser logon types; 6 is skipped, so Unlock restarts
		/// numbering at 7.
		/// </summary>
		Interactive = 2,
		Network,
		Batch,
		Service,
		Unlock = 7,
		ClearText,
		NewCredentials
	}
}
