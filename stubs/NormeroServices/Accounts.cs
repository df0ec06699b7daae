// Stand-in for the maker's web services (part of stubs/NormeroServices): the accounts made through the client
// service (CreateUserAccount), with which the security header of a call (WS-Security UsernameToken,
// "DEALERCODE\username" and the password as text) is checked. The Person and User rows are kept as sent,
// less the password, of which only a salted hash is kept (table Account).
#if NORMERO_SERVICES
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace NormeroServices
{
	public sealed class Account
	{
		public XElement Credential;
		public XElement User;
		public XElement Person;

		public int UserId
		{
			get { return Row.Int(User, "idUser"); }
		}

		public string DealerCode
		{
			get { return Row.Get(Credential, "DealerCode"); }
		}
	}

	public sealed class Accounts
	{
		private readonly Store _store;

		public Accounts(Store store)
		{
			_store = store;
		}

		public Table Credentials
		{
			get { return _store.Table("Account"); }
		}

		public Table Users
		{
			get { return _store.Table("User"); }
		}

		public Table Persons
		{
			get { return _store.Table("Person"); }
		}

		public Account Find(string dealerCode, string userName)
		{
			XElement credential = Credentials.Rows.FirstOrDefault(r => Row.Same(Row.Get(r, "DealerCode"), dealerCode) && Row.Same(Row.Get(r, "UserName"), userName));
			return credential == null ? null : Get(credential);
		}

		public Account FindByUserId(int userId)
		{
			XElement credential = Credentials.Where("idUser", userId).FirstOrDefault();
			return credential == null ? null : Get(credential);
		}

		private Account Get(XElement credential)
		{
			Account account = new Account();
			account.Credential = credential;
			account.User = Users.Find(Row.Int(credential, "idUser"));
			account.Person = account.User == null ? null : Persons.Find(Row.Int(account.User, "idPerson"));
			return account.User == null ? null : account;
		}

		/// <summary>
		/// The account named by the call's security header, when the password is its own; any other
		/// call, with or without a header, gets the WS-Trust fault FailedAuthentication.
		/// </summary>
		public Account Authenticate(SoapCall call)
		{
			if (call.UserName == null)
				throw SoapFault.FailedAuthentication();
			string dealerCode = "";
			string userName = call.UserName;
			int slash = userName.IndexOf('\\');
			if (slash >= 0)
			{
				dealerCode = userName.Substring(0, slash);
				userName = userName.Substring(slash + 1);
			}
			Account account = Find(dealerCode, userName);
			if (account == null || !Verify(account, call.Password))
				throw SoapFault.FailedAuthentication();
			return account;
		}

		/// <summary>
		/// As Authenticate for a call that carries a security header; null for one that carries none.
		/// </summary>
		public Account AuthenticateIfSigned(SoapCall call)
		{
			return call.UserName == null ? null : Authenticate(call);
		}

		public bool Verify(Account account, string password)
		{
			byte[] salt = Convert.FromBase64String(Row.Get(account.Credential, "Salt"));
			return Row.Get(account.Credential, "Hash") == Hash(password ?? "", salt);
		}

		/// <summary>
		/// A new account of the dealer for the stored User row.
		/// </summary>
		public void Add(string dealerCode, XElement user, string password)
		{
			XElement credential = Row.New("Account", "idUser", Row.Int(user, "idUser"), "DealerCode", dealerCode, "UserName", Row.Get(user, "UserName"));
			SetPassword(credential, password);
			Credentials.Add(credential);
			Credentials.Save();
		}

		public void SetPassword(XElement credential, string password)
		{
			byte[] salt = new byte[16];
			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
			{
				random.GetBytes(salt);
			}
			Row.Set(credential, "Salt", Convert.ToBase64String(salt));
			Row.Set(credential, "Hash", Hash(password ?? "", salt));
		}

		private static string Hash(string password, byte[] salt)
		{
			using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 10000))
			{
				return Convert.ToBase64String(pbkdf2.GetBytes(32));
			}
		}

		/// <summary>
		/// The id the store gives a dealer code (table DealerCode), made on first sight.
		/// </summary>
		public int DealerId(string dealerCode)
		{
			Table dealers = _store.Table("DealerCode");
			XElement row = dealers.Rows.FirstOrDefault(r => Row.Same(Row.Get(r, "Code"), dealerCode));
			if (row == null)
			{
				row = Row.New("DealerCode", "Code", dealerCode);
				dealers.Insert(row);
				dealers.Save();
			}
			return Row.Int(row, "idDealerCode");
		}

		public string DealerCode(int dealerId)
		{
			XElement row = _store.Table("DealerCode").Find(dealerId);
			return row == null ? null : Row.Get(row, "Code");
		}
	}
}
#endif
