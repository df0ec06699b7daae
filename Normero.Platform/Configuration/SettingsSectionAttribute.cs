using System;

namespace Normero.Platform.Configuration
{
	/// <summary>
	/// Names the node of the settings document that a SettingsObjectBase subclass is kept in, as a
	/// path of element names below the root, separated by backslashes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class SettingsSectionAttribute : Attribute
	{
		private string _path;

		public SettingsSectionAttribute(string path)
		{
			_path = path;
		}

		public string Path
		{
			get { return _path; }
		}
	}
}
