using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Normero.Lab.Entity;
using Normero.POS;
using Normero.Security;

namespace PhotoFinale.Tests.Order
{
	/// <summary>
	/// A dealer's order definition made at run time: two print sizes (4x6 with a price tier, 5x7),
	/// a coupon worth $2 off the subtotal, a tax rule for a range of ZIP codes and no shipping methods. Put in the order agent's
	/// disk cache, it is what a basket loads for the dealer without asking the service.
	/// </summary>
	internal static class OrderTestData
	{
		public const int Print4x6 = 1;
		public const int Print5x7 = 2;
		public const string CouponCode = "SAVE2";

		public static ApplicationDefinition CreateDefinition(string dealerCode)
		{
			DealerApplicationDataSet application = new DealerApplicationDataSet();
			application.DealerApplication.AddDealerApplicationRow(Brand.PhotoFinale, 7, true, true, false, false, false, false, 0, (int)PrePaymentRule.RequiredNever);

			BrandDataSet brand = new BrandDataSet();
			BrandDataSet.BrandRow brandRow = brand.Brand.AddBrandRow(1, "Test Lab", 0, 0);
			brandRow.SetLogoLargeNull();
			brandRow.SetLogoSmallNull();

			ProductDataSet products = new ProductDataSet();
			ProductDataSet.ProductRow print4x6 = products.Product.AddProductRow(Print4x6, "4x6 Print", "", 0.29m, (int)ProductType.Print, 0, 0.01, 6f, 4f, 150, true, 1, 0);
			print4x6.SetidTemplateNull();
			products.ProductPriceTier.AddProductPriceTierRow(1, print4x6, 10, 0.19m);
			products.ProductAttribute.AddProductAttributeRow(1, print4x6, (int)ProductAttribute.Glossy);
			ProductDataSet.ProductRow print5x7 = products.Product.AddProductRow(Print5x7, "5x7 Print", "", 0.99m, (int)ProductType.Print, 0, 0.02, 7f, 5f, 150, false, 1, 0);
			print5x7.SetidTemplateNull();

			CouponDataSet coupons = new CouponDataSet();
			coupons.Coupon.AddCouponRow(1, CouponCode, "$2 off your order");

			DiscountDataSet discounts = new DiscountDataSet();
			DiscountDataSet.DiscountRow couponDiscount = discounts.Discount.AddDiscountRow(1, "$2 off", false, 1, false, 0, 0, 0m, 0, 0, (int)DiscountType.Dollar, 2m, 0m, false, false, true, 0);
			couponDiscount.SetidProductConditionNull();
			couponDiscount.SetQuantityConditionNull();
			couponDiscount.SetAmountConditionNull();
			couponDiscount.SetidProductAwardNull();
			couponDiscount.SetQuantityAwardNull();
			couponDiscount.SetPercentAwardNull();

			// Ship-to ZIP codes 62700 to 62799 pay 6.25% on the goods, not on shipping.
			TaxRuleDataSet taxRules = new TaxRuleDataSet();
			TaxRuleDataSet.TaxRuleRow taxRule = taxRules.TaxRule.AddTaxRuleRow(1, "", "62700-62799", 0.0625, false);
			taxRule.SetStatesNull();

			DataSetsAccepted(application, brand, products, coupons, discounts, taxRules);

			return new ApplicationDefinition(dealerCode, application, brand, new LocationDataSet(), new PaymentMethodDataSet(),
				new ShippingMethodDataSet(), new MembershipPlanDataSet(), new PurchasePlanDataSet(), products, discounts,
				new TemplateDataSet(), taxRules, coupons, new CategoryDataSet(), new BorderDataSet());
		}

		/// <summary>
		/// Writes the definition where the order agent keeps the definitions it was sent.
		/// </summary>
		public static void CacheDefinition(ApplicationDefinition definition)
		{
			string fileName = Path.Combine(Normero.Platform.My.FileSystem.TempPath,
				string.Format("APPLICATION.{0}.{1}.dat", definition.DealerCode, Brand.PhotoFinale));
			using (FileStream file = File.Create(fileName))
			{
				new BinaryFormatter().Serialize(file, definition);
			}
		}

		/// <summary>
		/// A signed-up member holding prepaid credits for the given product, as the service sends it.
		/// </summary>
		public static NormeroUser CreateMember(string dealerCode, int creditProduct, int credits)
		{
			UserDataSet user = new UserDataSet();
			UserDataSet.PersonRow person = user.Person.AddPersonRow("Ann", "Lee", "", "1 Main St", "Springfield", "IL", "62701", "US", "ann@example.com", "555-0100", "", false, false);
			UserDataSet.UserRow userRow = user.User.AddUserRow("ann@example.com", "secret1", "ann", 7, person, 0, "", "", 1, DateTime.Now,
				DateTime.Now, false, false, "", "", DateTime.Now, false, false, 0, false, true, DateTime.Now, 0, 0);
			user.UserPurchasePlan.AddUserPurchasePlanRow(1, userRow, creditProduct, credits);
			user.AcceptChanges();
			return new NormeroUser(user, dealerCode, null);
		}

		private static void DataSetsAccepted(params System.Data.DataSet[] dataSets)
		{
			foreach (System.Data.DataSet dataSet in dataSets)
				dataSet.AcceptChanges();
		}
	}
}
