/*
 * Asks ClientAgent for the PFTEST dealer's application definition and builds a card from its first
 * payment method with a full billing address. Preauthorizing 12.50 is expected to come back as a
 * payment failure with no auth code and an error message.
 */
using System;
using Normero.Platform;
using Normero.POS;
using Normero.POS.WSClient;
using Xunit;

namespace PhotoFinale.Tests.Services
{
	[Collection("NormeroServices")]
	public class PaymentTests
	{
		/// <summary>
		/// Taking the fixture makes xUnit create the collection's services before the test runs.
		/// </summary>
		public PaymentTests(NormeroServicesFixture services)
		{
		}

		[Fact]
		public void APreauthorizedPaymentIsDeclined()
		{
			ApplicationDefinition application = ClientAgent.Instance.RequestApplicationDefinition("PFTEST", Brand.PhotoFinale, true);
			CreditCard card = new CreditCard(application.PaymentMethods[0]);
			card.AccountNumber = "4111111111111111";
			// The date is relative to today, so the card is never past its expiry when the test
			// runs.
			card.ExpirationDate = DateTime.Today.AddYears(2);
			card.Ccv = "123";
			Address address = new Address();
			address.FirstName = "Ann";
			address.LastName = "Lee";
			address.Line1 = "1 Main Street";
			address.City = "Springfield";
			address.State = "IL";
			address.ZipCode = "62701";
			address.Country = "US";
			address.Email = "ann@example.com";
			// The string is turned into a PhoneNumber by an explicit conversion.
			address.PhoneNumber = (PhoneNumber)"217-555-0101";

			ChargeResult result = ClientAgent.Instance.PreauthorizePayment(card, address, 12.50m);

			Assert.Equal(ResultCodeEnum.PaymentFailure, result.ResultCode);
			Assert.Null(result.AuthCode);
			Assert.False(string.IsNullOrEmpty(result.ErrorMessage));
		}
	}
}
