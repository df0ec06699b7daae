using System;
using System.Globalization;
using System.Resources;

namespace Internal
{
	/// <summary>
	/// Reads the licensing library's own messages (the E_ and M..._Description names) from the
	/// StaticResourceProvider resources beside this class. A name that the resources do not hold
	/// comes back as the name itself, so a message never turns into null.
	/// </summary>
	internal class StaticResourceProvider
	{
		private static StaticResourceProvider _currentProvider;

		private ResourceManager _resources;

		protected StaticResourceProvider()
		{
			_resources = new ResourceManager(typeof(global::Internal.StaticResourceProvider));
		}

		/// <summary>
		/// The provider shared by the whole assembly, made on first use.
		/// </summary>
		public static StaticResourceProvider CurrentProvider
		{
			get
			{
				if (_currentProvider == null)
				{
					_currentProvider = new StaticResourceProvider();
				}
				return _currentProvider;
			}
		}

		public string GetString(string name)
		{
			string value = null;
			try
			{
				value = _resources.GetString(name, CultureInfo.CurrentUICulture);
			}
			catch (MissingManifestResourceException)
			{
			}
			return value == null ? name : value;
		}

		/// <summary>
		/// The message named, with the arguments put in its {0}, {1}, ... places.
		/// </summary>
		public string GetString(string name, object[] args)
		{
			string format = GetString(name);
			if (args == null || args.Length == 0)
			{
				return format;
			}
			return string.Format(CultureInfo.CurrentCulture, format, args);
		}
	}
}
