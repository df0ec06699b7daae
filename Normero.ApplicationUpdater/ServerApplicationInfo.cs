using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Normero.ApplicationUpdater
{
	/// <summary>
	/// The update service's manifest: the version it offers, where its files lie and each file's
	/// SHA-1 hash (base64).
	/// &lt;ServerApplicationInfo&gt;&lt;AvailableVersion&gt;4.1.2&lt;/AvailableVersion&gt;&lt;UpdateLocation&gt;http://.../4.1.2/&lt;/UpdateLocation&gt;
	/// &lt;Files&gt;&lt;File Name="PhotoFinale.exe" Hash="..."/&gt;&lt;/Files&gt;&lt;/ServerApplicationInfo&gt;
	/// </summary>
	public class ServerApplicationInfo
	{
		private string _availableVersion;
		private string _updateLocation;
		private Dictionary<string, string> _files = new Dictionary<string, string>();
		private bool _isValid;

		public ServerApplicationInfo()
		{
		}

		public string AvailableVersion
		{
			get { return _availableVersion; }
		}

		public string UpdateLocation
		{
			get { return _updateLocation; }
		}

		/// <summary>
		/// True when the manifest named a version, a location and only plain file names.
		/// </summary>
		public bool IsValid
		{
			get { return _isValid; }
		}

		/// <summary>
		/// File name to its SHA-1 hash (base64).
		/// </summary>
		public Dictionary<string, string> Files
		{
			get { return _files; }
		}

		/// <summary>
		/// Reads a manifest as far as it goes; IsValid tells whether it is whole.
		/// </summary>
		public static ServerApplicationInfo FromXml(string xml)
		{
			ServerApplicationInfo info = new ServerApplicationInfo();
			XmlDocument document = new XmlDocument();
			try
			{
				document.LoadXml(xml);
			}
			catch (XmlException)
			{
				return info;
			}
			XmlElement root = document.DocumentElement;
			if (root.Name != "ServerApplicationInfo")
			{
				return info;
			}

			XmlNode version = root.SelectSingleNode("AvailableVersion");
			XmlNode location = root.SelectSingleNode("UpdateLocation");
			if (version != null)
			{
				info._availableVersion = version.InnerText.Trim();
			}
			if (location != null)
			{
				info._updateLocation = location.InnerText.Trim();
			}

			bool namesValid = true;
			foreach (XmlElement file in root.SelectNodes("Files/File"))
			{
				string name = file.GetAttribute("Name");
				if (name.Length == 0 || name.IndexOfAny(new char[] { '/', '\\' }) >= 0 || name == "..")
				{
					namesValid = false;
					continue;
				}
				info._files[name] = file.GetAttribute("Hash");
			}

			Version parsed;
			info._isValid = namesValid && info._updateLocation != null && Version.TryParse(info._availableVersion, out parsed);
			return info;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "version {0} at {1} ({2} files)", _availableVersion, _updateLocation, _files.Count);
		}
	}
}
