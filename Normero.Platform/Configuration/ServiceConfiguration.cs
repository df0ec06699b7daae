/*
 * Reads the configuration section once, in the constructor, and turns each child node into one
 * entry of the Services collection. Optional attributes fall back to defaults. If the section is
 * absent, the collection stays empty rather than null.
 */
using System;

namespace Normero.Platform.Configuration
{
	/// <summary>
	/// The "normero.services" configuration section: one "service" element per agent, e.g.
	/// &lt;service name="Normero.Platform.LocatorAgent" type="Normero.Platform.WSLocator.LocatorService, PhotoFinale"
	/// url="http://localhost:8731/NormeroServices/Locator/LocatorService.asmx" timeout="100000" /&gt;.
	/// </summary>
	internal class ServiceConfiguration : ConfigurationObject
	{
		#region Constant Definitions
		private const string SECTION_NAME = "normero.services";

		private const string URL_ATTRIBUTE = "url";
		private const string USERNAME_ATTRIBUTE = "username";
		private const string PASSWORD_ATTRIBUTE = "password";
		private const string VERSION_ATTRIBUTE = "version";
		private const string TIMEOUT_ATTRIBUTE = "timeout";
		/// <summary>
		/// Used when a node has no timeout attribute.
		/// </summary>
		private const int DEFAULT_TIMEOUT = 100000;
		#endregion

		private ServiceInfoCollection _services;

		public ServiceConfiguration() : base(SECTION_NAME)
		{
			_services = new ServiceInfoCollection();

			if (this.Exists)
			{
				foreach (ConfigurationNode node in this.ConfigSection.Nodes)
				{
					// When missing, username and password default to null and version to an empty
					// Version (0.0). The url attribute has no default.
					_services.Add(node.Name, node.GetType(), node.GetUri(URL_ATTRIBUTE),
						node.GetString(USERNAME_ATTRIBUTE, null), node.GetString(PASSWORD_ATTRIBUTE, null),
						node.GetVersion(VERSION_ATTRIBUTE, new Version()), node.GetInt32(TIMEOUT_ATTRIBUTE, DEFAULT_TIMEOUT));
				}
			}
		}

		public ServiceInfoCollection Services
		{
			get { return _services; }
		}
	}
}
