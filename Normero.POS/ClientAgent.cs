/*
 * Gives point-of-sale code one client for the remote client service. It covers account usage,
 * password reminders, membership renewal and sign-up, card preauthorization, order submission and
 * loading the dealer application definition. After a successful renewal or sign-up it logs on and
 * submits a basket that charges for the chosen membership plan. Application definitions are looked
 * up first in the inherited item cache, then in a file under the temp folder, and only then
 * fetched from the service. The 30-minute limit applies only when no refresh is forced. If the
 * service fails, a cached file of any age is used instead.
 */
namespace Normero.POS {
	using System;
	using System.IO;
	using System.Web;
	using System.Data;
	using System.Net;
	using System.Runtime.Serialization.Formatters.Binary;
	using Microsoft.Web.Services3;
	using Microsoft.Web.Services3.Design;
	using Normero.Lab.Entity;
	using Normero.Platform;
	using Normero.Platform.My;
	using Normero.Platform.Security;
	using Normero.Security;
	using Normero.POS.WSClient;

	public class ClientAgent : AgentBase {
		/// <summary>
		/// One shared instance is created when the type is initialized. The constructor stays
		/// public, so other instances can still be made.
		/// </summary>
		private static ClientAgent _instance = new ClientAgent();

		/// <summary>
		/// An explicit static constructor stops the type being marked beforefieldinit, so _instance
		/// is set up when the type is first used rather than at an earlier point the runtime picks.
		/// </summary>
		static ClientAgent() { }

		public ClientAgent() { }

		#region Static Members
		public static ClientAgent Instance {
			get { return _instance; }
		}

		/// <summary>
		/// A new array is returned on every call, so a caller that changes it doesn't affect other
		/// callers.
		/// </summary>
		public static ProductAttribute[] Borders {
			get { return new ProductAttribute[] {ProductAttribute.None, ProductAttribute.ThinBorder}; }
		}

		public static ProductAttribute[] Finishes {
			get { return new ProductAttribute[] {ProductAttribute.Glossy, ProductAttribute.Matte}; }
		}

		/// <summary>
		/// Host name and port are kept as static state on DirectOrderClient, so every caller sees
		/// the same order server.
		/// </summary>
		public static string OrderServerHostName {
			get { return DirectOrderClient.HostName;}
			set { DirectOrderClient.HostName = value;}
		}

		public static int OrderServerHostPort {
			get { return DirectOrderClient.Port; }
			set { DirectOrderClient.Port = value; }
		}
		
		public static ServerStatus GetOrderServerStatus() {
			return DirectOrderClient.GetServerStatus();
		}

		/// <summary>
		/// Enum.Parse accepts a numeric string even when no member has that value, so such numbers
		/// reach the default branch and display as "&lt;Unsupported&gt;" instead of throwing.
		/// </summary>
		public static string ProductTypeDisplay(int type) {
			return ProductTypeDisplay((ProductType)Enum.Parse(typeof(ProductType), type.ToString()));
		}

		public static string ProductTypeDisplay(ProductType type) {
			switch (type) {
				case ProductType.Print:
					return "Print";
				case ProductType.Template:
					return "Template";
				case ProductType.Media:
					return "Media";
				case ProductType.Bundle:
					return "Bundle";
				case ProductType.Index:
					return "Index Print";
				case ProductType.ExtendedTemplate:
					return "Extended Template";
				default:
					return "<Unsupported>";
			}
		}

		public static string ProductAttributeDisplay(ProductAttribute attribute) {
			switch (attribute) {
				case ProductAttribute.None:
					return "None";
				case ProductAttribute.Glossy:
					return "Glossy";
				case ProductAttribute.Matte:
					return "Matte";
				case ProductAttribute.Satin:
					return "Satin";
				case ProductAttribute.Pearl:
					return "Pearl";
				case ProductAttribute.SemiMatte:
					return "Semi-Matte";
				case ProductAttribute.ESurface:
					return "\"E\" Surface";
				case ProductAttribute.ThinBorder:
					return "Thin Border";
				default:
					return "<Unsupported>";
			}
		}
		#endregion Static Members

		#region Client Service Methods
		/// <summary>
		/// This getter and GetAccountStorageBytes each make their own GetAccountUsage call, so
		/// reading both values costs two service round trips.
		/// </summary>
		public long GetAccountBandwidthBytes() {
			using (ClientServiceWse proxy = this.GetClientService(true)) {
				GetAccountUsageRequest request = new GetAccountUsageRequest();
				GetAccountUsageResponse response = proxy.GetAccountUsage(request);
				
				return response.BandwidthBytes;
			}
		}

