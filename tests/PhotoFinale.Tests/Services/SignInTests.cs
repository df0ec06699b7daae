/*
 * Tests the sign-in through AuthenticationService against accounts that the shared services
 * fixture creates, and tests that a PermissionSet of NormeroPermission entries is refused before
 * sign-in and when it names a permission the account lacks. Sign-in state is held by the static
 * AuthenticationService, so each test that signs in logs off in a finally block; xUnit runs the
 * tests of one collection one at a time.
 */
using System;
using System.Net;
using System.Security;
using System.Security.Permissions;
using Normero.Platform.Security;
using Normero.Security;
using Normero.Security.Permissions;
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
			// A fresh unique name keeps CreateAccount from meeting an account left by an earlier
			// run.
			string userName = "ann." + Guid.NewGuid().ToString("N") + "@example.com";
			_services.CreateAccount(DealerCode, userName, "Secret-1");

			Assert.False(AuthenticationService.Logon(new NetworkCredential(userName, "Secret-2", DealerCode)));
			Assert.False(AuthenticationService.Logon(new NetworkCredential("bob@example.com", "Secret-1", DealerCode)));
			// The two failed logons leave no one signed in.
			Assert.False(AuthenticationService.IsAuthenticated);

			Assert.True(AuthenticationService.Logon(new NetworkCredential(userName, "Secret-1", DealerCode)));
			try
			{
				Assert.Equal(userName, NormeroUser.Current.UserName);
				Assert.Equal("Springfield", NormeroUser.Current.PersonData.City);
			}
			finally
			{
				// In finally, so that a failed assert does not leave the next test signed in.
				AuthenticationService.Logoff();
			}
		}

		/// <summary>
		/// A class or method marked more than once with NormeroPermission demands every mark: a
		/// signed-in account passes the sign-in marks and is refused a permission it was not given.
		/// </summary>
		[Fact]
		public void EveryPermissionMarkIsDemanded()
		{
			string userName = "ann." + Guid.NewGuid().ToString("N") + "@example.com";
			_services.CreateAccount(DealerCode, userName, "Secret-1");
			PermissionSet signIn = new PermissionSet(PermissionState.None);
			signIn.AddPermission(new NormeroPermission(null, true));
			signIn.AddPermission(new NormeroPermission(null, false));
			PermissionSet orders = new PermissionSet(PermissionState.None);
			orders.AddPermission(new NormeroPermission(null, true));
			orders.AddPermission(new NormeroPermission(UserPermissions.OrderRead, true));

			// Nobody is signed in yet, so even the sign-in set is refused.
			Assert.Throws<SecurityException>(() => signIn.Demand());
			Assert.True(AuthenticationService.Logon(new NetworkCredential(userName, "Secret-1", DealerCode)));
			try
			{
				signIn.Demand();
				// The new account was given no OrderRead, so this set fails although signed in.
				Assert.Throws<SecurityException>(() => orders.Demand());
			}
			finally
			{
				AuthenticationService.Logoff();
			}
		}
	}
}
