// The computer's CD and DVD drives. Mono has no drive of that kind to ask, so a drive stands in
// as a folder: the one that the environment variable PF_CD_FOLDER names (by default
// "PhotoFinale CD" in the temporary folder). The drive holds a disc while that folder exists, and
// the disc's files are the folder's files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using GarlaRa;

namespace Normero.PhotoFinale.Hardware
{
	/// <summary>
	/// Finds the CD drives that hold a disc.
	/// </summary>
	public class CDROMStorage
	{
		/// <summary>
		/// The environment variable naming the folder that stands in for the CD drive.
		/// </summary>
		public const string FolderSetting = "PF_CD_FOLDER";

		public static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(FolderSetting);
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "PhotoFinale CD") : folder;
			}
		}

		/// <summary>
		/// The root of each CD drive that holds a disc.
		/// </summary>
		public static List<string> GetDriveLetters()
		{
			List<string> drives = new List<string>();
			if (Directory.Exists(Folder))
			{
				drives.Add(Folder);
			}
			return drives;
		}

		/// <summary>
		/// Adds to devices a PhotoDeviceInfo of type CD for each drive that holds a disc; its Port
		/// is the root of the disc.
		/// </summary>
		public void GetDevices(ArrayList devices)
		{
			foreach (string drive in GetDriveLetters())
			{
				PhotoDeviceInfo info = new PhotoDeviceInfo();
				info.Type = PhotoDeviceType.CD;
				info.Id = drive;
				info.Port = drive;
				info.Name = "CD drive";
				info.Description = "CD Drive (" + drive + ")";
				devices.Add(info);
			}
		}
	}
}
