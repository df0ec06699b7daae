// Stand-in for the maker's security web service (part of stubs/NormeroServices): sign-in of the accounts made
// through the client service, and saving of the signed-on user's profile and dealer. Every call names its
// user in the WS-Security header; an unknown user or a wrong password gets the fault FailedAuthentication.
#if NORMERO_SERVICES
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace NormeroServices
{
	public sealed class SecurityService
	{
		private const string Ns = "http://photolab.example/PhotoServices/Security/";
		private readonly Store _store;
		private readonly Accounts _accounts;

		public SecurityService(Store store, Accounts accounts)
		{
			_store = store;
			_accounts = accounts;
		}

		public void Register(Dispatcher dispatcher)
		{
			dispatcher.Add(Ns + "LogonUser", LogonUser);
			dispatcher.Add(Ns + "UpdateUser", UpdateUser);
			dispatcher.Add(Ns + "UpdateDealer", UpdateDealer);
		}

		/// <summary>
		/// User: a UserDataSet with the account's Person and User rows (the password as the user gave it)
		/// and its purchase plans; Dealer: a DealerDataSet with the dealer the user works for, if any.
		/// </summary>
		private XElement LogonUser(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			Row.Set(account.User, "LastLogin", DateTime.Now);
			Row.Set(account.User, "LogonCount", Row.Int(account.User, "LogonCount") + 1);
			_accounts.Users.Save();

			XElement user = new XElement(account.User);
			Row.Set(user, "Password", call.Password);
			List<XElement> userRows = new List<XElement>();
			userRows.Add(new XElement(account.Person));
			userRows.Add(user);
			userRows.AddRange(_store.Table("UserPurchasePlan").Where("idUser", account.UserId));

			int dealerId = Row.Int(account.User, "idDealer");
			List<XElement> dealerRows = new List<XElement>();
			if (dealerId > 0)
			{
				dealerRows.AddRange(_store.Table("Dealer").Where("idDealer", dealerId));
				dealerRows.AddRange(_store.Table("ChildAccount").Where("idParent", dealerId));
			}

			return call.Result(
				call.E("User", DataSetXml.Write("UserDataSet", userRows)),
				call.E("Dealer", DataSetXml.Write("DealerDataSet", dealerRows)));
		}

		/// <summary>
		/// Saves the changed Person and User rows of the signed-on user (a changed password is kept as
		/// its hash); rows of other users are not touched.
		/// </summary>
		private XElement UpdateUser(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			ChangeSet changes = new ChangeSet();
			int affected = 0;
			foreach (RowChange change in DataSetXml.Read(call.Bytes("Updates")))
			{
				if (change.State != RowState.Modified)
					continue;
				if (change.Table == "Person" && Row.Int(change.Row, "idPerson") == Row.Int(account.Person, "idPerson"))
				{
					changes.Update(_accounts.Persons, account.Person, change.Row);
					affected++;
				}
				else if (change.Table == "User" && Row.Int(change.Row, "idUser") == account.UserId)
				{
					string password = Row.Get(change.Row, "Password");
					changes.Update(_accounts.Users, account.User, change.Row);
					Row.Set(account.User, "Password", null);
					Row.Set(account.Credential, "UserName", Row.Get(account.User, "UserName"));
					if (password != null && password != call.Password)
						_accounts.SetPassword(account.Credential, password);
					affected++;
				}
			}
			_accounts.Persons.Save();
			_accounts.Users.Save();
			_accounts.Credentials.Save();
			return call.Result(call.E("RecordsAffected", affected));
		}

		/// <summary>
		/// Saves the changes to the dealer the signed-on user works for (rows of other dealers are not
		/// touched).
		/// </summary>
		private XElement UpdateDealer(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			int dealerId = Row.Int(account.User, "idDealer");
			int affected = 0;
			ChangeSet changes = new ChangeSet();
			foreach (RowChange change in DataSetXml.Read(call.Bytes("Updates")))
			{
				if (dealerId <= 0 || (change.Table != "Dealer" && change.Table != "ChildAccount"))
					continue;
				XElement values = change.Row ?? change.Before;
				if (Row.Int(values, change.Table == "Dealer" ? "idDealer" : "idParent") != dealerId)
					continue;
				Table table = _store.Table(change.Table);
				XElement stored = table.Rows.FirstOrDefault(r => XNode.DeepEquals(r, change.Before ?? change.Row))
					?? (change.Table == "Dealer" ? table.Find(dealerId) : null);
				switch (change.State)
				{
					case RowState.Inserted:
						changes.Add(table, change.Row);
						affected++;
						break;
					case RowState.Modified:
						if (stored != null)
						{
							stored.ReplaceNodes(new XElement(change.Row).Elements());
							affected++;
						}
						break;
					case RowState.Deleted:
						if (stored != null)
						{
							table.Remove(stored);
							affected++;
						}
						break;
				}
				table.Save();
			}
			return call.Result(call.E("RecordsAffected", affected));
		}
	}
}
#endif
