/*
 * Represents a phone number as five string parts: country code, area code, prefix, number and
 * extension. Parsing and formatting are delegated to PhoneNumberParse and PhoneNumberFormat,
 * driven by a PhoneNumberInfo taken from an optional format provider. Equality, ordering and
 * hashing work on the parts in that order. PhoneNumberConverter turns strings into numbers and
 * back, and describes a number as an InstanceDescriptor for generated code. PhoneNumberInfo holds
 * separators, prefixes and part lengths. Every culture gets the same default values, because the
 * culture lookup ignores the culture.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Normero.Platform {
	[TypeConverter(typeof(PhoneNumberConverter))]
	public struct PhoneNumber : IFormattable, ICloneable, IComparable, IConvertible {
		/// <summary>
		/// Every part is null. The converter maps a null value to this and describes it through a
		/// field reference rather than a constructor call.
		/// </summary>
		public static readonly PhoneNumber Empty = new PhoneNumber(null, null, null, null, null);

		public string CountryCode;

		public string AreaCode;

		public string Prefix;

		public string Number;

		public string Extension;

		public PhoneNumber(string countryCode, string areaCode, string prefix, string number, string extension) {
			this.CountryCode = countryCode;
			this.AreaCode = areaCode;
			this.Prefix = prefix;
			this.Number = number;
			this.Extension = extension;
		}

		/// <summary>
		/// Fills the parts from Parse, with no default codes and the PhoneNumberInfo for the
		/// current culture.
		/// </summary>
		public PhoneNumber(string number) {
			PhoneNumber phone = Parse(number);
			this.CountryCode = phone.CountryCode;
			this.AreaCode = phone.AreaCode;
			this.Prefix = phone.Prefix;
			this.Number = phone.Number;
			this.Extension = phone.Extension;
		}

		public static bool operator <(PhoneNumber phoneNumber, PhoneNumber phoneNumber2) {
			return phoneNumber != null && phoneNumber.CompareTo(phoneNumber2) == -1;
		}

		public static bool operator <=(PhoneNumber phoneNumber, PhoneNumber phoneNumber2) {
			if (phoneNumber != null) {
				return phoneNumber.CompareTo(phoneNumber2) != 1;
			}
			return phoneNumber2 == null;
		}

		public static bool operator >(PhoneNumber phoneNumber, PhoneNumber phoneNumber2) {
			return phoneNumber != null && phoneNumber.CompareTo(phoneNumber2) == 1;
		}

		public static bool operator >=(PhoneNumber phoneNumber, PhoneNumber phoneNumber2) {
			if (phoneNumber != null) {
				return phoneNumber.CompareTo(phoneNumber2) != -1;
			}
			return phoneNumber2 == null;
		}

		/// <summary>
		/// Boxing a struct never gives null, so the result always comes from CompareTo.
		/// </summary>
		public static bool operator ==(PhoneNumber phoneNumber, PhoneNumber phoneNumber2) {
			if ((object) phoneNumber != null) {
				return phoneNumber.CompareTo(phoneNumber2) == 0;
			}
			return (object) phoneNumber2 == null;
		}

		public static bool operator !=(PhoneNumber phoneNumber, PhoneNumber phoneNumber2) {
			if ((object) phoneNumber != null) {
				return phoneNumber.CompareTo(phoneNumber2) != 0;
			}
			return (object) phoneNumber2 != null;
		}

		/// <summary>
		/// Two values are equal exactly when CompareTo gives 0, which also makes any object that is
		/// not a PhoneNumber unequal.
		/// </summary>
		public override bool Equals(object obj) {
			return this.CompareTo(obj) == 0;
		}

		/// <summary>
		/// Starts at 1 and folds in each non-null part as (num + hash) * 101, wrapping on overflow
		/// in an unchecked context. When every part is null the result is 1. Null parts are
		/// skipped, so values that CompareTo treats as equal hash equally.
		/// </summary>
		public override int GetHashCode() {
			int num = 1;
			if (this.CountryCode != null) {
				num = (num + this.CountryCode.GetHashCode()) * 101;
			}
			if (this.AreaCode != null) {
				num = (num + this.AreaCode.GetHashCode()) * 101;
			}
			if (this.Prefix != null) {
				num = (num + this.Prefix.GetHashCode()) * 101;
			}
			if (this.Number != null) {
				num = (num + this.Number.GetHashCode()) * 101;
			}
			if (this.Extension != null) {
				num = (num + this.Extension.GetHashCode()) * 101;
			}
			return num;
		}

		/// <summary>
		/// Orders by country code, then area code, prefix, number and extension, and the first part
		/// that differs decides. A null part sorts before a non-null one. A null argument, or one
		/// that is not a PhoneNumber, gives 1. The string != used here compares text, not
		/// references.
		/// </summary>
		public int CompareTo(object obj) {
			if (obj == null) {
				return 1;
			}
			if (!(obj is PhoneNumber)) {
				return 1;
			}
			PhoneNumber phoneNumber = (PhoneNumber) obj;
			if (this.CountryCode != phoneNumber.CountryCode) {
				if (this.CountryCode == null) {
					return -1;
				}
				return this.CountryCode.CompareTo(phoneNumber.CountryCode);
			} else {
				if (this.AreaCode != phoneNumber.AreaCode) {
					if (this.AreaCode == null) {
						return -1;
					}
					return this.AreaCode.CompareTo(phoneNumber.AreaCode);
				} else {
					if (this.Prefix != phoneNumber.Prefix) {
						if (this.Prefix == null) {
							return -1;
						}
						return this.Prefix.CompareTo(phoneNumber.Prefix);
					} else {
						if (this.Number != phoneNumber.Number) {
							if (this.Number == null) {
								return -1;
							}
							return this.Number.CompareTo(phoneNumber.Number);
						} else {
							if (this.Extension != phoneNumber.Extension) {
								if (this.Extension == null) {
									return -1;
								}
								return this.Extension.CompareTo(phoneNumber.Extension);
							} else {
								return 0;
							}
						}
					}
				}
			}
		}

		public override string ToString() {
			return ToString(null, null);
		}

		/// <summary>
		/// A null format or provider is passed on unchanged. The provider is resolved to a
		/// PhoneNumberInfo, which defaults to the current one.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider) {
			return PhoneNumberFormat.Format(this, format, PhoneNumberInfo.GetInstance(formatProvider));
		}

		public string ToString(string format) {
			return ToString(format, null);
		}

		public string ToString(IFormatProvider formatProvider) {
			return ToString(null, formatProvider);
		}

		/// <summary>
		/// Returns a boxed copy. The part strings are shared between the copies, and strings are
		/// immutable.
		/// </summary>
		public object Clone() {
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Apart from GetTypeCode and the string conversions, every IConvertible member throws
		/// InvalidCastException.
		/// </summary>
		ulong IConvertible.ToUInt64(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		sbyte IConvertible.ToSByte(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		double IConvertible.ToDouble(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		DateTime IConvertible.ToDateTime(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		float IConvertible.ToSingle(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		bool IConvertible.ToBoolean(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		int IConvertible.ToInt32(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		ushort IConvertible.ToUInt16(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		short IConvertible.ToInt16(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		byte IConvertible.ToByte(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		char IConvertible.ToChar(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		long IConvertible.ToInt64(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		TypeCode IConvertible.GetTypeCode() {
			return TypeCode.Object;
		}

		decimal IConvertible.ToDecimal(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider) {
			if (conversionType == typeof(string)) {
				return this.ToString(provider);
			}
			throw new InvalidCastException();
		}

		uint IConvertible.ToUInt32(IFormatProvider provider) {
			throw new InvalidCastException();
		}

		/// <summary>
		/// The other overloads forward here with null for each argument they omit, so a missing
		/// provider resolves to the current PhoneNumberInfo.
		/// </summary>
		public static PhoneNumber Parse(string phoneNumber, string defaultCountryCode, string defaultAreaCode, IFormatProvider provider) {
			return PhoneNumberParse.Parse(phoneNumber, defaultCountryCode, defaultAreaCode, PhoneNumberInfo.GetInstance(provider));
		}

		public static PhoneNumber Parse(string phoneNumber, string defaultCountryCode, string defaultAreaCode) {
			return PhoneNumber.Parse(phoneNumber, defaultCountryCode, defaultAreaCode, null);
		}

		public static PhoneNumber Parse(string phoneNumber) {
			return PhoneNumber.Parse(phoneNumber, null, null, null);
		}

		public static PhoneNumber Parse(string phoneNumber, IFormatProvider provider) {
			return PhoneNumber.Parse(phoneNumber, null, null, provider);
		}

		public static implicit operator string(PhoneNumber number) {
			if (number == null) {
				return null;
			}
			return number.ToString();
		}

		/// <summary>
		/// Lets a string be assigned directly to a PhoneNumber by parsing it with the current info.
		/// </summary>
		public static implicit operator PhoneNumber(string number) {
			return Parse(number);
		}
	}

	public class PhoneNumberConverter : ExpandableObjectConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			if (sourceType == typeof(string)) {
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(string) || destinationType == typeof(PhoneNumber) || destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Null becomes Empty, and a string is parsed with the culture as its provider. A
		/// CultureInfo returns no PhoneNumberInfo from GetFormat, so parsing then falls back to the
		/// current default info.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
			if (value == null) {
				return PhoneNumber.Empty;
			}
			if (value is string) {
				return PhoneNumber.Parse((string) value, culture);
			}
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// For InstanceDescriptor, a null value or Empty is described as the Empty field. Any other
		/// value is described as a call to the five-string constructor with its parts, so generated
		/// code rebuilds the same number.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			if (value != null) {
				if (destinationType == typeof(string)) {
					return ((PhoneNumber) value).ToString(culture);
				} else {
					if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
						PhoneNumber t = (PhoneNumber) value;
						if (t == PhoneNumber.Empty) {
							return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(PhoneNumber).GetField("Empty"), null, true);
						}
						object[] args = new object[] { t.CountryCode, t.AreaCode, t.Prefix, t.Number, t.Extension };
						Type[] argTypes = new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };
						return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(PhoneNumber).GetConstructor(argTypes), args, true);
					}
				}
			} else {
				if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(PhoneNumber).GetField("Empty"), null, true);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	public class PhoneNumberInfo : IFormatProvider {
		public static PhoneNumberInfo CurrentInfo {
			get {
				return PhoneNumberInfo.GetPhoneNumberInfoForCulture(System.Threading.Thread.CurrentThread.CurrentCulture);
			}
		}

		public string InternationalPrefix {
			get {
				return _internationalPrefix;
			}
			set {
				_internationalPrefix = value;
			}
		}

		public bool UsesSubscriberPrefix {
			get {
				return _usesSubscriberPrefix;
			}
			set {
				_usesSubscriberPrefix = value;
			}
		}

		public int PrefixLength {
			get {
				return _prefixLength;
			}
			set {
				_prefixLength = value;
			}
		}

		public int NumberLength {
			get {
				return _numberLength;
			}
			set {
				_numberLength = value;
			}
		}

		public int AreaCodeLength {
			get {
				return _areaCodeLength;
			}
			set {
				_areaCodeLength = value;
			}
		}

		public string OptionalFormat {
			get {
				return _optionalFormat;
			}
			set {
				_optionalFormat = value;
			}
		}

		public string CountryCodeSeparator {
			get {
				return _countryCodeSeparator;
			}
			set {
				_countryCodeSeparator = value;
			}
		}

		public string AreaCodeSeparator {
			get {
				return _areaCodeSeparator;
			}
			set {
				_areaCodeSeparator = value;
			}
		}

		public string PrefixSeparator {
			get {
				return _prefixSeparator;
			}
			set {
				_prefixSeparator = value;
			}
		}

		public string ExtensionPrefix {
			get {
				return _extensionPrefix;
			}
			set {
				_extensionPrefix = value;
			}
		}

		public string InternationalCountryCodeSeparator {
			get {
				return _internationalCountryCodeSeparator;
			}
			set {
				_internationalCountryCodeSeparator = value;
			}
		}

		public string InternationalAreaCodeSeparator {
			get {
				return _internationalAreaCodeSeparator;
			}
			set {
				_internationalAreaCodeSeparator = value;
			}
		}

		public string InternationalPrefixSeparator {
			get {
				return _internationalPrefixSeparator;
			}
			set {
				_internationalPrefixSeparator = value;
			}
		}

		public string InternationalExtensionPrefix {
			get {
				return _internationalExtensionPrefix;
			}
			set {
				_internationalExtensionPrefix = value;
			}
		}

		/// <summary>
		/// Ignores the culture and returns a new instance holding the default field values set
		/// below.
		/// </summary>
		public static PhoneNumberInfo GetPhoneNumberInfoForCulture(System.Globalization.CultureInfo culture) {
			return new PhoneNumberInfo();
		}

		/// <summary>
		/// Asks the provider for a PhoneNumberInfo and falls back to CurrentInfo when there is no
		/// provider or it returns null. GetFormat below returns the instance itself, so a
		/// PhoneNumberInfo can be passed directly as the provider.
		/// </summary>
		public static PhoneNumberInfo GetInstance(IFormatProvider provider) {
			if (provider != null) {
				object service = provider.GetFormat(typeof(PhoneNumberInfo));
				if (service != null) {
					return service as PhoneNumberInfo;
				}
			}
			return PhoneNumberInfo.CurrentInfo;
		}

		public object GetFormat(Type formatType) {
			if (formatType == typeof(PhoneNumberInfo)) {
				return this;
			}
			return null;
		}

		/// <summary>
		/// These are the defaults every instance starts with, including each one that CurrentInfo
		/// returns. They include a "+" international prefix and lengths of 3, 3 and 4 for area
		/// code, prefix and number.
		/// </summary>
		private string _internationalPrefix = "+";

		private string _optionalFormat = "({0})";

		private string _countryCodeSeparator = " ";

		private string _areaCodeSeparator = " ";

		private string _prefixSeparator = "-";

		private string _extensionPrefix = " x ";

		private string _internationalCountryCodeSeparator = " ";

		private string _internationalAreaCodeSeparator = " ";

		private string _internationalPrefixSeparator = " ";

		private string _internationalExtensionPrefix = " ext. ";

		private bool _usesSubscriberPrefix = true;

		private int _numberLength = 4;

		private int _prefixLength = 3;

		private int _areaCodeLength = 3;
	}
}
