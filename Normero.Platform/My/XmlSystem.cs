using System.Xml;

namespace Normero.Platform.My
{
	/// <summary>
	/// Loads and saves the application's XML files.
	/// </summary>
	public class XmlSystem
	{
		private XmlSystem()
		{
		}

		public static XmlDocument Load(string filename)
		{
			XmlDocument document = new XmlDocument();
			document.Load(filename);
			return document;
		}

		/// <summary>
		/// Writes the document to the file, replacing it.
		/// </summary>
		public static void Save(XmlDocument document, string filename)
		{
			document.Save(filename);
		}
	}
}
