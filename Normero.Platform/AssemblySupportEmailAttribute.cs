using System;

namespace Normero.Platform
{
	/// <summary>
	/// <p> Attribute used to specify the email address that client-users should
	/// use to send questions/reports to solution suppliers using the facilities provided
	/// via the application model. </p>
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false)]
	public class AssemblySupportEmailAttribute : Attribute 
	{
		/// <summary>
		/// Stored as given; the address is not validated.
		/// </summary>
		string _email;
		/// <summary>
		/// <p> Initializes an instance of the <c>Normero.Platform.AssemblySupportEmailAttribute</c> class. </p>
		/// </summary>
		/// <param name="email">
		/// <p> The support email address that has to be asssociated with the specified instance. </p>
		/// </param>
		public AssemblySupportEmailAttribute(string email) 
		{
			_email=email; 
		}
		
		/// <summary>
		/// <p> Gets the support email address associated with the instance. </p>
		/// </summary>
		public string Email 
		{
			get
			{
				return(_email);
			}
		}
	}
}
