/*
 * Keeps the coupons applied to a basket, keyed by coupon code with case-insensitive matching.
 * Adding a code looks it up through the basket's FindCoupon and, when the coupon is new, asks the
 * basket to recompute its discounts. Removing or clearing coupons turns off the membership plans
 * and discounts linked to them by idCoupon in the basket's application definition, which changes
 * those shared rows.
 */
using System;
using System.Collections;
using Normero.Lab.Entity;

namespace Normero.POS
{
	public class CouponCollection : IEnumerable
	{
		internal CouponCollection(Basket basket)
		{
			_basket = basket;
		}

		/// <summary>
		/// Matching ignores case, so "abc" finds a coupon stored under "ABC".
		/// </summary>
		public bool Contains(string code)
		{
			return List.ContainsKey(code);
		}

		public int Count
		{
			get	{return List.Count;}
		}

		/// <summary>
		/// The getter returns null for a missing code. The setter writes straight into the table
		/// and skips both the duplicate check and the discount update that Add performs.
		/// </summary>
		public CouponDataSet.CouponRow this[ string code ]
		{
			get	{ return (CouponDataSet.CouponRow)List[code];}
			set{List[code] = value;}
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when the basket has no coupon with this code.
		/// Otherwise it returns the row, even if that coupon was already applied.
		/// </summary>
		public CouponDataSet.CouponRow Add(string code)
		{
			CouponDataSet.CouponRow coupon = _basket.FindCoupon(code);
			if(coupon != null){
				Add(coupon);
				return coupon;
			}else{
				throw new ArgumentOutOfRangeException("code",code,"Invalid coupon code.");
			}
		}

		/// <summary>
		/// A coupon that is already present is ignored, and discounts are not recomputed.
		/// </summary>
		public void Add(CouponDataSet.CouponRow coupon)
		{
			if(!Contains(coupon.Code)){
				this.List.Add(coupon.Code, coupon);
				_basket.UpdateDiscounts();
			}
		}

		public void Remove( string code )
		{
			if (Contains(code))
			{
				CouponDataSet.CouponRow coupon = this[code];

				// Deactivate membership plans and discounts connected to this coupon.
				foreach( MembershipPlanDataSet.MembershipPlanRow plan in _basket.ApplicationDefinition.MembershipPlans )
					if(!plan.IsidCouponNull() && plan.idCoupon == coupon.idCoupon)
						plan.AllowPurchase = false;

				foreach( DiscountDataSet.DiscountRow discount in _basket.ApplicationDefinition.Discounts )
					if(!discount.IsidCouponNull() && discount.idCoupon == coupon.idCoupon)
						discount.Public = false;

				// The entry is removed only after its linked rows are deactivated; UpdateDiscounts
				// is not called here.
				List.Remove( code );
			}
		}

		/// <summary>
		/// Deactivation runs while the values are being enumerated, and the table is cleared only
		/// afterwards so the enumerator stays valid.
		/// </summary>
		public void Clear()
		{
			foreach(CouponDataSet.CouponRow coupon in this){
				// Deactivate membership plans and discounts connected to this coupon.
				foreach( MembershipPlanDataSet.MembershipPlanRow plan in _basket.ApplicationDefinition.MembershipPlans )
					if(!plan.IsidCouponNull() && plan.idCoupon == coupon.idCoupon)
						plan.AllowPurchase = false;

				foreach( DiscountDataSet.DiscountRow discount in _basket.ApplicationDefinition.Discounts )
					if(!discount.IsidCouponNull() && discount.idCoupon == coupon.idCoupon)
						discount.Public = false;
			}

			List.Clear();
		}

		/// <summary>
		/// Created on first use with an invariant-culture, case-insensitive comparer.
		/// </summary>
		protected Hashtable List
		{
			get
			{
				if ( _list == null )
					_list = new Hashtable( StringComparer.InvariantCultureIgnoreCase );
				return _list;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return List.Values.GetEnumerator();
		}

		private Hashtable			_list;
		private	Basket				_basket;
	}
}
