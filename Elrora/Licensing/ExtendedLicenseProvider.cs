using System;
using System.ComponentModel;
using System.IO;

using Elrora.Licensing.Internal;
using Normero.PhotoFinale.Utility;

namespace Elrora.Licensing
{
	/// <summary>
	/// Grants a class its licence ([LicenseProvider(typeof(ExtendedLicenseProvider))]) from the
	/// licence files in the program's folder named after the class's namespace
	/// ("Normero.PhotoFinale.DLL.licenses*" for Normero.PhotoFinale.CoreCheck). A file counts only
	/// when the maker signed it and its limits pass; with none, LicenseManager.Validate throws a
	/// LicenseException whose message says why.
	/// </summary>
	internal class ExtendedLicenseProvider : LicenseProvider
	{
		public ExtendedLicenseProvider()
		{
		}

		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			string reason = StaticResourceProvider.CurrentProvider.GetString("E_NoLicense", new object[] { type.FullName });

			foreach (string file in GetLicenseFiles(type))
			{
				ExtendedLicense license;
				try
				{
					license = ExtendedLicense.Load(file);
				}
				catch (Exception ex)
				{
					Log.Exception(ex);
					reason = StaticResourceProvider.CurrentProvider.GetString("E_InvalidLicenseFile", new object[] { Path.GetFileName(file) });
					continue;
				}

				if (license.IsSigned && license.Limits.Validate(context, type, instance, true))
				{
					license.Limits.Granted(context, type, instance);
					license.SetReadOnly();
					return license;
				}

				if (license.InvalidReason != null)
				{
					reason = license.InvalidReason;
				}
				license.Dispose();
			}

			if (allowExceptions)
			{
				throw new LicenseException(type, instance, reason);
			}
			return null;
		}

		private static string[] GetLicenseFiles(Type type)
		{
			string directory = IOUtil.ProgramDirectory;
			if (!Directory.Exists(directory))
			{
				return new string[0];
			}
			return Directory.GetFiles(directory, type.Namespace + ".DLL.licenses*");
		}
	}
}
