using System;
using System.Globalization;
using System.Text;

namespace Normero.Platform
{
	/// <summary>
	///	Formats phone numbers as strings.
	/// </summary>
	public abstract class PhoneNumberFormat
	{
		/// <summary>
		/// Protected constructor the ensures derived types are the only instantiations of this class.
		/// </summary>
		protected PhoneNumberFormat()
		{
		}

		/// <summary>
		///Formats the value of the specified PhoneNumber providerusing the specified format.
		/// </summary>
		/// <param name="format">Any valid combination of standard and custom  PhoneNumber format specifier characters.</param>
		/// <param name="provider">An IFormatProvider that supplies culture-specific formatting information.</param>
		/// <returns>A String containing PhoneNumber</returns>
		public static string Format(PhoneNumber phoneNumber, string format, IFormatProvider provider)
			{
				StringBuilder sb = new StringBuilder(16);
			
				// If no format is specified assume the default - local.
				if (format == null)
				{
					// With a null format the result is the local style.
					format = "l";
				}

				// Replace all known character tokens with there value.
				for (int i = 0; i < format.Length; i++)
				{
					char c = format[i];
					switch (c)
					{
						// This always formats internationally with the invariant-culture settings
						// and ignores the provider passed in.
						case 'd':
							// Default - international in invariant culture format
							sb.Append(PhoneNumberFormat.Format(phoneNumber, "i", PhoneNumberInfo.GetPhoneNumberInfoForCulture(CultureInfo.InvariantCulture)));
							break;
						case 'i':
							// International for a region
							sb.Append(PhoneNumberFormat.Format(phoneNumber, BuildInternationalFormat(phoneNumber, provider), provider));
							break;
						case 'l':
							// Local for a region
							sb.Append(PhoneNumberFormat.Format(phoneNumber, BuildLocalFormat(phoneNumber, provider), provider));
							break;
						case 'c':
							// Country code
							if (phoneNumber.CountryCode != null)
								sb.Append(phoneNumber.CountryCode.ToString(provider));
							break;
						case 'a':
							// Area code
							if (phoneNumber.AreaCode != null)
								sb.Append(phoneNumber.AreaCode.ToString(provider));
							break;
						case 'p':
							// Prefix
							if (phoneNumber.Prefix != null)
								sb.Append(phoneNumber.Prefix.ToString(provider));
							break;
						case 'n':
							// number
							if (phoneNumber.Number != null)
								sb.Append(phoneNumber.Number.ToString(provider));
							break;
						case 'x':
							// extension
							if (phoneNumber.Extension != null)
								sb.Append(phoneNumber.Extension.ToString(provider));
							break;
						case '\\':
							//Literal escape character - move forward to next character and append it as is
							if ((i + 1) < format.Length)
								{
									sb.Append(format[i + 1]);
								}

							// Move past the next character because we have already processed it.
							i++;
							break;
						// Characters that are not codes, such as spaces, '+', '-' and parentheses,
						// are copied unchanged.
						default:
							// Else assume it is just an unknown format literal (i.e. separator) and just append it
							sb.Append(c);
							break;
					}
				}

				return sb.ToString();
			}

		private static string BuildLocalFormat(PhoneNumber phoneNumber, IFormatProvider provider)
			{
				// Any provider that is not a PhoneNumberInfo gets a fixed layout. Empty fields
				// still leave their literal '+', spaces and '-' in the output.
				if ((null == provider) || !(provider is PhoneNumberInfo))
					{
						//Do best we can without a provider
						return "+c a p-n";
					}
				StringBuilder sb = new StringBuilder();
				PhoneNumberInfo format = provider as PhoneNumberInfo;
			
				// Use custom local format for the valid fields
				if ((phoneNumber.CountryCode != null) && (phoneNumber.CountryCode.Length > 0))
					{
						sb.Append(format.InternationalPrefix);
						sb.Append('c');
						sb.Append(format.CountryCodeSeparator);
					}

				if ((phoneNumber.AreaCode != null) && (phoneNumber.AreaCode.Length > 0))
					{
						// OptionalFormat is a composite format string whose {0} receives the area
						// code token 'a'.
						sb.Append(System.String.Format(format.OptionalFormat, 'a'));
						sb.Append(format.AreaCodeSeparator);
					}

				if ((phoneNumber.Prefix != null) && (phoneNumber.Prefix.Length > 0))
					{
						sb.Append('p');
						// The prefix separator is written only when a number follows, so no
						// dangling separator ends the text.
						if ((phoneNumber.Number != null) && (phoneNumber.Number.Length > 0))
							{
								sb.Append(format.PrefixSeparator);
							}
					}

				if ((phoneNumber.Number != null) && (phoneNumber.Number.Length > 0))
					{
						sb.Append('n');
					}

				if ((phoneNumber.Extension != null) && (phoneNumber.Extension.Length > 0))
					{
						// The extension prefix is escaped because it often contains letters that
						// are format codes, such as the 'x' in "ext". Without escaping, that 'x'
						// would print the extension a second time.
						sb.Append(EscapeLiteral(format.ExtensionPrefix));
						sb.Append('x');
					}

				return sb.ToString();
			}

		private static string BuildInternationalFormat(PhoneNumber phoneNumber, IFormatProvider provider)
			{
				if ((null == provider) || !(provider is PhoneNumberInfo))
					{
						//Do best we can without a provider
						return "+c a p n";
					}
				StringBuilder sb = new StringBuilder();
				PhoneNumberInfo format = provider as PhoneNumberInfo;
			
				// Use custom international format for the valid fields
				if ((phoneNumber.CountryCode != null) && (phoneNumber.CountryCode.Length > 0))
					{
						sb.Append(format.InternationalPrefix);
						sb.Append('c');
						sb.Append(format.InternationalCountryCodeSeparator);
					}

				if ((phoneNumber.AreaCode != null) && (phoneNumber.AreaCode.Length > 0))
					{
						sb.Append('a');
						sb.Append(format.InternationalAreaCodeSeparator);
					}

				if ((phoneNumber.Prefix != null) && (phoneNumber.Prefix.Length > 0))
					{
						sb.Append('p');
						if ((phoneNumber.Number != null) && (phoneNumber.Number.Length > 0))
							{
								sb.Append(format.InternationalPrefixSeparator);
							}
					}

				if ((phoneNumber.Number != null) && (phoneNumber.Number.Length > 0))
					{
						sb.Append('n');
					}

				if ((phoneNumber.Extension != null) && (phoneNumber.Extension.Length > 0))
					{
						sb.Append(EscapeLiteral(format.InternationalExtensionPrefix));
						sb.Append('x');
					}

				return sb.ToString();
			}

		/// <summary>
		/// Escapes an literal format values of a String so it can be used as
		/// a format in the PhoneNumber.Format method.
		/// </summary>
		/// <param name="literal">String to escape.</param>
		/// <returns>The escaped String.</returns>
		private static string EscapeLiteral(string literal)
			{
				StringBuilder sb = new StringBuilder(literal);

				for (int i = 0; i < sb.Length; i++)
					{
						// Any literal that is a custom format specifier
						// must be escaped using a backslash (\).
						if ("ilcapnx".IndexOf(sb[i]) > -1)
							{
								sb.Insert(i, '\\');
								// Step past the character just shifted right by the insert, or it
								// would be seen again and escaped without end. For example, "ext"
								// becomes "e\xt".
								i++;
							}
					}

				return sb.ToString();
			}

	}
}
