using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// Checks of what the user types into the program's forms. Each returns true when the text may
	/// be used as it stands.
	/// </summary>
	public class CheckValid
	{
		private static readonly string[] _usaStates = {
			"AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA",
			"KS", "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM",
			"NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA",
			"WV", "WI", "WY", "AS", "GU", "MP", "PR", "VI", "AA", "AE", "AP" };

		private static readonly string[] _canadaProvinces = {
			"AB", "BC", "MB", "NB", "NL", "NS", "NT", "NU", "ON", "PE", "QC", "SK", "YT" };

		public static bool EMail(string text)
		{
			return text != null && Regex.IsMatch(text.Trim(), @"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)+$");
		}

		/// <summary>
		/// At least six characters: letters, digits and the standard (ASCII) symbols, no spaces.
		/// </summary>
		public static bool Password(string text)
		{
			return text != null && text.Length >= 6 && Regex.IsMatch(text, @"^[\x21-\x7E]+$");
		}

		public static bool Name(string text)
		{
			return NotBlank(text) && text.Trim().Length <= 50;
		}

		/// <summary>
		/// Only letters and digits, no spaces.
		/// </summary>
		public static bool NickName(string text)
		{
			return text != null && Regex.IsMatch(text, @"^[A-Za-z0-9]{1,50}$");
		}

		public static bool Address(string text)
		{
			return NotBlank(text) && text.Trim().Length <= 100;
		}

		public static bool City(string text)
		{
			return NotBlank(text) && text.Trim().Length <= 50;
		}

		/// <summary>
		/// A two-letter state or province abbreviation of North America.
		/// </summary>
		public static bool State(string text)
		{
			return IsState(text, StateRegion.NorthAmerica);
		}

		/// <summary>
		/// A US ZIP code (12345 or 12345-6789) or a Canadian postal code (A1A 1A1).
		/// </summary>
		public static bool Zip(string text)
		{
			return UsaZip(text) || CanadaZip(text);
		}

		/// <summary>
		/// The postal code as the given state or province writes it: Canadian for a province,
		/// US for a state.
		/// </summary>
		public static bool Zip(string text, string state)
		{
			if (IsState(state, StateRegion.USA))
			{
				return UsaZip(text);
			}
			if (IsState(state, StateRegion.NorthAmerica))
			{
				return CanadaZip(text);
			}
			return Zip(text);
		}

		/// <summary>
		/// Ten digits with the area code (punctuation and spaces ignored), with or without a
		/// leading 1.
		/// </summary>
		public static bool PhoneNumber(string text)
		{
			if (text == null)
			{
				return false;
			}
			string digits = Regex.Replace(text, @"[\s().+\-/]", "");
			if (!Regex.IsMatch(digits, @"^[0-9]+$"))
			{
				return false;
			}
			return digits.Length == 10 || (digits.Length == 11 && digits[0] == '1');
		}

		/// <summary>
		/// The card number, spaces and dashes ignored, must have the given number of digits (any
		/// count from 13 to 16 when 0) and pass the Luhn check.
		/// </summary>
		public static bool CreditCardNumber(string text, int digits)
		{
			if (text == null)
			{
				return false;
			}
			string number = Regex.Replace(text, @"[\s\-]", "");
			if (!Regex.IsMatch(number, @"^[0-9]+$"))
			{
				return false;
			}
			if (digits > 0 ? number.Length != digits : (number.Length < 13 || number.Length > 16))
			{
				return false;
			}
			int sum = 0;
			bool doubleIt = false;
			for (int i = number.Length - 1; i >= 0; i--)
			{
				int d = number[i] - '0';
				if (doubleIt)
				{
					d *= 2;
					if (d > 9)
					{
						d -= 9;
					}
				}
				sum += d;
				doubleIt = !doubleIt;
			}
			return sum % 10 == 0;
		}

		/// <summary>
		/// A house account number: digits only, 4 to 20 of them.
		/// </summary>
		public static bool HouseAccountNumber(string text)
		{
			return text != null && Regex.IsMatch(text.Trim(), @"^[0-9]{4,20}$");
		}

		/// <summary>
		/// The card verification code: exactly the given number of digits (3 or 4 when 0).
		/// </summary>
		public static bool Ccv(string text, int digits)
		{
			if (text == null || !Regex.IsMatch(text.Trim(), @"^[0-9]+$"))
			{
				return false;
			}
			int length = text.Trim().Length;
			return digits > 0 ? length == digits : (length == 3 || length == 4);
		}

		/// <summary>
		/// A dealer code: a 4 digit number.
		/// </summary>
		public static bool AccountName(string text)
		{
			return text != null && Regex.IsMatch(text, @"^[0-9]{4}$");
		}

		/// <summary>
		/// Letters, digits and ASCII symbols with no spaces, such as a host name; empty passes.
		/// </summary>
		public static bool LetterDigitSymbolString(string text)
		{
			return text != null && Regex.IsMatch(text, @"^[\x21-\x7E]*$");
		}

		/// <summary>
		/// An album name: not blank, at most 100 characters, none of those a file name may not hold.
		/// </summary>
		public static bool AlbumName(string text)
		{
			return NotBlank(text) && text.Length <= 100 && text.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && text.IndexOfAny(_windowsInvalidNameChars) < 0;
		}

		/// <summary>
		/// A file name (no folder) that Windows accepts: not blank, none of \ / : * ? " &lt; &gt; |,
		/// not ending in a dot or a space.
		/// </summary>
		public static bool FileName(string text)
		{
			if (!NotBlank(text) || text.Length > 255)
			{
				return false;
			}
			if (text.IndexOfAny(_windowsInvalidNameChars) >= 0 || text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				return false;
			}
			return !text.EndsWith(".") && !text.EndsWith(" ");
		}

		private static readonly char[] _windowsInvalidNameChars = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

		private static bool NotBlank(string text)
		{
			return text != null && text.Trim().Length > 0;
		}

		private static bool IsState(string text, StateRegion region)
		{
			if (text == null)
			{
				return false;
			}
			string state = text.Trim().ToUpper();
			if (Array.IndexOf(_usaStates, state) >= 0)
			{
				return true;
			}
			return region == StateRegion.NorthAmerica && Array.IndexOf(_canadaProvinces, state) >= 0;
		}

		private static bool UsaZip(string text)
		{
			return text != null && Regex.IsMatch(text.Trim(), @"^[0-9]{5}(-?[0-9]{4})?$");
		}

		private static bool CanadaZip(string text)
		{
			return text != null && Regex.IsMatch(text.Trim().ToUpper(), @"^[A-Z][0-9][A-Z] ?[0-9][A-Z][0-9]$");
		}
	}
}
