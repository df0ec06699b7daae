using System;
using System.Drawing;
using Normero.Platform;
using Normero.Platform.WSLocator;
using Normero.POS;
using PhotoFinale.Tests.Services;
using Xunit;

namespace PhotoFinale.Tests.Platform
{
	/// <summary>
	/// The store locator as the order wizard searches it: by ZIP code among the dealer's stores, with a
	/// map asked for.
	/// </summary>
	[Collection("NormeroServices")]
	public class LocatorTests
	{
		private readonly ApplicationDefinition _application;

		public LocatorTests(NormeroServicesFixture services)
		{
			string dealerCode = "PFL" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
			_application = ClientAgent.Instance.RequestApplicationDefinition(dealerCode, Brand.PhotoFinale, true);
		}

		private LocatorResults Find(string zipCode)
		{
			return LocatorAgent.Instance.FindNearbyLocations((int)_application.DealerKey, "", "", "", zipCode, "United States", 20.0, 25, true, new Size(320, 240));
		}

		[Fact]
		public void AZipCodeFindsTheDealersStore()
		{
			LocatorResults results = Find("62701");

			Location store = Assert.Single(results.Locations);
			Assert.Equal("Main Street Store", store.Name);
			Assert.Equal("1 Main Street", store.AddressLine);
			Assert.Equal("Springfield, IL 62701", store.City + ", " + store.State + " " + store.PostalCode);
			Assert.Equal("217-555-0100", store.Phone);
			Assert.Equal("Mon-Sat 9-6", store.Hours);
			// The service sends no map address, so no map is drawn.
			Assert.Null(results.Map);
		}

		[Fact]
		public void AZipCodeFarFromAnyStoreFindsNone()
		{
			LocatorResults results = Find("02101");

			Assert.Empty(results.Locations);
			Assert.Null(results.Map);
		}
	}
}
