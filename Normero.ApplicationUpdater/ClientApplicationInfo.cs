using System;
using System.IO;
using System.Xml.Serialization;

namespace Normero.ApplicationUpdater
{
	/// <summary>
	/// What the installed program knows of its updates, kept in update.xml beside the program:
	/// the version installed, when it was last updated and where the update service offers its
	/// manifest.
	/// </summary>
	[Serializable]
	[XmlRoot("ClientApplicationInfo")]
	public class ClientApplicationInfo
	{
		private string _appName = "";
		private string _installedVersion = "";
		private string _lastUpdated = "";
		private string _manifestUri = "";

		public ClientApplicationInfo()
		{
		}

		public string AppName
		{
			get { return _appName; }
			set { _appName = value; }
		}

		/// <summary>
		/// The installed version, for example "4.1.0"; empty when unknown.
		/// </summary>
		public string InstalledVersion
		{
			get { return _installedVersion; }
			set { _installedVersion = value; }
		}

		/// <summary>
		/// The date of the last update, as written in update.xml.
		/// </summary>
		public string LastUpdated
		{
			get { return _lastUpdated; }
			set { _lastUpdated = value; }
		}

		/// <summary>
		/// The address of the update service's manifest for this program.
		/// </summary>
		public string ManifestUri
		{
			get { return _manifestUri; }
			set { _manifestUri = value; }
		}

		/// <summary>
		/// Reads an update.xml file; throws when it is missing or not this XML.
		/// </summary>
		public static ClientApplicationInfo Deserialize(string path)
		{
			using (StreamReader reader = new StreamReader(path))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(ClientApplicationInfo));
				return (ClientApplicationInfo)serializer.Deserialize(reader);
			}
		}
	}
}