		public long GetAccountStorageBytes() {
			using (ClientServiceWse proxy = this.GetClientService(true)) {
				GetAccountUsageRequest request = new GetAccountUsageRequest();
				GetAccountUsageResponse response = proxy.GetAccountUsage(request);

				return response.StorageBytes;
			}
		}

		public SendPasswordResult SendPassword(string dealerCode, string username) {
			// Uses the non-secure proxy: no authenticated message options and no https rewrite,
			// since the user isn't logged on here.
			using (ClientServiceWse proxy = this.GetClientService()) {
				SendPasswordRequest request = new SendPasswordRequest();
				request.DealerCode = dealerCode;
				request.UserName = username;

				SendPasswordResponse response = proxy.SendPassword(request);

				return response.Result;
			}
		}

		/// <summary>
		/// The renewal itself goes to the service first. Only on Success does the method log on and
		/// submit a basket with one unit of the plan, paid by the same card. On any other result,
		/// that result is returned and nothing is charged through the basket. If logon fails after
		/// a successful renewal, AuthenticationException is thrown even though the renewal already
		/// took effect.
		/// </summary>
		public RenewMembershipResult RenewMembership(string dealerCode, string userName, string password, MembershipPlanDataSet.MembershipPlanRow membershipPlan, PaymentMethodDataSet.PaymentMethodRow paymentMethod, string ccAccount, DateTime ccExpiration, string ccCcv) {
			RenewMembershipResult result = RenewMembershipResult.Failure;
			using (ClientServiceWse proxy = this.GetClientService(true)) {
				RenewMembershipRequest request = new RenewMembershipRequest();
				request.DealerCode = dealerCode;
				request.UserName = userName;
				request.Password = password;
				request.MembershipId = membershipPlan.idMembershipPlan;
				request.PaymentAccountNumber = ccAccount;
				request.PaymentExpirationDate = ccExpiration;
				request.PaymentCcv = ccCcv;

				RenewMembershipResponse response = proxy.RenewMembership(request);
				result = response.Result;
			}
			if (result == RenewMembershipResult.Success) {
				// The session is logged off and rebuilt with the renewal's credentials, so the
				// basket is submitted as that user and NormeroUser.Current holds that user's
				// profile for the bill-to address.
				AuthenticationService.Logoff();
				if (AuthenticationService.Logon(new NetworkCredential(userName, password, dealerCode))) {
					NormeroUser currentUser = NormeroUser.Current;

					Basket basket = new Basket();
					basket.Load(dealerCode, Brand.PhotoFinale);
					basket.Gift = false;
					basket.ShipOrder = false;

					basket.BillToAddress.FirstName = currentUser.FirstName;
					basket.BillToAddress.LastName = currentUser.LastName;
					basket.BillToAddress.Line1 = currentUser.Address;
					basket.BillToAddress.City = currentUser.City;
					basket.BillToAddress.State = currentUser.State;
					basket.BillToAddress.ZipCode = currentUser.Zip;
					basket.BillToAddress.Country = currentUser.Country;
					basket.BillToAddress.Email = currentUser.EMail;
					basket.BillToAddress.Company = currentUser.Company;
					basket.BillToAddress.PhoneNumber = currentUser.DayPhone;

					basket.PaymentMethod = paymentMethod;
					basket.CreditCard.AccountNumber = ccAccount;
					basket.CreditCard.ExpirationDate = ccExpiration;
					basket.CreditCard.Ccv = ccCcv;

					basket.Items.Add(membershipPlan, 1);
					basket.Submit();
				} else {
					throw new AuthenticationException("Account was renewed but authentication failed.");
				}
			}

			return result;
		}
		
