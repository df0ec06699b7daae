/*
 * Declares the kinds of field a custom license form can hold and a contract for form controls that
 * check a field, add their values to a license values collection, and load their fields from
 * prefixed name/value pairs.
 */
using System.Collections.Specialized;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Windows.Forms;

namespace Elrora.Licensing
{
	internal enum CustomFieldType
	{
		Text,
		MultiLine,
		Checkbox,
		Custom,
		Header,
		Address,
		Password
	}

	internal interface ICustomFormControl
	{
		bool ValidateField(string field);
		void AddValues(LicenseValuesCollection values);
		void InitializeFields(string prefix, NameValueCollection values);
	}
}
