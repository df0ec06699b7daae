using System;
using System.Configuration;

namespace Normero.Platform.Configuration
{
	public abstract class ConfigurationObject
	{
		#region Constant Definitions
		private const string CONFIG_CTOR_EXCEPTION = "The configuration object '{0}' failed to intialize from section '{1}'.";
		#endregion

		#region Fields List
		private ConfigurationNode _configSection;
		#endregion

		#region Construction/Deconstruction
		/// <summary>
		/// Private constructor to prevent use.
		/// </summary>
		private ConfigurationObject() {}

		/// <summary>
		/// Constructs a new instance of a congiguration section.
		/// </summary>
		protected ConfigurationObject(string sectionName)
		{
			try
			{
				// GetSection returns null for an absent section, which leaves Exists false rather
				// than throwing.
				this._configSection = (ConfigurationNode)ConfigurationManager.GetSection(sectionName);
			}
			catch (Exception ex)
			{
				// Load failures are wrapped with the derived type name and section name to show
				// which object failed.
				throw new ConfigurationErrorsException(string.Format(CONFIG_CTOR_EXCEPTION, this.GetType().FullName, sectionName), ex);
			}
		}
		#endregion

		#region Properties List
		/// <summary>
		/// Returns a <see cref="Boolean"/> indicating whether or not the configuration exists.
		/// </summary>
		/// <value><b>true</b> if the configuration section exists; <b>false</b> otherwise.</value>
		public bool Exists
		{
			get { return !(this.ConfigSection == null); }
		}

		/// <summary>
		/// Returns the configuration section associated with the instance.
		/// </summary>
		/// <value>The config section.</value>
		protected ConfigurationNode ConfigSection
		{
			get { return this._configSection; }
		}
		#endregion
	}
}
