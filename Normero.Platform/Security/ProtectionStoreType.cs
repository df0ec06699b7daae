namespace Normero.Platform.Security
{
	/// <summary>
	/// Specifies the storage location in which a protected store should use.
	/// </summary>
	public enum ProtectionStoreType
	{
		/// <summary>
		/// Numbers are explicit so stored or passed values stay stable if members are reordered.
		/// </summary>
		User = 0,
		Machine = 1,
	}
}
