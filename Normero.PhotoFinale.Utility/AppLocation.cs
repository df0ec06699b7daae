using System;
using System.IO;
using System.Reflection;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// Where the program is: its file and its folder.
	/// </summary>
	public class AppLocation
	{
		/// <summary>
		/// The full path of the program file.
		/// </summary>
		public static string FullPath
		{
			get
			{
				return Assembly.GetExecutingAssembly().Location;
			}
		}

		/// <summary>
		/// The program's folder, without a trailing separator.
		/// </summary>
		public static string Directory
		{
			get { return Path.GetDirectoryName(FullPath); }
		}
	}
}
