/*
 * Checks Country's table of code and name pairs: its size, unique codes, lookup that ignores case,
 * and an unknown code coming back as it was given.
 */
using System.Linq;
using Normero.Platform;
using Xunit;

namespace PhotoFinale.Tests.Platform
{
	public class CountryTests
	{
		[Fact]
		public void TheCountryListHoldsCodesAndNames()
		{
			string[][] all = Country.GetAll();

			Assert.True(all.Length > 200);
			Assert.Contains(all, pair => pair[0] == "CA" && pair[1] == "Canada");
			Assert.Equal("United States", Country.Get("US"));
			// Each code appears once, because the distinct count equals the row count.
			Assert.Equal(all.Length, all.Select(pair => pair[0]).Distinct().Count());
		}

		[Fact]
		public void CodesMatchWithoutRegardToCase()
		{
			Assert.True(Country.Contains("de"));
			Assert.Equal("Germany", Country.Get("de"));
		}

		[Fact]
		public void AnUnknownCodeIsReturnedAsItIs()
		{
			Assert.False(Country.Contains("XX"));
			Assert.Equal("XX", Country.Get("XX"));
		}
	}
}
