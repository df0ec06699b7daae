using System;
using System.Collections.Generic;
using System.Configuration;

namespace Normero.Platform.Configuration
{
	/// <summary>
	/// Holds the settings providers of the application, by name; "(Default)" is the one settings
	/// objects use. They come from the "normero.settings" configuration section, one "provider"
	/// element each (name, type and the provider's own attributes).
	/// </summary>
	public class SettingsManager
	{
		private const string SECTION_NAME = "normero.settings";

		private static Dictionary<string, ISettingsProvider> _providers;

		/// <summary>
		/// Raised after all changes were saved.
		/// </summary>
		public static event SettingsChangedEventHandler Changed;

		private SettingsManager()
		{
		}

		static SettingsManager()
		{
			_providers = new Dictionary<string, ISettingsProvider>();

			ConfigurationNode section = (ConfigurationNode)ConfigurationManager.GetSection(SECTION_NAME);
			if (section != null)
				Initialize(section);
		}

		public static IDictionary<string, ISettingsProvider> Providers
		{
			get { return _providers; }
		}

		/// <summary>
		/// Creates and initializes a provider for each child node of the section, replacing any of the
		/// same name.
		/// </summary>
		public static void Initialize(ConfigurationNode section)
		{
			foreach (ConfigurationNode node in section.Nodes)
			{
				ISettingsProvider provider = (ISettingsProvider)Activator.CreateInstance(node.GetType());
				provider.Initialize(node);
				_providers[node.Name] = provider;
			}
		}

		/// <summary>
		/// Saves the working copy of every provider.
		/// </summary>
		public static void SaveAllChanges()
		{
			foreach (ISettingsProvider provider in _providers.Values)
				provider.SaveChanges();

			EventUtil.DispatchEvent(Changed, new SettingsChangedEventArgs());
		}
	}
}
