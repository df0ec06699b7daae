using System;
using System.Collections.Specialized;

namespace Elrora.Licensing
{
	/// <summary>
	/// The name/value pairs a registration form collects for a licence (ICustomFormControl.AddValues
	/// adds the fields of a custom form control to it).
	/// </summary>
	[Serializable]
	internal class LicenseValuesCollection : NameValueCollection
	{
		public LicenseValuesCollection()
		{
		}
	}
}
