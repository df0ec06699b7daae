using System;
using Microsoft.Win32;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// Which program the shell opens files of an extension with, kept in the registry's classes
	/// (HKEY_CLASSES_ROOT): the extension's key names a document class ("PhotoFinale.jpg.document")
	/// whose shell\open\command runs the program.
	/// </summary>
	public class FileAssociation
	{
		/// <summary>
		/// The document class the extension is opened with, or null when none is set.
		/// </summary>
		public static string GetShellOpen(string extension)
		{
			using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(extension))
			{
				if (key == null)
				{
					return null;
				}
				string documentClass = key.GetValue("") as string;
				return documentClass == "" ? null : documentClass;
			}
		}

		/// <summary>
		/// Makes the shell open files of the extension with the program, under the document class
		/// "PhotoFinale&lt;extension&gt;.document" with the given icon and description.
		/// </summary>
		public static void AddShellOpen(string extension, string programPath, string iconPath, string description)
		{
			string documentClass = DocumentClass(extension);
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(extension))
			{
				key.SetValue("", documentClass);
			}
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(documentClass))
			{
				key.SetValue("", description);
				using (RegistryKey icon = key.CreateSubKey("DefaultIcon"))
				{
					icon.SetValue("", iconPath);
				}
				using (RegistryKey command = key.CreateSubKey(@"shell\open\command"))
				{
					command.SetValue("", "\"" + programPath + "\" \"%1\"");
				}
			}
		}

		/// <summary>
		/// Takes the extension away from the program: the document class is deleted, and the
		/// extension is cleared when it still names it.
		/// </summary>
		public static void RemoveShellOpen(string extension, string programPath)
		{
			string documentClass = DocumentClass(extension);
			using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(extension, true))
			{
				if (key != null && String.Equals(key.GetValue("") as string, documentClass, StringComparison.OrdinalIgnoreCase))
				{
					key.DeleteValue("", false);
				}
			}
			Registry.ClassesRoot.DeleteSubKeyTree(documentClass, false);
		}

		private static string DocumentClass(string extension)
		{
			return "PhotoFinale" + extension + ".document";
		}
	}
}
