/*
 * Holds one dealer application's configuration as a dealer code plus a set of typed data sets, and
 * makes it serializable through ISerializable. The full constructor and the deserialization
 * constructor both pass their values to Initialize, which only stores references, so both paths
 * produce the same state. GetObjectData writes each data set under its type's full name, and the
 * deserialization constructor reads them back under the same keys. The read-only properties expose
 * the tables, or the first rows, of these stored sets, so edits made through them change the data
 * held here for every caller.
 */
using System;
using System.Runtime.Serialization;
using Normero.Platform;
using Normero.Lab.Entity;

namespace Normero.POS
{
	/// <summary>
	///  This class contains the definition of the current running application and all of its supporting data.
	/// </summary>
	[Serializable]
	public class ApplicationDefinition : ISerializable
	{
		/// <summary>
		/// Leaves every field null, so any property accessor on such an instance dereferences a
		/// null field and throws NullReferenceException.
		/// </summary>
		public ApplicationDefinition()
		{
		}
		public ApplicationDefinition(string dealerCode, DealerApplicationDataSet data, BrandDataSet brand, LocationDataSet locations, PaymentMethodDataSet paymentMethods, ShippingMethodDataSet shippingMethods, MembershipPlanDataSet membershipPlans, PurchasePlanDataSet purchasePlans, ProductDataSet products, DiscountDataSet discounts, TemplateDataSet templates, TaxRuleDataSet taxRules, CouponDataSet coupons, CategoryDataSet categories, BorderDataSet borders)
		{
			Initialize(dealerCode, data, brand, locations, paymentMethods, shippingMethods, membershipPlans, purchasePlans, products, discounts, templates, taxRules, coupons, categories, borders);
		}

		/// <summary>
		/// Deserialization constructor called by the formatter. Values are fetched by name, so the
		/// reading order need not match GetObjectData; discounts are read before products here but
		/// written after them there. Only the key strings and types must agree.
		/// </summary>
		public ApplicationDefinition(SerializationInfo info, StreamingContext context)
		{
			// This key must stay in step with the AddValue call in GetObjectData.
			string dealerCode = info.GetString("DealerCode");
			// Each data set is keyed by its type's full name, so renaming a data set class or
			// moving it to another namespace changes the key, and streams written before cannot be
			// read.
			Type t = typeof(DealerApplicationDataSet);
			DealerApplicationDataSet data = (DealerApplicationDataSet)info.GetValue(t.FullName, t);
			t = typeof(BrandDataSet);
			BrandDataSet brand = (BrandDataSet)info.GetValue(t.FullName, t);
			t = typeof(LocationDataSet);
			LocationDataSet locations = (LocationDataSet)info.GetValue(t.FullName, t);
			t = typeof(PaymentMethodDataSet);
			PaymentMethodDataSet paymentMethods = (PaymentMethodDataSet)info.GetValue(t.FullName, t);
			t = typeof(ShippingMethodDataSet);
			ShippingMethodDataSet shippingMethods = (ShippingMethodDataSet)info.GetValue(t.FullName, t);
			t = typeof(MembershipPlanDataSet);
			MembershipPlanDataSet membershipPlans = (MembershipPlanDataSet)info.GetValue(t.FullName, t);
			t = typeof(PurchasePlanDataSet);
			PurchasePlanDataSet purchasePlans = (PurchasePlanDataSet)info.GetValue(t.FullName, t);
			t = typeof(DiscountDataSet);
			DiscountDataSet discounts = (DiscountDataSet)info.GetValue(t.FullName, t);
			t = typeof(ProductDataSet);
			ProductDataSet products = (ProductDataSet)info.GetValue(t.FullName, t);
			t = typeof(TemplateDataSet);
			TemplateDataSet templates = (TemplateDataSet)info.GetValue(t.FullName, t);
			t = typeof(TaxRuleDataSet);
			TaxRuleDataSet taxRules = (TaxRuleDataSet)info.GetValue(t.FullName, t);
			t = typeof(CouponDataSet);
			CouponDataSet coupons = (CouponDataSet)info.GetValue(t.FullName, t);
			t = typeof(CategoryDataSet);
			CategoryDataSet categories = (CategoryDataSet)info.GetValue(t.FullName, t);
			t = typeof(BorderDataSet);
			BorderDataSet borders = (BorderDataSet)info.GetValue(t.FullName, t);

			// Sharing Initialize with the public constructor ensures both construction paths
			// assign the same fields.
			Initialize(dealerCode, data, brand, locations, paymentMethods, shippingMethods, membershipPlans, purchasePlans, products, discounts, templates, taxRules, coupons, categories, borders);
		}
		
		private TaxRuleDataSet _taxRules;
		private string _dealerCode;
		private DealerApplicationDataSet _data;
		private BrandDataSet _brand;
		private LocationDataSet _locations;
		private PaymentMethodDataSet _paymentMethods;
		private ShippingMethodDataSet _shippingMethods;
		private MembershipPlanDataSet _membershipPlans;
		private PurchasePlanDataSet _purchasePlans;
		private DiscountDataSet _discounts;
		private ProductDataSet _products;
		private TemplateDataSet _templates;
		private CouponDataSet _coupons;
		private CategoryDataSet _categories;
		private BorderDataSet _borders;
		
