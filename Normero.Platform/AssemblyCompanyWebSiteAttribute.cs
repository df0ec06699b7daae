using System;

namespace Normero.Platform {
	/// <summary>
	/// Provides the assembly company's web site in which it is associated.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	public class AssemblyCompanyWebSiteAttribute : Attribute {
		private string _url;

		/// <summary>
		/// Constructs an instance of this class.
		/// </summary>
		/// <param name="url">The company's web site.</param>
		public AssemblyCompanyWebSiteAttribute(string url) {
			// Stored as given, without validation; only one such attribute may be applied per
			// assembly.
			_url = url;
		}

		/// <summary>
		/// Gets the company web site.
		/// </summary>
		public string Url {
			get { return _url; }
		}
	}
}
