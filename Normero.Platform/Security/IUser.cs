using Normero.Platform;

namespace Normero.Platform.Security
{
	/// <summary>
	/// This interface must be implemented for all credential extensions.
	/// </summary>
	/// <remarks>You should always throw CredentialsException during any operation related to a credential.</remarks>
	public interface IUser
	{
		/// <summary>
		/// Get the user's system-generated, system-wide unique identifier.
		/// </summary>
		int Id { get; }

		/// <summary>
		/// Identifies the dealer the user belongs to.
		/// </summary>
		string DealerCode { get; }
		/// <summary>
		/// Gets the username of the user the credential pertains to.
		/// </summary>
		string UserName { get; }
		/// <summary>
		/// Gets the set of roles the user the credential pertains to is attributed.
		/// </summary>
		string[] Roles { get; }

		/// <summary>
		/// Determines whether the user the credential pertains to has a specific permission applied.
		/// </summary>
		/// <param name="permissionName">The name of the permission to check.</param>
		/// <returns>True if the permission is applied; otherwsie, false.</returns>
		bool HasPermission(string permissionName);
	}
}