		public CreateAccountResult CreateUserAccount(string dealerCode, string username, string password, string nickname, string customerId, string passwordReminder, string couponCode, LocationDataSet.LocationRow location, MembershipPlanDataSet.MembershipPlanRow membershipPlan, PaymentMethodDataSet.PaymentMethodRow paymentMethod, string firstName, string lastName, string company, string address, string city, string state, string zip, string country, string eMail, PhoneNumber dayPhone, PhoneNumber nightPhone, bool sendEmail, bool publish, string ccAccount, DateTime ccExpiration, string ccCcv, bool enabled) {
			// The basket is loaded and any coupon attached before the account exists. A null or
			// empty coupon code is skipped.
			CreateAccountResult result = CreateAccountResult.Failure;
		
			Basket basket = new Basket();
			basket.Load(dealerCode, Brand.PhotoFinale);
			if ((couponCode != null) && (couponCode.Length > 0)) {
				basket.Coupons.Add(couponCode);
			}

			// Create a UserDataSet
			UserDataSet userData = new UserDataSet();

			// Add a Person row
			UserDataSet.PersonDataTable personTable = userData.Person;
			UserDataSet.PersonRow personRow = personTable.AddPersonRow(firstName, lastName, company, address
				, city, state, zip, country, eMail, dayPhone.ToString(), nightPhone.ToString()
				, sendEmail, false);

			// Add a User row
			UserDataSet.UserDataTable userTable = userData.User;
			// The row is filled positionally. The three Set...Null calls that follow clear the
			// gender, photo and birth date columns, since no values for them are passed in.
			UserDataSet.UserRow userRow = userTable.AddUserRow(username, password, nickname, -1
				, personRow, -1, customerId, passwordReminder, membershipPlan.idMembershipPlan, DateTime.Now
				, DateTime.Now, false, false, null, null, DateTime.Now
				, false, false, 0, publish, enabled, DateTime.Now, 0, 0);
			userRow.SetGenderNull();
			userRow.SetidPhotoNull();
			userRow.SetBirthDateNull();
			
			using (ClientServiceWse proxy = this.GetClientService(true)) {
				CreateUserAccountRequest request = new CreateUserAccountRequest();
				request.DealerCode = dealerCode;		// Dealer
				// The whole UserDataSet travels as one serialized payload produced by the
				// inherited SerializeDataSet.
				request.UserAccount = SerializeDataSet(userData);

				CreateUserAccountResponse response = proxy.CreateUserAccount(request);
				result = response.Result;
			}
			if (result == CreateAccountResult.Success) {
				NormeroCredential credential = new NormeroCredential(username, password, dealerCode, "PF");
				// The logon result decides the path: on success the basket is submitted, and on
				// failure AuthenticationException is thrown even though the account was already
				// created.
				if (AuthenticationService.Logon(credential)) {
					basket.Gift = false;
					basket.ShipOrder = false;

					basket.BillToAddress.FirstName = firstName;
					basket.BillToAddress.LastName = lastName;
					basket.BillToAddress.Line1 = address;
					basket.BillToAddress.City = city;
					basket.BillToAddress.State = state;
					basket.BillToAddress.ZipCode = zip;
					basket.BillToAddress.Country = country;
					// The bill-to email comes from username, not from the eMail argument.
					basket.BillToAddress.Email = username;
					basket.BillToAddress.Company = company;
					basket.BillToAddress.PhoneNumber = (PhoneNumber)dayPhone.ToString();

					basket.PaymentMethod = paymentMethod;
					basket.CreditCard.AccountNumber = ccAccount;
					basket.CreditCard.ExpirationDate = ccExpiration;
					basket.CreditCard.Ccv = ccCcv;

					basket.Items.Add(membershipPlan, 1);
					basket.Submit();

					// After the purchase the session is logged off and logged on again with the
					// same credential, so the caller ends up signed in as the new account. The
					// result of that second logon isn't checked.
					AuthenticationService.Logoff();
					AuthenticationService.Logon(credential);
				} else {
					throw new AuthenticationException("Account was created but authentication failed.");
				}
			}

			return result;
		}

		public ChargeResult PreauthorizePayment(CreditCard card, Address address, decimal amount) {
			using (ClientServiceWse proxy = this.GetClientService(true)) {
				PreauthorizePaymentRequest request = new PreauthorizePaymentRequest();
				request.AccountNumber = card.AccountNumber;
				request.Amount = amount;
				request.CcvCode = card.Ccv;
				request.City = address.City;
				request.Country = address.Country;
				// DealerKey is cast to int because the request carries the dealer as an int.
				request.DealerId = (int)card.DealerKey;
				request.EmailAddress = address.Email;
				request.Expiration = card.ExpirationDate;
				request.FirstName = address.FirstName;
				request.LastName = address.LastName;
				request.PhoneNumber = (string)address.PhoneNumber;
				request.PostalCode = address.ZipCode;
				request.StateProvince = address.State;
				request.StreetAddress = address.Line1;

				PreauthorizePaymentResponse response = proxy.PreauthorizePayment(request);

				return response.Results;
			}
		}
		