		/// <summary>
		/// Stores the references as given, with no copying and no null checks.
		/// </summary>
		private void Initialize(string dealerCode, DealerApplicationDataSet data, BrandDataSet brand, LocationDataSet locations, PaymentMethodDataSet paymentMethods, ShippingMethodDataSet shippingMethods, MembershipPlanDataSet membershipPlans, PurchasePlanDataSet purchasePlans, ProductDataSet products, DiscountDataSet discounts, TemplateDataSet templates, TaxRuleDataSet taxRules, CouponDataSet coupons, CategoryDataSet categories, BorderDataSet borders)
		{
			_dealerCode = dealerCode;
			_data = data;
			_brand = brand;
			_locations = locations;
			_paymentMethods = paymentMethods;
			_shippingMethods = shippingMethods;
			_membershipPlans = membershipPlans;
			_purchasePlans = purchasePlans;
			_products = products;
			_discounts = discounts;
			_templates = templates;
			_taxRules = taxRules;
			_coupons = coupons;
			_categories = categories;
			_borders = borders;
		}
		
		/// <summary>
		/// Returns the table held in the stored data set, so row changes made by callers are seen
		/// by every other user of this definition.
		/// </summary>
		public CategoryDataSet.CategoryDataTable Categories
		{
			get{return _categories.Category;}
		}
		
		public BorderDataSet.BorderDataTable Borders
		{
			get{return _borders.Border;}
		}
		
		public CouponDataSet.CouponDataTable Coupons
		{
			get{return _coupons.Coupon;}
		}
		
		public TaxRuleDataSet.TaxRuleDataTable TaxRules
		{
			get{return _taxRules.TaxRule;}
		}

		public string DealerCode
		{get{return _dealerCode;}}
		/// <summary>
		/// Read from the first DealerApplication row, so it fails in the same way as Data when that
		/// table is empty.
		/// </summary>
		public EntityKey DealerKey
		{get{return (EntityKey)Data.idDealer;}}
		/// <summary>
		/// Returns the first row of the DealerApplication table and ignores any others. An empty
		/// table makes this throw IndexOutOfRangeException rather than return null.
		/// </summary>
		public DealerApplicationDataSet.DealerApplicationRow Data
		{get{return _data.DealerApplication[0];}}
		/// <summary>
		/// Likewise returns only the first Brand row.
		/// </summary>
		public BrandDataSet.BrandRow Brand
		{get{return _brand.Brand[0];}}
		public LocationDataSet.LocationDataTable Locations
		{get{return _locations.Location;}}
		public PaymentMethodDataSet.PaymentMethodDataTable PaymentMethods
		{get{return _paymentMethods.PaymentMethod;}}
		public ShippingMethodDataSet.ShippingMethodDataTable ShippingMethods
		{get{return _shippingMethods.ShippingMethod;}}
		public MembershipPlanDataSet.MembershipPlanDataTable MembershipPlans
		{get{return _membershipPlans.MembershipPlan;}}
		public PurchasePlanDataSet.PurchasePlanDataTable PurchasePlans
		{get{return _purchasePlans.PurchasePlan;}}
		public DiscountDataSet.DiscountDataTable Discounts
		{get{return _discounts.Discount;}}
		public ProductDataSet.ProductDataTable Products
		{get{return _products.Product;}}
		public TemplateDataSet.TemplateDataTable Templates
		{get{return _templates.Template;}}

		#region ISerializable Members


		/// <summary>
		/// Writes the dealer code and all fourteen data sets. Each key added here must be read back
		/// under the same name in the deserialization constructor, so a new field needs a matching
		/// line in both places.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("DealerCode",DealerCode);
			Type t = typeof(DealerApplicationDataSet);
			info.AddValue(t.FullName, _data, t);
			t = typeof(BrandDataSet);
			info.AddValue(t.FullName, _brand, t);
			t = typeof(LocationDataSet);
			info.AddValue(t.FullName, _locations, t);
			t = typeof(PaymentMethodDataSet);
			info.AddValue(t.FullName, _paymentMethods, t);
			t = typeof(ShippingMethodDataSet);
			info.AddValue(t.FullName, _shippingMethods, t);
			t = typeof(MembershipPlanDataSet);
			info.AddValue(t.FullName, _membershipPlans, t);
			t = typeof(PurchasePlanDataSet);
			info.AddValue(t.FullName, _purchasePlans, t);
			t = typeof(DiscountDataSet);
			info.AddValue(t.FullName, _discounts, t);
			t = typeof(ProductDataSet);
			info.AddValue(t.FullName, _products, t);
			t = typeof(TemplateDataSet);
			info.AddValue(t.FullName, _templates, t);
			t = typeof(TaxRuleDataSet);
			info.AddValue(t.FullName, _taxRules, t);
			t = typeof(CouponDataSet);
			info.AddValue(t.FullName, _coupons, t);
			t = typeof(CategoryDataSet);
			info.AddValue(t.FullName, _categories, t);
			t = typeof(BorderDataSet);
			info.AddValue(t.FullName, _borders, t);
		}

		#endregion
	}
}
