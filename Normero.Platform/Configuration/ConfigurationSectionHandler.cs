/*
 * Builds a ConfigurationNode from a configuration section's XML, which is the object type
 * ConfigurationObject's constructor casts GetSection results to.
 */
using System.Xml;
using System.Configuration;

namespace Normero.Platform.Configuration
{
	public class ConfigurationSectionHandler : IConfigurationSectionHandler
	{
		#region Constructor/Destructor
		
		public ConfigurationSectionHandler()
		{
		}
		
		#endregion

		#region IConfigurationSectionHandler Members

		public object Create(object parent, object configContext, System.Xml.XmlNode section)
		{
			// The parent and configContext arguments are ignored, so nothing is merged from parent
			// sections, and the cast fails if the section is not an element.
			ConfigurationNode rootNode = new ConfigurationNode((XmlElement)section);
			return rootNode;
		}

		#endregion
	}
}
