// Part of the stand-in for Windows Image Acquisition (WIA), which Mono lacks: one camera whose
// photos are the image files of the folder that the environment variable PF_CAMERA_FOLDER names
// (by default "PhotoFinale Camera" in the temporary folder); the camera is connected while that
// folder exists. The WIA interface pointers (IWiaDevMgr*, IWiaItem*, …) point to small blocks
// of unmanaged memory holding a key into the table of objects kept here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal static class WiaObjects
{
	private static readonly Dictionary<int, object> _objects = new Dictionary<int, object>();
	private static int _lastKey;

	/// <summary>
	/// A new interface pointer to the object.
	/// </summary>
	public static unsafe void* New(object value)
	{
		int key;
		lock (_objects)
		{
			key = ++_lastKey;
			_objects[key] = value;
		}
		int* pointer = (int*)Marshal.AllocHGlobal(sizeof(int));
		*pointer = key;
		return pointer;
	}

	public static object Get(int key)
	{
		lock (_objects)
		{
			object value;
			return _objects.TryGetValue(key, out value) ? value : null;
		}
	}

	/// <summary>
	/// Drops the object of an interface pointer and frees the pointer.
	/// </summary>
	public static unsafe void Free(void* pointer)
	{
		lock (_objects)
			_objects.Remove(*(int*)pointer);
		Marshal.FreeHGlobal((IntPtr)pointer);
	}
}

/// <summary>
/// The camera, and one item of it: the root (Path null) or one photo file.
/// </summary>
internal sealed class WiaCameraItem
{
	public const string Setting = "PF_CAMERA_FOLDER";
	public const string DeviceId = "{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}\\0000";
	private static readonly string[] Extensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

	public readonly string Path;

	public WiaCameraItem(string path)
	{
		Path = path;
	}

	public static string Folder
	{
		get
		{
			string folder = Environment.GetEnvironmentVariable(Setting);
			return string.IsNullOrEmpty(folder) ? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PhotoFinale Camera") : folder;
		}
	}

	public static bool Connected
	{
		get { return Directory.Exists(Folder); }
	}

	/// <summary>
	/// The camera's photos: the image files of its folder, by name.
	/// </summary>
	public static List<string> Photos()
	{
		List<string> photos = new List<string>();
		if (Connected)
			foreach (string file in Directory.GetFiles(Folder))
				if (Array.IndexOf(Extensions, System.IO.Path.GetExtension(file).ToLowerInvariant()) >= 0)
					photos.Add(file);
		photos.Sort(StringComparer.OrdinalIgnoreCase);
		return photos;
	}

	/// <summary>
	/// The device properties of the camera, or the item properties of a photo.
	/// </summary>
	public Dictionary<uint, object> Properties()
	{
		Dictionary<uint, object> properties = new Dictionary<uint, object>();
		if (Path == null)
		{
			properties[WIA.WIA_DIP_DEV_ID] = DeviceId;
			properties[WIA.WIA_DIP_VEND_DESC] = "Folder camera";
			properties[WIA.WIA_DIP_DEV_DESC] = "Camera (" + Folder + ")";
			properties[WIA.WIA_DIP_DEV_TYPE] = WIA.StiDeviceTypeDigitalCamera << 16;
			properties[WIA.WIA_DIP_PORT_NAME] = Folder;
			properties[WIA.WIA_DIP_DEV_NAME] = "Camera";
			properties[WIA.WIA_DIP_UI_CLSID] = "";
		}
		else
		{
			properties[WIA.WIA_IPA_ITEM_NAME] = System.IO.Path.GetFileNameWithoutExtension(Path);
			properties[WIA.WIA_IPA_FILENAME_EXTENSION] = System.IO.Path.GetExtension(Path).TrimStart('.');
		}
		return properties;
	}
}
