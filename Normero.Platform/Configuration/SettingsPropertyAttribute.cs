using System;

namespace Normero.Platform.Configuration
{
	/// <summary>
	/// Marks a public field of a SettingsObjectBase subclass as a setting. With Attribute persistence
	/// the value is an attribute named Path on the section's node; with Element persistence it is the
	/// attribute ValueName of the child element named Path.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public class SettingsPropertyAttribute : Attribute
	{
		private string _path;
		private object _defaultValue;
		private PersistenceType _persistenceType = PersistenceType.Attribute;
		private string _valueName = "value";

		/// <param name="path">The attribute or element name the value is kept under.</param>
		/// <param name="defaultValue">The value used when none is kept yet.</param>
		public SettingsPropertyAttribute(string path, object defaultValue)
		{
			_path = path;
			_defaultValue = defaultValue;
		}

		public string Path
		{
			get { return _path; }
		}

		public object DefaultValue
		{
			get { return _defaultValue; }
		}

		public PersistenceType PersistenceType
		{
			get { return _persistenceType; }
			set { _persistenceType = value; }
		}

		public string ValueName
		{
			get { return _valueName; }
			set { _valueName = value; }
		}
	}
}
