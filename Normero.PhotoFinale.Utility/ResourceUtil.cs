using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// Images and cursors embedded in the program, by their full resource name
	/// ("Normero.PhotoFinale.Images.H_POINT.CUR").
	/// </summary>
	public class ResourceUtil
	{
		public static Bitmap GetBitmap(string resourceName)
		{
			return GetBitmap(Assembly.GetExecutingAssembly(), resourceName);
		}

		/// <summary>
		/// From the named assembly file when it lies beside the program; the parts are built into
		/// this one assembly, so otherwise from this one.
		/// </summary>
		public static Bitmap GetBitmap(string assemblyFileName, string resourceName)
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			string path = Path.Combine(AppLocation.Directory, assemblyFileName);
			if (File.Exists(path))
			{
				assembly = Assembly.LoadFrom(path);
			}
			return GetBitmap(assembly, resourceName);
		}

		public static Cursor GetCursor(string resourceName)
		{
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
			{
				return new Cursor(stream);
			}
		}

		private static Bitmap GetBitmap(Assembly assembly, string resourceName)
		{
			// The bitmap is copied so that it does not keep the resource stream open.
			using (Stream stream = assembly.GetManifestResourceStream(resourceName))
			using (Image image = Image.FromStream(stream))
			{
				return new Bitmap(image);
			}
		}
	}
}
