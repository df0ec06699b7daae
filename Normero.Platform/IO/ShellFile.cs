using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Normero.Platform;
using Normero.Platform.Diagnostics;
using System.Windows.Forms;

namespace Normero.Platform.IO
{
	/// <summary>
	/// <p> Represents a shell file.</p> 
	/// </summary>
	public class ShellFile : DisposableObject
	{
		#region Struct

		// ReSharper disable InconsistentNaming
		// ReSharper disable IdentifierTypo
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		private struct SHFILEINFO
		{
			public IntPtr hIcon;
			public Int32 iIcon;
			public Int32 dwAttributes;

			/// <summary>
			/// Fixed buffer of MAX_PATH (260) characters, matching the native struct layout.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)] 
			public string szDisplayName;

			/// <summary>
			/// The native type name field holds 80 characters.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] 
			public string szTypeName;
		}

		[Flags]
		private enum SHGetFileInfoConstants
		{
			SHGFI_ICON              = 0x000000100,     // get icon
			SHGFI_DISPLAYNAME       = 0x000000200,     // get display name
			SHGFI_TYPENAME          = 0x000000400,     // get type name
			SHGFI_ATTRIBUTES        = 0x000000800,     // get attributes
			SHGFI_ICONLOCATION      = 0x000001000,     // get icon location
			SHGFI_EXETYPE           = 0x000002000,     // return exe type
			SHGFI_SYSICONINDEX      = 0x000004000,     // get system icon index
			SHGFI_LINKOVERLAY       = 0x000008000,     // put a link overlay on icon
			SHGFI_SELECTED          = 0x000010000,     // show icon in selected state
			SHGFI_ATTR_SPECIFIED    = 0x000020000,     // get only specified attributes
			/// <summary>
			/// Zero, so a large icon is returned whenever SHGFI_SMALLICON is not set.
			/// </summary>
			SHGFI_LARGEICON         = 0x000000000,     // get large icon
			SHGFI_SMALLICON         = 0x000000001,     // get small icon
			SHGFI_OPENICON          = 0x000000002,     // get open icon
			SHGFI_SHELLICONSIZE     = 0x000000004,     // get shell size icon
			SHGFI_USEFILEATTRIBUTES = 0x000000010,     // use passed dwFileAttribute
			SHGFI_ADDOVERLAYS       = 0x000000020,     // apply the appropriate overlays
			SHGFI_OVERLAYINDEX      = 0x000000040,     // Get the index of the overlay
		}

		[DllImport("shell32.dll", CharSet=CharSet.Auto)]
		private static extern Int32 SHGetFileInfo(string pszPath, Int32 dwFileAttributes, ref SHFILEINFO psfi, UInt32 cbFileInfo, UInt32 uFlags);

		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		private static extern Int32 DestroyIcon(IntPtr hIcon);

		// The FormatMessage API is used to format error messages.  This API
		// comes complete with a set of different flags that control it's
		// behaviour.  While this application only uses FORMAT_MESSAGE_FROM_SYSTEM
		// there's all sorts of other options as you can see from this list.
		const Int32 FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
		const Int32 FORMAT_MESSAGE_ARGUMENT_ARRAY  = 0x00002000;
		const Int32 FORMAT_MESSAGE_FROM_HMODULE    = 0x00000800;
		const Int32 FORMAT_MESSAGE_FROM_STRING     = 0x00000400;
		const Int32 FORMAT_MESSAGE_FROM_SYSTEM     = 0x00001000;
		const Int32 FORMAT_MESSAGE_IGNORE_INSERTS  = 0x00000200;
		const Int32 FORMAT_MESSAGE_MAX_WIDTH_MASK  = 0x000000FF;
		const Int32 MAX_PATH = 260;

		[DllImport("kernel32.dll")]
		private static extern Int32 FormatMessage(Int32 dwFlags, IntPtr lpSource, Int32 dwMessageId,
			Int32 dwLanguageId, string lpBuffer, UInt32 nSize, Int32 argumentsLong);

		[DllImport("kernel32.dll", CallingConvention = CallingConvention.Winapi)]
		private static extern Int32 GetLastError();
		// ReSharper restore InconsistentNaming
		// ReSharper restore IdentifierTypo
		#endregion Struct

		private string fileName;
		private string displayName;

		/// <summary>
		/// <p> Initializes an instance of the <c>Normero.Platform.IO.ShellFile</c> class. </p>
		/// </summary>
		/// <param name="fileName">The name of the file to examine.</param>
		public ShellFile(string fileName)
		{
			this.fileName = fileName;
		}

		/// <summary>
		/// Shared by all instances and keyed by extension, so every file of one type gets the same
		/// icon and type name; .exe and .ico files, whose icons are their own, get no cached icon.
		/// </summary>
		private static Hashtable _iconCache;

		private static Hashtable IconCache
		{
			get
			{
				if (_iconCache == null) {
					_iconCache = new Hashtable();
				}
				return _iconCache;
			}
		}

		private static Icon GetIcon(string extension)
		{
			if (IconCache.Contains(extension)) {
				return (Icon) IconCache[extension];
			}
            return null;
		}

		private static void CacheIcon(Icon icon, string extension)
		{
			if (extension.IndexOf(".EXE") == -1 && extension.IndexOf(".ICO") == -1) {
				IconCache[extension] = icon;
			}
		}

		/// <summary>
		/// <p> Gets the name of the file being examined. </p>
		/// </summary>
		public string FileName
		{
			get { return fileName; }
		}

