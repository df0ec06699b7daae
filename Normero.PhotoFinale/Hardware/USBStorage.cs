// The computer's removable disks (memory cards in a card reader, USB sticks). Mono has no drive
// of that kind to ask, so a disk stands in as a folder: the one that the environment variable
// PF_USB_FOLDER names (by default "PhotoFinale Card" in the temporary folder). The disk is
// attached while that folder exists, and its files are the folder's files.
using System;
using System.Collections;
using System.IO;
using GarlaRa;

namespace Normero.PhotoFinale.Hardware
{
	/// <summary>
	/// Finds the removable disks attached.
	/// </summary>
	public class USBStorage
	{
		/// <summary>
		/// The environment variable naming the folder that stands in for the removable disk.
		/// </summary>
		public const string FolderSetting = "PF_USB_FOLDER";

		public static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(FolderSetting);
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "PhotoFinale Card") : folder;
			}
		}

		/// <summary>
		/// Adds to devices a PhotoDeviceInfo of type RemovableStorage for each removable disk
		/// attached; its Port is the root of the disk.
		/// </summary>
		public void GetDevices(ArrayList devices)
		{
			if (Directory.Exists(Folder))
			{
				PhotoDeviceInfo info = new PhotoDeviceInfo();
				info.Type = PhotoDeviceType.RemovableStorage;
				info.Id = Folder;
				info.Port = Folder;
				info.Name = "removable disk";
				info.Description = "Removable Disk (" + Folder + ")";
				devices.Add(info);
			}
		}
	}
}
