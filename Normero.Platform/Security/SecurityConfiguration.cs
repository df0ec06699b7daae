/*
 * Reads the "normero.security" section through ConfigurationObject and exposes attributes of its
 * "provider" child as the provider type, authentication type and authority. Each property reads
 * the node on every access. Check Exists first, because ConfigSection is null when the section is
 * absent.
 */
using System;
using Normero.Platform.Configuration;

namespace Normero.Platform.Security
{
	public class SecurityConfiguration : ConfigurationObject
	{
		#region Constant Definitions
		private const string SECTION_NAME		= "normero.security";

		private const string PROVIDER_ELEMENT	= "provider";
		private const string AUTHORITY_ATTRIBUTE = "authority";
		private const string AUTHTYPE_ATTRIBUTE = "authType";
		private const string PROVIDERTYPE_ATTRIBUTE = "type";
		#endregion

		public SecurityConfiguration() : base(SECTION_NAME)
		{
		}

		public Type AuthenticationProviderType
		{
			get
			{
				return this.ConfigSection.Nodes[PROVIDER_ELEMENT].GetType(PROVIDERTYPE_ATTRIBUTE);
			}
		}

		public string AuthenticationType
		{
			get
			{ 
				// A missing authType attribute yields an empty string instead of an error.
				if (this.ConfigSection.Nodes[PROVIDER_ELEMENT].HasAttribute(AUTHTYPE_ATTRIBUTE))
					return this.ConfigSection.Nodes[PROVIDER_ELEMENT].GetString(AUTHTYPE_ATTRIBUTE, string.Empty);
				return string.Empty;
			}
		}
		
		public Uri Authority
		{
			get
			{
				return this.ConfigSection.Nodes[PROVIDER_ELEMENT].GetUri(AUTHORITY_ATTRIBUTE);
			}
		}
	}
}
