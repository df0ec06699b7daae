/*
 * Declares what a settings provider offers: setup from a configuration node, an XML settings store
 * per mode, saving or discarding changes, and export and import.
 */
using System.Configuration;
using Normero.Platform;
using System.Xml;

namespace Normero.Platform.Configuration
{
	/// <summary>
	/// Specifies a settings provider.
	/// </summary>
	public interface ISettingsProvider
	{
		/// <summary>
		/// The mode picks either the Original snapshot of the settings or the WorkingCopy document.
		/// </summary>
		XmlDocument GetSettingsStore(SettingsMode mode);

		void Initialize(ConfigurationNode node);

		ConfigurationNode GetSettingsDisplay();

		void SaveChanges();

		void CancelChanges();

		void Export(string location);

		void Import(string location);
	}
}
