using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Identifiers for the generic search locations of the auto find dialog.
	/// </summary>
	public class AutoFindLocations
	{
        #region Public constants

		/// <summary>
		/// Text saved to the configuration database to remember all local drives.
		/// </summary>
		public const string AllLocalDrives = "AllLocalDrives";

		/// <summary>
		/// Text saved to the configuration database to remember all network drives.
		/// </summary>
		public const string AllNetworkDrives = "AllNetworkDrives";

		/// <summary>
		/// Text saved to the configuration database to remember My Documents.
		/// </summary>
		public const string MyDocuments = "MyDocuments";

		/// <summary>
		/// Text saved to the configuration database to remember My Pictures.
		/// </summary>
		public const string MyPictures = "MyPictures";

		#endregion
	}
}
