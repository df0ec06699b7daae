using System;
using System.Text;

namespace Normero.Platform
{
	/// <summary>
	/// Reads phone numbers from text. Digits are taken in order and split from the right into number,
	/// prefix and area code by the lengths of the PhoneNumberInfo; digits left over in front are the
	/// country code. Text after an extension marker ("x", "ext", "ext.", "extension") is the extension.
	/// </summary>
	public class PhoneNumberParse
	{
		private static readonly string[] ExtensionMarkers = new string[] { "extension", "ext.", "ext", "x" };

		private PhoneNumberParse()
		{
		}

		public static PhoneNumber Parse(string phoneNumber, string defaultCountryCode, string defaultAreaCode)
		{
			return Parse(phoneNumber, defaultCountryCode, defaultAreaCode, PhoneNumberInfo.CurrentInfo);
		}

		/// <summary>
		/// For example "(555) 123-4567 x 89" with default country code "1" gives country code "1", area
		/// code "555", prefix "123", number "4567" and extension "89"; "123-4567" takes the default area
		/// code. Text without digits gives PhoneNumber.Empty.
		/// </summary>
		public static PhoneNumber Parse(string phoneNumber, string defaultCountryCode, string defaultAreaCode, PhoneNumberInfo info)
		{
			if (phoneNumber == null)
				return PhoneNumber.Empty;

			string main = phoneNumber;
			string extension = null;
			string lower = phoneNumber.ToLowerInvariant();
			foreach (string marker in ExtensionMarkers)
			{
				int index = lower.IndexOf(marker);
				if (index >= 0)
				{
					main = phoneNumber.Substring(0, index);
					extension = Digits(phoneNumber.Substring(index + marker.Length));
					break;
				}
			}

			string digits = Digits(main);
			if (digits.Length == 0)
				return PhoneNumber.Empty;

			string countryCode = defaultCountryCode;
			string areaCode = defaultAreaCode;
			string prefix = null;
			string number;

			int numberLength = info.NumberLength;
			int prefixLength = info.UsesSubscriberPrefix ? info.PrefixLength : 0;
			int localLength = numberLength + prefixLength;
			int fullLength = localLength + info.AreaCodeLength;

			if (digits.Length < localLength)
			{
				// Too short to split: all of it is the number.
				number = digits;
			}
			else
			{
				number = digits.Substring(digits.Length - numberLength);
				if (prefixLength > 0)
					prefix = digits.Substring(digits.Length - localLength, prefixLength);

				if (digits.Length >= fullLength)
				{
					areaCode = digits.Substring(digits.Length - fullLength, info.AreaCodeLength);
					if (digits.Length > fullLength)
						countryCode = digits.Substring(0, digits.Length - fullLength);
				}
				else if (digits.Length > localLength)
				{
					areaCode = digits.Substring(0, digits.Length - localLength);
				}
			}

			if (extension != null && extension.Length == 0)
				extension = null;

			return new PhoneNumber(countryCode, areaCode, prefix, number, extension);
		}

		private static string Digits(string text)
		{
			StringBuilder digits = new StringBuilder(text.Length);
			foreach (char c in text)
			{
				if (c >= '0' && c <= '9')
					digits.Append(c);
			}
			return digits.ToString();
		}
	}
}
