using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Normero.Lab.Entity;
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

		/// <summary>
		/// Makes the account through the client service, as the membership's join does: a UserDataSet
		/// with the new Person and User rows, as a DiffGram.
		/// </summary>
		private void CreateAccount(string userName, string password)
		{
			UserDataSet userData = new UserDataSet();
			UserDataSet.PersonRow person = userData.Person.AddPersonRow("Ann", "Lee", "", "1 Main Street", "Springfield", "IL", "62701", "US", userName, "217-555-0101", "", true, false);
			UserDataSet.UserRow user = userData.User.AddUserRow(userName, password, "", -1, person, -1, "", "", 1, DateTime.Now, DateTime.Now,
				false, false, null, null, DateTime.Now, false, false, 0, false, true, DateTime.Now, 0, 0);
			user.SetidPhotoNull();
			MemoryStream diffGram = new MemoryStream();
			userData.WriteXml(diffGram, XmlWriteMode.DiffGram);

			string ns = "http://www.photoservices.example/ClientServices/Client";
			string envelope = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
				+ "<CreateUserAccount xmlns=\"" + ns + "\"><request><DealerCode>" + DealerCode + "</DealerCode><UserAccount>"
				+ Convert.ToBase64String(diffGram.ToArray()) + "</UserAccount></request></CreateUserAccount></soap:Body></soap:Envelope>";
			using (WebClient client = new WebClient())
			{
				client.Headers["Content-Type"] = "text/xml; charset=utf-8";
				client.Headers["SOAPAction"] = "\"" + ns + "/CreateUserAccount\"";
				string answer = client.UploadString(_services.BaseUrl + "/NormeroServices/Client/ClientService.asmx", envelope);
				Assert.Contains("<Result>Success</Result>", answer);
			}
		}

		[Fact]
		public void SignInRefusesAWrongPasswordAndAnAccountTheServiceDidNotMake()
		{
			string userName = "ann." + Guid.NewGuid().ToString("N") + "@example.com";
			CreateAccount(userName, "Secret-1");

			Assert.False(AuthenticationService.Logon(new NetworkCredential(userName, "Secret-2", DealerCode)));
			Assert.False(AuthenticationService.Logon(new NetworkCredential("bob@example.com", "Secret-1", DealerCode)));
			Assert.False(AuthenticationService.IsAuthenticated);

			Assert.True(AuthenticationService.Logon(new NetworkCredential(userName, "Secret-1", DealerCode)));
			try
			{
				Assert.Equal(userName, NormeroUser.Current.UserName);
				Assert.Equal("Springfield", NormeroUser.Current.PersonData.City);
			}
			finally
			{
				AuthenticationService.Logoff();
			}
		}
	}
}
