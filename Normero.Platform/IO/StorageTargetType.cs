namespace Normero.Platform.IO
{
	/// <summary>
	/// Provides the different storage targets
	/// </summary>
	public enum StorageTargetType
	{
		/// <summary>
		/// User data.
		/// </summary>
		UserData,
		/// <summary>
		/// Machine data.
		/// </summary>
		MachineData,
		/// <summary>
		/// Application specific data.
		/// </summary>
		ApplicationData,
	}
}
