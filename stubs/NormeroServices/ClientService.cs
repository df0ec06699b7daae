// Stand-in for the maker's client web service (part of stubs/NormeroServices): accounts, the dealer's
// application definition, payment, membership and orders. Payment is never taken: every preauthorization is
// declined (and kept in table Payment), so a membership that costs money is not renewed. Orders are kept with
// their lines (tables Order, OrderLineItem, OrderLineItemPhoto, OrderPayment, OrderCoupon), the card number
// cut to its last four digits.
#if NORMERO_SERVICES
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace NormeroServices
{
	public sealed class ClientService
	{
		private const string Ns = "http://www.photoservices.example/ClientServices/Client/";
		private static readonly string[] OrderTables = { "Order", "OrderLineItem", "OrderLineItemPhoto", "OrderPayment", "OrderCoupon" };
		private readonly Store _store;
		private readonly Accounts _accounts;
		private readonly Catalog _catalog;
		private readonly Mailbox _mailbox;
		private readonly StorageServices _storage;

		public ClientService(Store store, Accounts accounts, Catalog catalog, Mailbox mailbox, StorageServices storage)
		{
			_store = store;
			_accounts = accounts;
			_catalog = catalog;
			_mailbox = mailbox;
			_storage = storage;
		}

		public void Register(Dispatcher dispatcher)
		{
			dispatcher.Add(Ns + "CreateUserAccount", CreateUserAccount);
			dispatcher.Add(Ns + "GetAccountUsage", GetAccountUsage);
			dispatcher.Add(Ns + "GetApplication", GetApplication);
			dispatcher.Add(Ns + "PreauthorizePayment", PreauthorizePayment);
			dispatcher.Add(Ns + "RenewMembership", RenewMembership);
			dispatcher.Add(Ns + "SendPassword", SendPassword);
			dispatcher.Add(Ns + "SubmitOrder", SubmitOrder);
		}

		/// <summary>
		/// UserAccount: a UserDataSet with the new Person and User rows. A user name the dealer already
		/// has gives AccountExists, a nickname another user of the dealer has gives NicknameExists.
		/// </summary>
		private XElement CreateUserAccount(SoapCall call)
		{
			string dealerCode = call.Text("DealerCode") ?? "";
			List<RowChange> rows = DataSetXml.Read(call.Bytes("UserAccount"));
			RowChange user = rows.FirstOrDefault(r => r.Table == "User" && r.State == RowState.Inserted);
			RowChange person = rows.FirstOrDefault(r => r.Table == "Person" && r.State == RowState.Inserted);
			string result;
			if (user == null || person == null || string.IsNullOrEmpty(Row.Get(user.Row, "UserName")))
				result = "Failure";
			else if (_accounts.Find(dealerCode, Row.Get(user.Row, "UserName")) != null)
				result = "AccountExists";
			else if (!string.IsNullOrEmpty(Row.Get(user.Row, "Nickname")) && _accounts.Credentials.Rows.Any(c =>
				Row.Same(Row.Get(c, "DealerCode"), dealerCode) && _accounts.Users.Where("idUser", Row.Int(c, "idUser")).Any(u => Row.Same(Row.Get(u, "Nickname"), Row.Get(user.Row, "Nickname")))))
				result = "NicknameExists";
			else
			{
				ChangeSet changes = new ChangeSet();
				string password = Row.Get(user.Row, "Password");
				changes.Insert(_accounts.Persons, person.Row);
				XElement stored = changes.Insert(_accounts.Users, user.Row);
				Row.Set(stored, "Password", null);
				Row.Set(stored, "DateCreated", DateTime.Now);
				foreach (RowChange plan in rows.Where(r => r.Table == "UserPurchasePlan" && r.State == RowState.Inserted))
					changes.Insert(_store.Table("UserPurchasePlan"), plan.Row);
				_accounts.Persons.Save();
				_accounts.Users.Save();
				_store.Table("UserPurchasePlan").Save();
				_accounts.Add(dealerCode, stored, password);
				result = "Success";
			}
			return call.Result(call.E("Result", result));
		}

		/// <summary>
		/// The bytes of the signed-on user's web photos, and the bytes of them sent back to clients.
		/// </summary>
		private XElement GetAccountUsage(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			long storage, bandwidth;
			_storage.Usage(account.UserId, out storage, out bandwidth);
			return call.Result(call.E("BandwidthBytes", bandwidth), call.E("StorageBytes", storage));
		}

		private static readonly string[,] ApplicationParts =
		{
			{ "Application", "DealerApplicationDataSet" },
			{ "Brand", "BrandDataSet" },
			{ "Locations", "LocationDataSet" },
			{ "PaymentMethods", "PaymentMethodDataSet" },
			{ "ShippingMethods", "ShippingMethodDataSet" },
			{ "MembershipPlans", "MembershipPlanDataSet" },
			{ "PurchasePlans", "PurchasePlanDataSet" },
			{ "Discounts", "DiscountDataSet" },
			{ "Products", "ProductDataSet" },
			{ "Templates", "TemplateDataSet" },
			{ "TaxRules", "TaxRuleDataSet" },
			{ "Coupons", "CouponDataSet" },
			{ "Categories", "CategoryDataSet" },
			{ "Borders", "BorderDataSet" },
		};

		private XElement GetApplication(SoapCall call)
		{
			XElement application = _catalog.Application(call.Text("DealerCode") ?? "", call.Int("Application"));
			List<XElement> parts = new List<XElement>();
			for (int i = 0; i < ApplicationParts.GetLength(0); i++)
				parts.Add(call.E(ApplicationParts[i, 0], Catalog.Bytes(application, ApplicationParts[i, 1])));
			return call.Result(parts.ToArray());
		}

		/// <summary>
		/// Declined, always: no payment is taken on this machine.
		/// </summary>
		private XElement PreauthorizePayment(SoapCall call)
		{
			int id = Decline(call.Int("DealerId"), call.Text("AccountNumber"), call.Decimal("Amount"), "Preauthorization");
			return call.Result(call.E("Results",
				call.E("ResultCode", "PaymentFailure"),
				call.E("ErrorCode", "Declined"),
				call.E("ErrorMessage", "The payment was declined."),
				call.E("TransactionID", id)));
		}

		private int Decline(int dealerId, string accountNumber, decimal amount, string kind)
		{
			Table payments = _store.Table("Payment");
			int id = payments.Insert(Row.New("Payment",
				"idDealer", dealerId,
				"Kind", kind,
				"AccountNumber", Mask(accountNumber),
				"Amount", amount,
				"Result", "Declined",
				"DateCreated", DateTime.Now));
			payments.Save();
			return id;
		}

		/// <summary>
		/// The user's credentials must be right (InvalidCredentials); a plan that costs money needs a
		/// payment, which is declined (InvalidPayment); a free one is renewed from today.
		/// </summary>
		private XElement RenewMembership(SoapCall call)
		{
			string dealerCode = call.Text("DealerCode") ?? "";
			Account account = _accounts.Find(dealerCode, call.Text("UserName") ?? "");
			string result;
			if (account == null || !_accounts.Verify(account, call.Text("Password")))
				result = "InvalidCredentials";
			else
			{
				int planId = call.Int("MembershipId");
				XElement plan = null;
				foreach (XElement application in _catalog.Applications(_accounts.DealerId(dealerCode)))
					plan = plan ?? Catalog.Rows(application, "MembershipPlanDataSet", "MembershipPlan").FirstOrDefault(p => Row.Int(p, "idMembershipPlan") == planId);
				if (plan == null)
					result = "Failure";
				else if (Row.Decimal(plan, "Price") > 0m)
				{
					Decline(_accounts.DealerId(dealerCode), call.Text("PaymentAccountNumber"), Row.Decimal(plan, "Price"), "Membership");
					result = "InvalidPayment";
				}
				else
				{
					Row.Set(account.User, "idMembershipPlan", planId);
					Row.Set(account.User, "MembershipStartDate", DateTime.Now);
					_accounts.Users.Save();
					result = "Success";
				}
			}
			return call.Result(call.E("Result", result));
		}

		/// <summary>
		/// The user gets a new password by mail (the store keeps only hashes, so the old one can't be
		/// sent).
		/// </summary>
		private XElement SendPassword(SoapCall call)
		{
			Account account = _accounts.Find(call.Text("DealerCode") ?? "", call.Text("UserName") ?? "");
			if (account == null)
				return call.Result(call.E("Result", "UsernameNotFound"));

			byte[] random = new byte[9];
			using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
			{
				generator.GetBytes(random);
			}
			string password = Convert.ToBase64String(random).Replace('+', 'x').Replace('/', 'y');
			_accounts.SetPassword(account.Credential, password);
			_accounts.Credentials.Save();

			string to = Row.Get(account.Person, "EMail");
			if (string.IsNullOrEmpty(to))
				to = Row.Get(account.User, "UserName");
			_mailbox.Send("membership@photolab.example", new string[] { to }, "Your password",
				"Your new password is: " + password + "\r\n\r\nYou can change it once you have signed in.");
			return call.Result(call.E("Result", "Success"));
		}

		/// <summary>
		/// Keeps the order with its lines, photos, payments and coupons under new keys, and answers the
		/// order's number. A signed-on user's order is kept as theirs.
		/// </summary>
		private XElement SubmitOrder(SoapCall call)
		{
			Account account = _accounts.AuthenticateIfSigned(call);
			ChangeSet changes = new ChangeSet();
			int orderId = 0;
			foreach (RowChange change in DataSetXml.Read(call.Bytes("Order")))
			{
				if (change.State != RowState.Inserted || !OrderTables.Contains(change.Table))
					continue;
				XElement row = changes.Insert(_store.Table(change.Table), change.Row);
				if (change.Table == "Order")
				{
					orderId = orderId == 0 ? Row.Int(row, "idOrder") : orderId;
					if (account != null)
						Row.Set(row, "idUser", account.UserId);
					Row.Set(row, "DateCreated", DateTime.Now);
					Row.Set(row, "DateModified", DateTime.Now);
					Row.Set(row, "CCAccountNumber", Mask(Row.Get(row, "CCAccountNumber")));
					Row.Set(row, "CCCcv", null);
				}
				else if (change.Table == "OrderLineItem")
				{
					Row.Set(row, "DateCreated", DateTime.Now);
					Row.Set(row, "DateModified", DateTime.Now);
				}
			}
			if (orderId == 0)
				throw SoapFault.Client("The order has no new Order row.");
			foreach (string table in OrderTables)
				_store.Table(table).Save();
			Console.WriteLine("order {0} kept", orderId);
			return call.Result(call.E("Confirmation", orderId.ToString("D6")));
		}

		private static string Mask(string accountNumber)
		{
			if (string.IsNullOrEmpty(accountNumber))
				return accountNumber;
			int keep = Math.Min(4, accountNumber.Length);
			return new string('*', accountNumber.Length - keep) + accountNumber.Substring(accountNumber.Length - keep);
		}
	}
}
#endif