		public string RequestSubmitOrder(OrderDataSet orderDataSet) {
			// GetChanges returns null when the dataset has no pending changes, which leads to the
			// ApplicationException below. Otherwise only the changed rows are serialized and sent.
			DataSet dataChanges = orderDataSet.GetChanges();
			string response;
			
			if (dataChanges != null) {
				using (ClientServiceWse proxy = this.GetClientService(true)) {
					SubmitOrderRequest request = new SubmitOrderRequest();
					request.Order = SerializeDataSet(dataChanges);
					
					SubmitOrderResponse serviceResponse = proxy.SubmitOrder(request);
					response = serviceResponse.Confirmation;
				}
			}
			else {
				throw new ApplicationException("No order to submit.");
			}
			
			return response;
		}
		#endregion
			
		#region Client Proxy Methods
		private ClientServiceWse GetClientService() {
			return this.GetClientService(false);
		}
		
		private ClientServiceWse GetClientService(bool secure) {
			ClientServiceWse result = null;
			if (secure) {
				if (AuthenticationService.Token != null) {
					result = (ClientServiceWse)this.GetProxy(MessageOptions.Authenticated);
				} else {
					result = (ClientServiceWse)this.GetProxy();
					result.Url = result.Url.Replace("http://", "https://");
				}
			} else {
				result = (ClientServiceWse)this.GetProxy();
			}
			
			return result;
		}
		#endregion
		
		#region Application Definitions
		public ApplicationDefinition RequestApplicationDefinition(string dealerCode, int application) {
			return this.RequestApplicationDefinition(dealerCode, application, false);
		}

		/// <summary>
		/// Builds the cache path as TempPath plus key plus ".dat", then resolves both paths in
		/// full. The file's directory must equal the folder, compared case-insensitively with
		/// trailing separators trimmed; otherwise ArgumentException is thrown. An empty folder
		/// resolves to the current directory. For example, key "APPLICATION.D1.2" gives
		/// "&lt;temp&gt;/APPLICATION.D1.2.dat". A dealer code containing a separator or ".."
		/// resolves elsewhere and throws.
		/// </summary>
		private string GetCacheFileName(string cacheKey) {
			string folder = FileSystem.TempPath;
			string filename = Path.Combine(folder, cacheKey + ".dat");

			string baseDirectory = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			string fileDirectory = Path.GetDirectoryName(Path.GetFullPath(filename));
			if ((fileDirectory == null) || !string.Equals(fileDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), baseDirectory, StringComparison.OrdinalIgnoreCase)) {
				throw new ArgumentException("Cache key does not map to a file in the cache folder.", "cacheKey");
			}

			return filename;
		}

		private void WriteApplication(string cacheKey, ApplicationDefinition application) {
			string filename = this.GetCacheFileName(cacheKey);

			// Write failures are logged, not thrown, and any partly written file is deleted so a
			// later read can't find a truncated cache entry.
			try {
				using(FileStream file = File.Create(filename)) {
					if (file != null) {
						BinaryFormatter formatter = new BinaryFormatter();
						formatter.Serialize(file, application);
						file.Close();
					}
				}
			} catch (Exception ex) {
				Normero.Platform.Diagnostics.Log.Exception(ex);
				
				try {
					if (File.Exists(filename)) {
						File.Delete(filename);
					}
				} catch (Exception ex1) {
					Normero.Platform.Diagnostics.Log.Exception(ex1);
				}
			}
		}

