/*
 * Checks phone number parsing and formatting: splitting into parts, keeping an extension, filling
 * in a default area code, and turning text without digits into Empty.
 */
using Normero.Platform;
using Xunit;

namespace PhotoFinale.Tests.Platform
{
	public class PhoneNumberTests
	{
		[Fact]
		public void ANumberIsParsedIntoItsPartsAndFormattedLocally()
		{
			// The second and third arguments are the default country and area codes. The text
			// already has an area code, so only the country code "1" is supplied from them.
			PhoneNumber number = PhoneNumberParse.Parse("(555) 123-4567", "1", "");

			Assert.Equal("1", number.CountryCode);
			Assert.Equal("555", number.AreaCode);
			Assert.Equal("123", number.Prefix);
			Assert.Equal("4567", number.Number);
			Assert.Equal("+1 (555) 123-4567", number.ToString());
			// Parsing the formatted text gives back an equal number, so ToString round-trips.
			Assert.True(PhoneNumber.Parse(number.ToString()) == number);
		}

		[Fact]
		public void AnExtensionIsKeptAndFormattedInternationally()
		{
			PhoneNumber number = PhoneNumber.Parse("555.123.4567 ext. 89");

			Assert.Equal("89", number.Extension);
			Assert.Null(number.CountryCode);
			// No country code was parsed, so the expected "i" text has no country part.
			Assert.Equal("555 123 4567 ext. 89", number.ToString("i"));
		}

		[Fact]
		public void ALocalNumberTakesTheDefaultAreaCode()
		{
			PhoneNumber number = PhoneNumberParse.Parse("123-4567", "1", "555");

			Assert.Equal("555", number.AreaCode);
			Assert.Equal("+1 (555) 123-4567", number.ToString());
		}

		[Fact]
		public void TextWithoutDigitsIsEmpty()
		{
			Assert.True(PhoneNumber.Parse("none") == PhoneNumber.Empty);
		}
	}
}
