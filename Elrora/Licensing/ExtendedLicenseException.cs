using System;
using System.Runtime.Serialization;

using Elrora.Licensing.Internal;

namespace Elrora.Licensing
{
	/// <summary>
	/// An error of the licensing classes themselves (bad limit XML, a change to a read-only
	/// licence). The message is read from the library's resources by its name, with the
	/// arguments put in its places.
	/// </summary>
	[Serializable]
	internal class ExtendedLicenseException : Exception
	{
		private string _resourceName;

		public ExtendedLicenseException(string resourceName)
			: this(resourceName, null)
		{
		}

		public ExtendedLicenseException(string resourceName, object[] args)
			: base(StaticResourceProvider.CurrentProvider.GetString(resourceName, args))
		{
			_resourceName = resourceName;
		}

		protected ExtendedLicenseException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			_resourceName = info.GetString("ResourceName");
		}

		/// <summary>
		/// The name of the message in the resources, for example "E_LicenseReadOnly".
		/// </summary>
		public string ResourceName
		{
			get { return _resourceName; }
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("ResourceName", _resourceName);
		}
	}
}