		private ApplicationDefinition ReadApplication(string cacheKey, TimeSpan expiration) {
			ApplicationDefinition result = null;
			string filename = this.GetCacheFileName(cacheKey);
			
			FileInfo file = new FileInfo(filename);
			bool deleteFile = true;
			
			if (file.Exists) {
				// A zero expiration means no age limit. Otherwise the file is read only while its
				// last write plus expiration is still in the future. For example, a file written
				// at 10:00 with 30 minutes is read at 10:29 but not at 10:31, when the method
				// returns null and leaves the file in place.
				if ((expiration == TimeSpan.Zero) || (file.LastWriteTime.Add(expiration) > DateTime.Now)) {
					deleteFile = false;
				}
			}
			
			try {
				if (!deleteFile) {
					using (FileStream stream = file.OpenRead()) {
						BinaryFormatter formatter = new BinaryFormatter();
						result = (ApplicationDefinition)formatter.Deserialize(stream);
						stream.Close();
					}
				}
			} catch (Exception ex) {
				Normero.Platform.Diagnostics.Log.Exception(ex);
				
				try {
					file.Refresh();
					if (file.Exists) {
						file.Delete();
					}
				} catch (Exception ex1) {
					Normero.Platform.Diagnostics.Log.Exception(ex1);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Each serialized part of the response becomes its typed dataset. Null is returned when
		/// the application dataset has no DealerApplication rows.
		/// </summary>
		private ApplicationDefinition InitializeApplication(GetApplicationResponse response, string dealerCode) {
			ApplicationDefinition result = null;

			DealerApplicationDataSet application = (DealerApplicationDataSet)this.DeserializeDataSet(typeof(DealerApplicationDataSet), response.Application);
			BrandDataSet brand = (BrandDataSet)this.DeserializeDataSet(typeof(BrandDataSet), response.Brand);
			LocationDataSet locations = (LocationDataSet)this.DeserializeDataSet(typeof(LocationDataSet), response.Locations);
			PaymentMethodDataSet paymentMethods = (PaymentMethodDataSet)this.DeserializeDataSet(typeof(PaymentMethodDataSet), response.PaymentMethods);
			ShippingMethodDataSet shippingMethods = (ShippingMethodDataSet)this.DeserializeDataSet(typeof(ShippingMethodDataSet), response.ShippingMethods);
			MembershipPlanDataSet membershipPlans = (MembershipPlanDataSet)this.DeserializeDataSet(typeof(MembershipPlanDataSet), response.MembershipPlans);
			PurchasePlanDataSet purchasePlans = (PurchasePlanDataSet)this.DeserializeDataSet(typeof(PurchasePlanDataSet), response.PurchasePlans);
			DiscountDataSet discounts = (DiscountDataSet)this.DeserializeDataSet(typeof(DiscountDataSet), response.Discounts);
			ProductDataSet products = (ProductDataSet)this.DeserializeDataSet(typeof(ProductDataSet), response.Products);
			TemplateDataSet templates = (TemplateDataSet)this.DeserializeDataSet(typeof(TemplateDataSet), response.Templates);
			TaxRuleDataSet taxRules = (TaxRuleDataSet)this.DeserializeDataSet(typeof(TaxRuleDataSet), response.TaxRules);
			CouponDataSet coupons = (CouponDataSet)this.DeserializeDataSet(typeof(CouponDataSet), response.Coupons);
			CategoryDataSet categories = (CategoryDataSet)this.DeserializeDataSet(typeof(CategoryDataSet), response.Categories);
			BorderDataSet borders = (BorderDataSet)this.DeserializeDataSet(typeof(BorderDataSet), response.Borders);

			if (application.DealerApplication.Count > 0) {
				result = new ApplicationDefinition(
						dealerCode, 
						application, 
						brand, 
						locations, 
						paymentMethods, 
						shippingMethods, 
						membershipPlans, 
						purchasePlans,
						products, 
						discounts, 
						templates, 
						taxRules, 
						coupons, 
						categories, 
						borders);
			}
			
			return result;
		}
		
		/// <summary>
		/// With refresh false, the inherited item cache is checked first, then the disk file, each
		/// with a 30-minute limit, and a disk hit is put back into the item cache. With refresh
		/// true, both caches are skipped. A fetched definition is written to disk and always stored
		/// in the item cache before returning.
		/// </summary>
		public ApplicationDefinition RequestApplicationDefinition(string dealerCode, int application, bool refresh) {
			ApplicationDefinition result = null;
			
			string cacheKey = string.Format("APPLICATION.{0}.{1}", dealerCode, application);
			TimeSpan expiration = System.TimeSpan.FromMinutes(30.0);
			
			if (!refresh) {
				result = this.GetItem(cacheKey, expiration) as ApplicationDefinition;
				if (result == null) {
					result = this.ReadApplication(cacheKey, expiration);
					if (result != null) {
						this.SetItem(cacheKey, result);
					}
				}
			}
			
			if (result == null) {
				using (ClientServiceWse proxy = this.GetClientService()) {
					try {
						GetApplicationRequest request = new GetApplicationRequest();
						request.DealerCode = dealerCode;
						request.Application = application;
						
						GetApplicationResponse response = proxy.GetApplication(request);
	
						result = this.InitializeApplication(response, dealerCode);
						if (result != null) {
							this.WriteApplication(cacheKey, result);
						}
						else {
							// Throwing here sends an empty definition through the catch below, so
							// it gets the same fallback as a service failure.
							throw new InvalidOperationException("Application definition failed to initialize.");
						}
					}
					catch (Exception ex) {
						Normero.Platform.Diagnostics.Log.Exception(ex);
	
						// The fallback passes TimeSpan.Zero, so a cached file of any age is
						// accepted. Only when none exists is the original exception rethrown with
						// its stack trace intact.
						result = this.ReadApplication(cacheKey, System.TimeSpan.Zero);
						if (result == null) {
							throw;
						}
					}
					
					this.SetItem(cacheKey, result);
				}
			}
			
			return result;
		}
		#endregion Application Definitions
	}
}
