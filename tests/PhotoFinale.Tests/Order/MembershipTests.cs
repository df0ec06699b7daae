using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Normero.Platform.Security;
using Normero.PhotoFinale.Order;
using Normero.POS;
using Normero.Security;
using PhotoFinale.Tests.Base;
using PhotoFinale.Tests.Organise;
using PhotoFinale.Tests.Services;
using PhotoFinale.Tests.Share;
using Xunit;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Order
{
	/// <summary>
	/// Share &gt; Membership, MainForm's ShowMemberInfo: the sign-in dialog (with its links to join and
	/// to a forgotten password), then the member's information (with renewal), against the services'
	/// stand-in, for the dealer the program started with.
	/// </summary>
	[Collection("NormeroServices")]
	public class MembershipTests : IDisposable
	{
		private const string Password = "Secret-1";
		private readonly NormeroServicesFixture _services;
		private readonly string _email = "ann." + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
		private readonly OrderUser _user = new OrderUser();
		private readonly ApplicationDefinition _dealer;

		public MembershipTests(NormeroServicesFixture services)
		{
			_services = services;
			OrderUser.StartProgramData(TestPhotos.NewDirectory("membership"));
			// The dealer's definition, as the program's start loads it (DealerBrand).
			ShareTestSupport.LoadLabDefinition(() => PFApp.Data.Brand.PFLabDealer != null);
			_dealer = PFApp.Data.Brand.PFLabDealer;
		}

		public void Dispose()
		{
			_user.Dispose();
			AuthenticationService.Logoff();
		}

		/// <summary>
		/// Share &gt; Membership in the main window. Each dialog met is disposed once closed: none is left
		/// to the finalizer, which under Mono lays out its owner again, maybe a dialog already finalized.
		/// </summary>
		private void ShowMemberInfo()
		{
			OrganiseApp.Run(() => OrganiseApp.Fresh().ShowMemberInfo());
			Assert.All(_user.Dialogs, dialog => Assert.True(dialog.IsDisposed, dialog.GetType().Name + " is not disposed"));
		}

		private void FillIn(MembershipJoin join)
		{
			OrderUser.Type(join, "password", Password);
			OrderUser.Type(join, "retypePassword", Password);
			OrderUser.Type(join, "billingFirstName", "Ann");
			OrderUser.Type(join, "billingLastName", "Lee");
			OrderUser.Type(join, "billingAddress", "1 Main Street");
			OrderUser.Type(join, "billingCity", "Springfield");
			OrderUser.Type(join, "billingState", "IL");
			OrderUser.Type(join, "billingZip", "62701");
			OrderUser.Type(join, "billingEMail", _email);
			OrderUser.Type(join, "billingPhone", "217-555-0101");
			OrderUser.Type(join, "nickName", "ann" + Guid.NewGuid().ToString("N").Substring(0, 8));
		}

		/// <summary>
		/// In the sign-in dialog the user follows "Become a member", joins the free plan, types the
		/// password and signs in; in the member's information they renew choosing Premium, which is
		/// paid for at its own price (the service declines the card), then renew and close.
		/// </summary>
		[Fact]
		public void AMemberJoinsSignsInAndRenews()
		{
			int renewals = 0;
			int payments = ServiceRows("Payment").Length;
			_user.OnDialog<MembershipSignIn>(signIn =>
			{
				OrderUser.Click(signIn, "newMember");
				Assert.Equal(_email, OrderUser.Field<TextBox>(signIn, "logonEMail").Text);
				OrderUser.Type(signIn, "logonPassword", Password);
				OrderUser.Click(signIn, "ok");
			});
			_user.OnDialog<Membership>(memberships =>
			{
				Control basic = OrderUser.Field<MembershipList>(memberships, "membershipListControl").Controls[0];
				OrderUser.Click(basic, "join");
			});
			_user.OnDialog<MembershipJoin>(join =>
			{
				FillIn(join);
				OrderUser.Type(join, "billingLastName", "");
				OrderUser.Click(join, "ok1");
				Assert.Equal("Please enter your last name.", _user.LastMessage);
				OrderUser.Type(join, "billingLastName", "Lee");
				OrderUser.Click(join, "ok1");
			});
			_user.OnDialog<MembershipInformation>(information =>
			{
				// The welcome notice of the sign-in goes after its few seconds, this dialog open.
				Func<bool> notice = () => Application.OpenForms.Cast<Form>().Any(form => form.GetType().Name == "NotifyWindow");
				Assert.True(notice());
				Assert.True(OrderUser.WaitFor(() => !notice(), 15), "The welcome notice stays.");
				Assert.Equal("Basic", OrderUser.Field<Label>(information, "membershipName").Text);
				OrderUser.Click(information, "renewMembership");
				OrderUser.Click(information, "renewMembership");
				OrderUser.Click(information, "ok1");
			});
			_user.OnDialog<MembershipRenew>(renew =>
			{
				if (renewals++ == 0)
				{
					OrderUser.Field<ComboBox>(renew, "membershipList").SelectedIndex = 1;
					TypeCard(renew);
				}
				OrderUser.Click(renew, "ok");
			});

			ShowMemberInfo();
			_user.Check();

			Assert.True(AuthenticationService.IsAuthenticated);
			Assert.Equal(_email, NormeroUser.Current.UserName);
			Assert.Equal("Lee", NormeroUser.Current.LastName);
			Assert.Equal(2, renewals);
			Assert.Contains("Please make sure the payment information is valid and try again.", _user.Messages);
			XElement payment = Assert.Single(ServiceRows("Payment").Skip(payments));
			Assert.Equal("Membership", (string)payment.Element("Kind"));
			Assert.Equal(24.95m, (decimal)payment.Element("Amount"));
			Assert.Contains("Your password has been renewed.", _user.Messages);
			// The free membership is ordered at joining and again at renewal.
			int dealerId = _dealer.DealerKey;
			Assert.Equal(2, ServiceRows("Order").Count(o => (int)o.Element("idDealer") == dealerId && (string)o.Element("BillToEmail") == _email));
		}

		/// <summary>
		/// A paid plan takes a card, here one that expires next year: the member joins Premium with
		/// it and signs in; the renewal is paid with it too, and the service declines the payment.
		/// </summary>
		[Fact]
		public void APaidMembershipTakesACardAndItsRenewalIsDeclined()
		{
			_user.OnDialog<MembershipSignIn>(signIn =>
			{
				OrderUser.Click(signIn, "newMember");
				OrderUser.Type(signIn, "logonPassword", Password);
				OrderUser.Click(signIn, "ok");
			});
			_user.OnDialog<Membership>(memberships =>
			{
				Control premium = OrderUser.Field<MembershipList>(memberships, "membershipListControl").Controls[1];
				OrderUser.Click(premium, "join");
			});
			_user.OnDialog<MembershipJoin>(join =>
			{
				FillIn(join);
				TypeCard(join);
				OrderUser.Click(join, "ok1");
			});
			_user.OnDialog<MembershipInformation>(information =>
			{
				Assert.Equal("Premium", OrderUser.Field<Label>(information, "membershipName").Text);
				OrderUser.Click(information, "renewMembership");
				OrderUser.Click(information, "ok1");
			});
			_user.OnDialog<MembershipRenew>(renew =>
			{
				OrderUser.Field<ComboBox>(renew, "membershipList").SelectedIndex = 1;
				TypeCard(renew);
				OrderUser.Click(renew, "ok");
			});

			ShowMemberInfo();
			_user.Check();

			Assert.Contains("Please make sure the payment information is valid and try again.", _user.Messages);
			Assert.Contains(ServiceRows("Payment"), p => (int)p.Element("idDealer") == _dealer.DealerKey && (string)p.Element("Kind") == "Membership"
				&& (string)p.Element("AccountNumber") == "************1111" && (string)p.Element("Result") == "Declined");
		}

		private static void TypeCard(Form form)
		{
			OrderUser.Type(form, "creditCardNumber", "4111111111111111");
			OrderUser.Type(form, "ccv", "123");
			OrderUser.Choose(form, "expirationYear", DateTime.Now.Year + 1);
		}

		/// <summary>
		/// A member who has forgotten the password asks for it in the sign-in dialog and signs in with
		/// the one the mail brings.
		/// </summary>
		[Fact]
		public void AForgottenPasswordIsMailedAndSignsIn()
		{
			ClientAgent.Instance.CreateUserAccount(_dealer.DealerCode, _email, Password, "", "", "", "", null, _dealer.MembershipPlans[0], null,
				"Ann", "Lee", "", "1 Main Street", "Springfield", "IL", "62701", "US", _email, (Normero.Platform.PhoneNumber)"217-555-0101",
				(Normero.Platform.PhoneNumber)"", true, false, "", DateTime.Now, "", true);
			AuthenticationService.Logoff();

			string signedIn = null;
			_user.OnDialog<MembershipSignIn>(signIn =>
			{
				OrderUser.Click(signIn, "forgotPassword");
				Assert.Equal("No user was found with that e-mail address.", _user.LastMessage);
				OrderUser.Click(signIn, "forgotPassword");
				Assert.Equal("Your password has been sent.", _user.LastMessage);

				OrderUser.Type(signIn, "logonEMail", _email);
				OrderUser.Type(signIn, "logonPassword", MailedPassword());
				OrderUser.Click(signIn, "ok");
			});
			string[] addresses = { "nobody@example.com", _email };
			int asked = 0;
			_user.OnDialog<MembershipForgotPassword>(forgot =>
			{
				OrderUser.Type(forgot, "billingEMail", addresses[asked++]);
				OrderUser.Click(forgot, "ok1");
			});
			_user.OnDialog<MembershipInformation>(information =>
			{
				signedIn = NormeroUser.Current.UserName;
				OrderUser.Click(information, "signOut");
			});

			ShowMemberInfo();
			_user.Check();

			Assert.Equal(_email, signedIn);
			Assert.False(AuthenticationService.IsAuthenticated);
		}

		private string MailedPassword()
		{
			XElement mail = ServiceRows("MailMessage").Last(m => (string)m.Element("To") == _email);
			return Regex.Match((string)mail.Element("Body"), "Your new password is: (\\S+)").Groups[1].Value;
		}

		private XElement[] ServiceRows(string table)
		{
			string file = Path.Combine(_services.DataFolder, "server", "db", table + ".xml");
			return File.Exists(file) ? XElement.Load(file).Elements().ToArray() : new XElement[0];
		}
	}
}
