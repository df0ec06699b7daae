namespace Normero.Platform.Threading
{
	/// <summary>
	/// Specifies the lock type of a thread.
	/// </summary>
	public enum LockType
	{
		/// <summary>
		/// Numbers are explicit so stored or passed values stay stable if members are reordered.
		/// </summary>
		Read = 0,
		Write = 1,
		Upgrade = 2,
	}
}