		/// <summary>
		/// <p> Gets the small icon of the file. </p>
		/// </summary>
		public Icon SmallIcon
		{
			get
			{
				try {
					// Path.GetExtension returns null for a null fileName, so ToUpper throws; the
					// catch logs it and the getter returns null.
					string extension = Path.GetExtension(fileName).ToUpper();
					// Keys are prefixed so icons and type names can share one cache, e.g.
					// "Small.TXT" for "notes.txt"; a file without an extension is keyed by its
					// whole name.
					string key = "Small";
					if (extension.Length > 0) {
						key += extension;
					}
					else {
						key += fileName;
					}
					Icon icon = IconCache[key] as Icon;
					// An empty file name skips the cached icon and asks the shell again on every
					// call.
					if (icon == null || fileName.Length == 0) {
						var info = GetFileInfo(SHGetFileInfoConstants.SHGFI_ICON | SHGetFileInfoConstants.SHGFI_SMALLICON);
						// Only a non-zero handle is wrapped and cached, so a failed lookup is
						// retried on the next call.
						if (info.hIcon != IntPtr.Zero) {
							icon = Icon.FromHandle(info.hIcon);
							CacheIcon(icon, key);
						}
					}
					return icon;
				}
				catch (Exception ex) {
					Log.Trace(ex);
				}
				return null;
			}
		}

		/// <summary>
		/// <p> Gets the small icon of the file in the selected state. </p>
		/// </summary>
		public Icon SmallSelectedIcon
		{
			get
			{
				try {
					string extension = Path.GetExtension(fileName).ToUpper();
					string key = "SmallSelected";
					if (extension.Length > 0) {
						key += extension;
					}
					else {
						key += fileName;
					}
					Icon icon = IconCache[key] as Icon;
					if (icon == null) {
						// SHGFI_OPENICON asks for the icon's open state, cached under its own
						// "SmallSelected" prefix.
						icon = Icon.FromHandle(GetFileInfo(SHGetFileInfoConstants.SHGFI_ICON | SHGetFileInfoConstants.SHGFI_SMALLICON | SHGetFileInfoConstants.SHGFI_OPENICON).hIcon);
						CacheIcon(icon, key);
					}
					return icon;
				}
				catch (Exception ex) {
					Log.Trace(ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// <p> Gets the display name of the file. </p>
		/// </summary>
		public string DisplayName
		{
			get
			{
				try {
					// Cached per instance, not in the shared cache, because the display name
					// belongs to the file rather than its type.
					if (displayName == null) {
						var info = GetFileInfo(SHGetFileInfoConstants.SHGFI_ICON | SHGetFileInfoConstants.SHGFI_DISPLAYNAME | SHGetFileInfoConstants.SHGFI_TYPENAME | SHGetFileInfoConstants.SHGFI_ATTRIBUTES | SHGetFileInfoConstants.SHGFI_EXETYPE);
						displayName = info.szDisplayName;
						if (info.hIcon != IntPtr.Zero) {
							DestroyIcon(info.hIcon);
						}
					}
					return displayName;
				}
				catch (Exception ex) {
					Log.Trace(ex);
				}
				return string.Empty;
			}
		}
		
		/// <summary>
		/// <p> Gets the type name of the file. </p>
		/// </summary>
		public string TypeName
		{
			get
			{
				try {
					string extension = Path.GetExtension(fileName).ToUpper();
					// ReSharper disable StringLiteralTypo
					string key = "TypeName";
					// ReSharper restore StringLiteralTypo
					if (extension.Length > 0) {
						key += extension;
					}
					else {
						key += fileName;
					}
					// The "TypeName" prefix keeps these string entries apart from icon entries,
					// since the as-casts would yield null on a type mismatch.
					string typeName = IconCache[key] as string;
					if (typeName == null) {
						var info = GetFileInfo(SHGetFileInfoConstants.SHGFI_ICON | SHGetFileInfoConstants.SHGFI_DISPLAYNAME | SHGetFileInfoConstants.SHGFI_TYPENAME | SHGetFileInfoConstants.SHGFI_ATTRIBUTES | SHGetFileInfoConstants.SHGFI_EXETYPE);
						typeName = info.szTypeName;
						if (info.hIcon != IntPtr.Zero) {
							DestroyIcon(info.hIcon);
						}
						IconCache[key] = typeName;
					}
					return typeName;
				}
				catch (Exception ex) {
					Log.Trace(ex);
				}
				return string.Empty;
			}
		}

		private SHFILEINFO GetFileInfo(SHGetFileInfoConstants flags)
		{
			SHFILEINFO info = new SHFILEINFO();
			// The shell needs the marshalled size of the struct so it fills the fixed-length
			// string fields within bounds.
			UInt32 cbFileInfo = (UInt32)Marshal.SizeOf(info.GetType());
			int ret = SHGetFileInfo(FileName, 0, ref info, cbFileInfo, (UInt32)flags);
			// A zero result means the call failed; the struct is returned as it stands either way.
			if (ret == 0) {
				int hr = GetLastError();
				string errorText = new string('\0', 256);
				// ReSharper disable once UnusedVariable
				// ReSharper disable once RedundantAssignment
				// ReSharper disable once JoinDeclarationAndInitializer
				int size;
				size = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM | FORMAT_MESSAGE_IGNORE_INSERTS,
					IntPtr.Zero, hr, 0, errorText, 256, 0);
			}

			return info;
		}
	}
}
