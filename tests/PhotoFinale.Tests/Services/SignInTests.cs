/*
 * Creates a fresh account through the fixture, with a GUID in the user name so runs never collide.
 * It checks that Logon refuses a wrong password and an unknown account and leaves no one signed
 * in. It then signs in properly and reads the current user's name and city.
 */
using System;
using System.Net;
using Normero.Platform.Security;
using Normero.Security;
using Xunit;

namespace PhotoFinale.Tests.Services
{
	[Collection("NormeroServices")]
	public class SignInTests
	{
		private const string DealerCode = "PFTEST";
		private readonly NormeroServicesFixture _services;

		public SignInTests(NormeroServicesFixture services)
		{
			_services = services;
		}

		[Fact]
		public void SignInRefusesAWrongPasswordAndAnAccountTheServiceDidNotMake()
		{
			string userName = "ann." + Guid.NewGuid().ToString("N") + "@example.com";
			_services.CreateAccount(DealerCode, userName, "Secret-1");

			Assert.False(AuthenticationService.Logon(new NetworkCredential(userName, "Secret-2", DealerCode)));
			Assert.False(AuthenticationService.Logon(new NetworkCredential("bob@example.com", "Secret-1", DealerCode)));
			Assert.False(AuthenticationService.IsAuthenticated);

			Assert.True(AuthenticationService.Logon(new NetworkCredential(userName, "Secret-1", DealerCode)));
			try
			{
				Assert.Equal(userName, NormeroUser.Current.UserName);
				// The city is expected to be the one CreateAccount stores with the account.
				Assert.Equal("Springfield", NormeroUser.Current.PersonData.City);
			}
			finally
			{
				// Logoff in finally keeps a failed assertion from leaving a signed-in user for the
				// next test.
				AuthenticationService.Logoff();
			}
		}
	}
}
