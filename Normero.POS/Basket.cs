/*
 * Holds a point-of-sale order while it is being built: its items, coupons, pickup or shipping
 * choice, addresses, card, and the photo rows those items point at. Item add, change and remove
 * callbacks rebuild the list of qualifying discounts, reset each item's adjusted price, run the
 * credit and price-tier processors, apply award offers, and then raise TotalsChanged. Subtotal,
 * discount, shipping, tax and total are all computed on each read, never cached. Catalog data
 * comes from the application definition keyed by the dealer code and application id that Load
 * stores, so Load must run first. An order ends either in Save, which writes XML diffgrams to a
 * folder, or in Submit, after which the user's purchase-plan row changes are accepted instead of
 * rolled back.
 */
namespace Normero.POS
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Security.Cryptography;
	using System.Data;

	
	using Normero.Lab.Entity;
	using Normero.Platform;
	using Normero.Storage;
	using Normero.PhotoFinale;
	using Normero.PhotoFinale.Templating;
	using Normero.Platform.Data;
	using Normero.POS.Discounts;
	using Normero.POS.WSClient;
	using Normero.Platform.IO;
	using Normero.Security;
	using IO = System.IO;
	using My = Normero.Platform.My;
	
	/// <summary>
	/// Disposing rolls back uncommitted purchase-plan changes on the user, so only a successful
	/// Submit keeps them.
	/// </summary>
	public class Basket : DisposableObject {
		
		private ShippingMethodDataSet.ShippingMethodRow _shippingMethod;
		private PaymentMethodDataSet.PaymentMethodRow _paymentMethod;
		private LocationDataSet.LocationRow _pickUpLocation;
		/// <summary>
		/// Together with _applicationId this is the key sent to ClientAgent.Instance on every
		/// ApplicationDefinition read; both keep their defaults until Load runs.
		/// </summary>
		private string _dealerCode;
		private int _applicationId;
		private ClientAgent _clientAgent;
		private Address _shipToAddress;
		private Address _billToAddress;
		private CreditCard _creditCard;
		
		/// <summary>
		/// Created on first access through Items and bound to this basket.
		/// </summary>
		private BasketItemCollection _items;
		
		/// <summary>
		/// True means the order is shipped; setting it true through ShipOrder also clears
		/// _pickUpLocation.
		/// </summary>
		private bool _shipOrder;
		/// <summary>
		/// Read by OnFileTransferProgress; UploadPhotos resets it to false at the start of each
		/// upload.
		/// </summary>
		private bool _cancelUpload;
		
		/// <summary>
		/// Copied unchanged into the order row by CreateOrder, as is _sourceApplication.
		/// </summary>
		private string _sourceLocation = "Photo Finale";
		private string _specialInstructions = string.Empty;
		private string _sourceApplication = "Photo Finale";
		
		private bool _gift;
		private string _giftText = string.Empty;
		
		/// <summary>
		/// Gates all four On* dispatch methods; recalculation still runs when it is false.
		/// </summary>
		private bool _raiseEvents = true;
		/// <summary>
		/// Rebuilt from scratch by UpdateDiscounts and read by the pricing, shipping and
		/// order-level discount code.
		/// </summary>
		private ArrayList _qualifiedDiscounts;
		
		/// <summary>
		/// While null, User returns NormeroUser.Current on each read.
		/// </summary>
		private NormeroUser _user;
		/// <summary>
		/// Shared photo rows for every item; BasketItemAddedInternal fills it, and Save,
		/// UploadPhotos and FindPhotoRow read it.
		/// </summary>
		private PhotoDataSet _photoData;
		private CouponCollection _coupons;
		
		/// <summary>
		/// Stored only when a preauthorization returned an auth code; once set, another
		/// PreauthorizePayment throws, and CreateOrder writes a payment row from it.
		/// </summary>
		private WSClient.ChargeResult _preauthorizeResult;
		
		#region Events
		/// <summary>
		/// All four events go out only while RaiseEvents is true.
		/// </summary>
		public event BasketItemAddedEventHandler BasketItemAdded;
		public event BasketItemChangedEventHandler BasketItemChanged;
		public event BasketItemRemovedEventHandler BasketItemRemoved;
		public event EventHandler TotalsChanged;
		#endregion
		
		/// <summary>
		/// Rejects pending changes on the user's purchase-plan rows right away, so User must
		/// already resolve to a user with a PurchasePlans table.
		/// </summary>
		public Basket() {
			ResetPurchasePlans();
		}
		
		/// <summary>
		/// Rolls the purchase-plan rows back to their last accepted values; quantities consumed in
		/// this basket survive only if Submit accepted them first.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				ResetPurchasePlans();
			}
		}
		
		/// <summary>
		/// Print items need at least one photo, and every photo must still be a live row. Template
		/// products that name a template need a ProductTemplate the user has completed. Items with
		/// no Product, and an empty basket, pass.
		/// </summary>
		public bool IsValid() {
			foreach( BasketItem item in Items ) {
				if( item.Product != null ) {
					
					if( item.Product.ProductType == (int)ProductType.Print ) {
						if( item.Photos.Count == 0 ) {
							return false;
						}
						
						foreach( PhotoItem photo in item.Photos ) {
							// A Deleted or Detached row means the photo has left PhotoData, so the
							// item can no longer be submitted.
							if( photo.Photo == null || photo.Photo.RowState == DataRowState.Deleted || photo.Photo.RowState == DataRowState.Detached ) {
								return false;
							}
						}
					}
					else if( item.Product.ProductType == (int)ProductType.Template ) {
						if( item.Product.IsidTemplateNull() == false ) {
							if( item.ProductTemplate == null ) {
								return false;
							}
							
							// The view exists only to ask UserCompleted and is disposed at once.
							using( TemplateView tv = new TemplateView(item.ProductTemplate) ) {
								if( tv.UserCompleted == false ) {
									return false;
								}
							}
						}
					}
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Sets the same finish on every photo of every item, whatever its product type.
		/// </summary>
		public void SetFinish(ProductAttribute finish) {
			foreach( BasketItem item in Items ) {
				foreach( PhotoItem photoItem in item.Photos ) {
					photoItem.Finish = (int)finish;
				}
			}
		}
		
		/// <summary>
		/// A total of zero or less never needs payment. Otherwise payment is needed when the dealer
		/// rule always requires it, when it requires it for shipped orders and ShipOrder is true,
		/// or when any item is a purchase plan. Example: total 12.50, rule
		/// RequiredOnlyForShippedOrders, a pickup order, no plan: returns false.
		/// </summary>
		public bool RequiresPayment {
			get {
				PrePaymentRule prePaymentRule = (PrePaymentRule)ApplicationDefinition.Data.PrePaymentOption;
				
				if( Total > 0.0M ) {
					if( prePaymentRule == PrePaymentRule.RequiredAlways ) {
						return true;
					}
					
					if( prePaymentRule == PrePaymentRule.RequiredOnlyForShippedOrders && ShipOrder == true ) {
						return true;
					}
					
					if( HasPurchasePlan() ) {
						return true;
					}
				}
				
				return false;
			}
		}
		
		public bool HasPurchasePlan() {
			foreach( BasketItem item in Items ) {
				if( item.PurchasePlan != null ) {
					return true;
				}
			}
			
			return false;
		}

		public MembershipPlanDataSet.MembershipPlanRow[] AvailableMemberships {
			get {
				ArrayList plans = new ArrayList();
				// An empty filter selects every plan row, sorted by Price ascending, so cheaper
				// plans are listed first.
				MembershipPlanDataSet.MembershipPlanRow[] rows = (MembershipPlanDataSet.MembershipPlanRow[])ApplicationDefinition.MembershipPlans.Select(string.Empty, "Price ASC");
				
				foreach( MembershipPlanDataSet.MembershipPlanRow row in rows ) {
					// Plans closed to direct purchase are offered only when a coupon in this
					// basket carries the plan's idCoupon.
					if( row.AllowPurchase ) {
						plans.Add(row);
					}
					else {
						foreach( CouponDataSet.CouponRow coupon in Coupons ) {
							if( row.IsidCouponNull() == false && row.idCoupon == coupon.idCoupon ) {
								plans.Add(row);
							}
						}
					}
				}
				
				return (MembershipPlanDataSet.MembershipPlanRow[])plans.ToArray(typeof(MembershipPlanDataSet.MembershipPlanRow));
			}
		}
		
		/// <summary>
		/// Keeps only the coupon-free entries of AvailableDiscounts: the public ones, plus the
		/// membership discount when it has no coupon.
		/// </summary>
		public DiscountDataSet.DiscountRow[] PublishedDiscounts {
			get {
				ArrayList discounts = new ArrayList();
				
				foreach( DiscountDataSet.DiscountRow row in AvailableDiscounts ) {
					if( row.IsidCouponNull() ) {
						discounts.Add(row);
					}
				}
				
				return (DiscountDataSet.DiscountRow[])discounts.ToArray(typeof(DiscountDataSet.DiscountRow));
			}
		}
		
		/// <summary>
		/// Builds the list in the order of the definition's discount table. Public coupon-free
		/// discounts come first. Otherwise the user's membership discount is added. Otherwise a
		/// coupon-tied discount is added for each coupon in the definition's table, not the
		/// basket's, that matches it. Whether a coupon-tied discount actually applies is decided
		/// later, in CheckDiscountQualify.
		/// </summary>
		public DiscountDataSet.DiscountRow[] AvailableDiscounts {
			get {
				ArrayList discounts = new ArrayList();
				DiscountDataSet.DiscountRow membershipDiscount = GetMembershipDiscount();
				
				foreach( DiscountDataSet.DiscountRow row in ApplicationDefinition.Discounts ) {
					if( row.Public && row.IsidCouponNull() ) {
						discounts.Add(row);
					}
					else if( membershipDiscount != null && membershipDiscount.idDiscount == row.idDiscount ) {
						discounts.Add(membershipDiscount);
					}
					else {
						foreach( CouponDataSet.CouponRow coupon in ApplicationDefinition.Coupons ) {
							if( row.IsidCouponNull() == false && row.idCoupon == coupon.idCoupon ) {
								discounts.Add(row);
							}
						}
					}
				}
				
				return (DiscountDataSet.DiscountRow[])discounts.ToArray(typeof(DiscountDataSet.DiscountRow));
			}
		}
		
		/// <summary>
		/// Created lazily and bound to this basket; CheckDiscountQualify and CreateOrder enumerate
		/// it as coupon rows.
		/// </summary>
		public CouponCollection Coupons {
			get {
				if( _coupons == null ) {
					_coupons = new CouponCollection(this);
				}
				
				return _coupons;
			}
		}
		
		/// <summary>
		/// Returns the first coupon whose code matches, ignoring case, or null when none does.
		/// </summary>
		public CouponDataSet.CouponRow FindCoupon(string code) {
			foreach( CouponDataSet.CouponRow coupon in ApplicationDefinition.Coupons ) {
				if( string.Compare(coupon.Code, code, true) == 0 ) {
					return coupon;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Assigning null returns the basket to the NormeroUser.Current fallback.
		/// </summary>
		public NormeroUser User {
			get {
				if( _user == null ) {
					return NormeroUser.Current;
				}
				
				return _user;
			}
			
			set {
				_user = value;
			}
		}
		
		/// <summary>
		/// Only for an authenticated user. Returns null when the user's plan is not found or the
		/// plan names no discount.
		/// </summary>
		private DiscountDataSet.DiscountRow GetMembershipDiscount() {
			if( User != null && User.IsAuthenticated == true ) {
				MembershipPlanDataSet.MembershipPlanRow membershipRow = ApplicationDefinition.MembershipPlans.FindByidMembershipPlan(User.UserData.idMembershipPlan);
				if( membershipRow != null && membershipRow.IsidDiscountNull() == false ) {
					return ApplicationDefinition.Discounts.FindByidDiscount(membershipRow.idDiscount);
				}
			}
			
			return null;
		}
		
		public bool IsEmpty {
			get {
				return (Items.Count == 0);
			}
		}
		
		/// <summary>
		/// Created on first use and kept.
		/// </summary>
		public ClientAgent ClientAgent {
			get {
				if( _clientAgent == null ) {
					_clientAgent = new ClientAgent();
				}
				
				return _clientAgent;
			}
		}
		
		/// <summary>
		/// Rebuilds QualifiedDiscounts before AdjustPrices, because both the offer pass and
		/// GetProductDiscount read that list. Runs after every item add, change or remove, and on
		/// shipping or pickup changes.
		/// </summary>
		internal void UpdateDiscounts() {
			QualifiedDiscounts.Clear();
			
			foreach( DiscountDataSet.DiscountRow discount in AvailableDiscounts ) {
				if( CheckDiscountQualify(discount) ) {
					QualifiedDiscounts.Add(discount);
				}
			}
			AdjustPrices();
		}
		
		/// <summary>
		/// Returns the live list, which each UpdateDiscounts clears and refills.
		/// </summary>
		public ArrayList QualifiedDiscounts {
			get {
				if( _qualifiedDiscounts == null ) {
					_qualifiedDiscounts = new ArrayList();
				}
				
				return _qualifiedDiscounts;
			}
		}
		
		/// <summary>
		/// Returns the first qualified discount that awards this product; order follows
		/// AvailableDiscounts.
		/// </summary>
		private DiscountDataSet.DiscountRow GetAwardDiscount(int productId) {
			foreach( DiscountDataSet.DiscountRow discount in QualifiedDiscounts ) {
				if( discount.IsidProductAwardNull() == false && discount.idProductAward == productId ) {
					return discount;
				}
			}
			
			return null;
		}

		/// <summary>
		/// Called by the ShippingMethod and PickUpLocation setters, and does the same full
		/// recalculation.
		/// </summary>
		internal void UpdateTotals() {
			UpdateDiscounts();
		}

		/// <summary>
		/// Handles only the first item whose membership plan includes a purchase plan. It adds one
		/// unit of that plan and prices it at zero via AdjustPrice(1, 0). The loop breaks right
		/// after Items.Add so enumeration does not go on over the changed collection.
		/// </summary>
		private void AdjustForNewMembership() {
			BasketItem newPurchasePlanItem;
			foreach( BasketItem item in Items ) {
				if( item.MembershipPlan != null && item.MembershipPlan.IsidPurchasePlanNull() == false ) {
					PurchasePlanDataSet.PurchasePlanRow purchasePlan = ApplicationDefinition.PurchasePlans.FindByidPurchasePlan(item.MembershipPlan.idPurchasePlan);
					newPurchasePlanItem = Items.Add(purchasePlan, 1);
					newPurchasePlanItem.AdjustPrice(1, 0.0M);

					break;
				}
			}
		}
		
		/// <summary>
		/// The credit processor runs before the price-tier processor, and both work on this same
		/// basket.
		/// </summary>
		private void ProcessBasket() {
			IDiscountProcessor processor;
			
			processor = new CreditDiscountProcessor();
			processor.ProcessBasket(this);
			
			processor = new PriceTierDiscountProcessor();
			processor.ProcessBasket(this);
		}
		
		/// <summary>
		/// Runs in a fixed order. First every item gets AdjustPrice(0, its own Price), so all
		/// passes start from the same point. Then the membership purchase-plan item is added, the
		/// discount processors run, and award offers are applied product by product. TotalsChanged
		/// fires once at the end.
		/// </summary>
		private void AdjustPrices() {
			
			foreach( BasketItem item in Items ) {
				item.AdjustPrice(0, item.Price);
			}
			AdjustForNewMembership();
			
			ProcessBasket();
			// process credits, (apply percent/amount based off of "category of products")
			
			// process offers
			foreach( ProductDataSet.ProductRow productRow in ApplicationDefinition.Products ) {
				if( ContainsProduct(productRow.idProduct) ) {
					// may qualify for an offer
					int productQuantity = GetProductQuantity(productRow.idProduct);
					bool qualifyOffer = false;
					ProductDataSet.ProductRow qualifyingProduct = null;
					int conditionQuantity = 0;
					int awardQuantity = 0;
					decimal conditionAmount = 0;
					int awardLimit = 0;
					bool modified = true;
					
					// ignoreBasket is true, so the award's QuantityAward is not checked against
					// basket quantity here. The cap is enforced below through awardLimit instead.
					decimal productDiscount = GetProductDiscount(productRow, true);
					
					DiscountDataSet.DiscountRow awardDiscount = GetAwardDiscount(productRow.idProduct);
					if( awardDiscount != null ) {						
						// if the award discount has a certain quantity or a certain product is needed for it to kick in
						// verify that the discount may apply
						modified = awardDiscount.ApplyOnGetOnly;
						
						if( awardDiscount.IsidProductConditionNull() == false ) {
							qualifyingProduct = ApplicationDefinition.Products.FindByidProduct(awardDiscount.idProductCondition);
						}
						
						if( awardDiscount.IsAmountConditionNull() == false ) {
							conditionAmount = awardDiscount.AmountCondition;
						}
						
						if( awardDiscount.IsQuantityConditionNull() == false ) {
							conditionQuantity = awardDiscount.QuantityCondition;
						}
						
						if( awardDiscount.IsQuantityAwardNull() == false ) {
							awardLimit = awardDiscount.QuantityAward;
						}
						
						decimal qualifyTotal = 0;
						int qualifyQuantity = 0;
						
						// With a condition product, only that product's total and quantity count
						// toward the condition.
						if( qualifyingProduct != null ) {
							qualifyTotal = GetProductTotal(qualifyingProduct.idProduct);
							qualifyQuantity = GetProductQuantity(qualifyingProduct.idProduct);
						}
						else {
							if( modified == true && awardDiscount.IsidProductAwardNull() == false && awardDiscount.idProductAward == productRow.idProduct ) {
								// Takes away a single unit price, whatever the quantity held.
								// Example: condition quantity 2, 5 units of this product, 3 other
								// units. 5 > 2, so qualifyQuantity = 8 - (5 - 2) = 5.
								qualifyTotal = SubTotal - productRow.Price;
								int itemQuantity = GetProductQuantity(productRow.idProduct);						
								
								if( itemQuantity > conditionQuantity ) {
									qualifyQuantity = GetTotalQuantity() - (itemQuantity - conditionQuantity);
								}
								else {
									qualifyQuantity = GetTotalQuantity() - itemQuantity;
								}
							}
							else {
								// Otherwise the whole basket counts toward the condition.
								qualifyTotal = SubTotal;
								qualifyQuantity = GetTotalQuantity();
							}
						}
						
						foreach( BasketItem item in Items ) {
							// Reset per item, so each basket line of this product is judged on its
							// own.
							qualifyOffer = false;
							
							if( item.Product != null && item.Product.idProduct == productRow.idProduct ) {
								int adjustQuantity = 0;
								
								// A coupon-tied award already passed CheckDiscountQualify through
								// its coupon, so it applies here without conditions.
								if( awardDiscount.IsidCouponNull() == false ) {
									qualifyOffer = true;
								}
								else if( awardDiscount.AnyCondition && Items.Count > 0 ) {
									qualifyOffer = true;
								}
								else if( ( conditionAmount > 0 && qualifyTotal >= conditionAmount ) || ( conditionQuantity > 0 && qualifyQuantity >= conditionQuantity ) ) {
									qualifyOffer = true;
								}
								
								if( qualifyOffer == true ) {
									// An awardLimit of zero means no cap: every unit of the item
									// gets the discounted price.
									if( awardLimit == 0 ) {
										adjustQuantity = item.Quantity;
									}
									else {
										// awardQuantity adds up across all items of this product,
										// so the cap applies to the product as a whole, not per
										// line.
										if( awardQuantity < awardLimit ) {
											if( modified == true && awardDiscount.idProductAward == productRow.idProduct && awardDiscount.IsidCouponNull() == true ) {
												
												if( awardDiscount.AnyCondition == true && Items.Count > 0 ) {
													adjustQuantity = Math.Min(item.Quantity, awardLimit - awardQuantity);
												}
												else if( conditionAmount > 0 ) {
													// The number of discounted units is the spend above
													// the condition, divided by unit price and
													// truncated. Example: SubTotal 30, condition 20,
													// price 4: 10 / 4 = 2.5, giving 2. A negative result
													// is clamped to 0 below.
													adjustQuantity = (int) ((SubTotal - conditionAmount) / productRow.Price);
												}
												else if( conditionQuantity > 0 ) {
													int itemQuantity = GetProductQuantity(productRow.idProduct);
													if( itemQuantity > conditionQuantity ) {
														adjustQuantity = GetTotalQuantity() - (itemQuantity - conditionQuantity);
													}
													else {
														adjustQuantity = GetTotalQuantity() - itemQuantity;
													}
												}
											}
											else {
												// Gives the smaller of the remaining allowance and
												// the item's quantity.
												if( ( awardLimit - awardQuantity ) < item.Quantity ) {
													adjustQuantity = awardLimit - awardQuantity;
												}
												else {
													adjustQuantity = item.Quantity;
												}
											}
											
											// Clamps the count into the range 0 to the smaller of
											// awardLimit and item.Quantity.
											adjustQuantity = Math.Max(adjustQuantity, 0);
											adjustQuantity = Math.Min(adjustQuantity, awardLimit);
											adjustQuantity = Math.Min(adjustQuantity, item.Quantity);
											
											// Never goes past the remaining allowance. Example:
											// limit 3, 1 already awarded, computed 2: 2 ≥ 2, so it
											// stays 2 and the running total reaches 3.
											if( adjustQuantity >= (awardLimit - awardQuantity) ) {
												adjustQuantity = awardLimit - awardQuantity;
											}
											
											awardQuantity = awardQuantity + adjustQuantity;
										}
									}
									// Applies the discounted unit price to adjustQuantity units.
									// Items that did not qualify are put back to full price below.
									item.AdjustPrice(adjustQuantity, productRow.Price - productDiscount);
								}
								else {
									item.AdjustPrice(0, productRow.Price);
								}
							}
						}
					}
				}
			}
			
			OnTotalsChanged(EventArgs.Empty);
		}
		
		/// <summary>
		/// This and the next two helpers look only at items with a Product, so membership and
		/// purchase-plan items are ignored.
		/// </summary>
		public bool ContainsProduct(int productId) {
			foreach( BasketItem item in Items ) {
				if( item.Product != null && item.Product.idProduct == productId ) {
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Sums item.Total, not AdjustedTotal, so offer conditions are measured before discounts.
		/// </summary>
		public decimal GetProductTotal(int productId) {
			decimal sum = 0;
			foreach( BasketItem item in Items ) {
				if( item.Product != null && item.Product.idProduct == productId ) {
					sum = sum + item.Total;
				}
			}
			
			return sum;
		}
		
		public int GetProductQuantity(int productId) {
			int quantity = 0;
			foreach( BasketItem item in Items ) {
				if( item.Product != null && item.Product.idProduct == productId ) {
					quantity = quantity + item.Quantity;
				}
			}
			
			return quantity;
		}
		
		/// <summary>
		/// Matches file paths ignoring case and removes an item if any of its photos match. Removal
		/// is deferred to a second loop so Items is not changed while it is being enumerated.
		/// </summary>
		public void RemoveItemsWithPhoto(string path) {
			ArrayList removeList = new ArrayList();
			foreach( BasketItem item in Items ) {
				foreach( PhotoItem photo in item.Photos ) {
					if( string.Compare(photo.Filename, path, true) == 0 ) {
						removeList.Add(item);
						break;
					}
				}
			}
			
			foreach( BasketItem item in removeList ) {
				Items.Remove(item);
			}
			removeList.Clear();
		}
		
		/// <summary>
		/// Same collect-then-remove pattern, keyed on product id.
		/// </summary>
		public void RemoveItemsWithProduct(int productId) {
			ArrayList removeList = new ArrayList();
			foreach( BasketItem item in Items ) {
				if( item.Product != null && item.Product.idProduct == productId ) {
					removeList.Add(item);
				}
			}
			
			foreach( BasketItem item in removeList ) {
				Items.Remove(item);
			}
			removeList.Clear();
		}
		
		/// <summary>
		/// Photos without a row are skipped; an item goes if any photo carries the given idPhoto.
		/// </summary>
		public void RemoveItemsWithPhoto(int photoId) {
			ArrayList removeList = new ArrayList();
			foreach( BasketItem item in Items ) {
				foreach( PhotoItem photo in item.Photos ) {
					if( photo.Photo != null && photo.Photo.idPhoto == photoId ) {
						removeList.Add(item);
						break;
					}
				}
			}
			
			foreach( BasketItem item in removeList ) {
				Items.Remove(item);
			}
			removeList.Clear();
		}
		
		public bool RaiseEvents {
			get {
				return _raiseEvents;
			}
			set {
				_raiseEvents = value;
			}
		}
		
		/// <summary>
		/// Counts every item, including membership and purchase-plan items.
		/// </summary>
		public int GetTotalQuantity() {
			int quantity = 0;
			foreach( BasketItem item in Items ) {
				quantity = quantity + item.Quantity;
			}
			
			return quantity;
		}
		
		/// <summary>
		/// Sums AdjustedCount, the units given an adjusted price, over items of the product.
		/// </summary>
		public int GetAdjustedQuantity(int productId) {
			int quantity = 0;
			foreach( BasketItem item in Items ) {
				if( item.Product != null && item.Product.idProduct == productId ) {
					quantity = quantity + item.AdjustedCount;
				}
			}
			
			return quantity;
		}
		
		public decimal GetProductDiscount(ProductDataSet.ProductRow product) {
			return GetProductDiscount(product, false);
		}
		
		/// <summary>
		/// Returns the per-unit discount, held within 0 and the product price. A remaining user
		/// purchase plan, or a basket plan with units left, makes the unit free. Otherwise the
		/// discount is the price-tier saving plus the first matching award discount. With
		/// ignoreBasket false, an award with a nonzero QuantityAward counts only while the basket
		/// holds fewer of the product than that.
		/// </summary>
		public decimal GetProductDiscount(ProductDataSet.ProductRow product, bool ignoreBasket) {
			if( product == null ) return 0;
			
			decimal discount = 0;
			
			int consumeProduct = GetProductQuantity(product.idProduct);
			
			foreach( UserDataSet.UserPurchasePlanRow purchasePlan in User.PurchasePlans ) {
				if( purchasePlan.idProduct == product.idProduct ) {
					if( purchasePlan.QuantityRemaining > 0 ) {
						discount = product.Price;
						break;
					}
				}
			}
			
			if( discount == 0 ) {
				foreach( BasketItem item in Items ) {
					if( item.PurchasePlan != null ) {
						if( item.PurchasePlan.idProduct == product.idProduct ) {
							// Units the basket's plan still covers. Example: plan Quantity 10, 2
							// plans bought, 5 used: 20 - 5 = 15 > 0, so the unit is free. The loop
							// stops at the first matching plan item either way.
							int backUpProducts = ( (item.PurchasePlan.Quantity * item.Quantity) - item.PurchasePlan.QuantityUsed );
							
							bool moreThanQuantity = ( backUpProducts > 0 );
							
							if( moreThanQuantity == false ) {
								break;
							}
							else {
								discount = product.Price;
								break;
							}
						}
					}
				}
			}
			
			if( discount == 0 ) {
				// Tiers are read in row order, and each one reached sets the discount. The loop
				// stops at the first tier whose Minimum is above the quantity. Example: price
				// 1.00, tiers 10 → 0.80 and 50 → 0.60, quantity 25: the discount is 0.20.
				foreach( ProductDataSet.ProductPriceTierRow or in product.GetProductPriceTierRows() ) {
					if( consumeProduct < or.Minimum ) {
						break;
					}
					discount = product.Price - or.Price;
				}
			
				foreach( DiscountDataSet.DiscountRow discountRow in QualifiedDiscounts ) {
					if( discountRow.IsidProductAwardNull() == false && discountRow.idProductAward == product.idProduct && discountRow.IsQuantityAwardNull() == false ) {
						if( ignoreBasket == true || discountRow.QuantityAward == 0 || GetProductQuantity(discountRow.idProductAward) < discountRow.QuantityAward ) {
							if( discountRow.IsAmountAwardNull() == false && discountRow.AwardType == (int)DiscountType.Dollar ) {
								discount = discount + discountRow.AmountAward;
								break;
							}
							else if( discountRow.IsPercentAwardNull() == false && discountRow.AwardType == (int)DiscountType.Percent ) {
								// Percent awards are worked out in float and added to the tier
								// saving. Example: 15% of 4.00 gives 0.60.
								float percent = ( (float)discountRow.PercentAward / 100 );
								discount = discount + ( (decimal)( (float)product.Price * percent ) );
								break;
							}
						}
					}
				}
			}
			
			// Held to the range 0 to the price, so the discounted price can never go negative.
			if( discount > product.Price ) {
				return product.Price;
			}
			return Math.Max(discount, 0);
		}
		
		public BasketItem FindBasketItem(ProductDataSet.ProductRow product, string[] photoPaths) {
			// Builds a probe item of quantity 1 and looks it up by GetHash. A match therefore
			// means an equal hash of product and photos, not the same instance.
			BasketItem newItem = new BasketItem(this, product, photoPaths, 1);
			if( Items.Contains(newItem) ) {
				return Items[newItem.GetHash()];
			}
			return null;
		}
		
		public BasketItem FindBasketItem(ProductDataSet.ProductRow product, PhotoDataSet.PhotoRow[] photos) {
			BasketItem newItem = new BasketItem(this, product, photos, 1);
			if( Items.Contains(newItem) ) {
				return Items[newItem.GetHash()];
			}
			return null;
		}
		
		public BasketItem FindBasketItem(MembershipPlanDataSet.MembershipPlanRow membershipPlan) {
			BasketItem newItem = new BasketItem(this, membershipPlan, 1);
			if( Items.Contains(newItem) ) {
				return Items[newItem.GetHash()];
			}
			return null;
		}
		
		public BasketItem FindBasketItem(PurchasePlanDataSet.PurchasePlanRow purchasePlan) {
			BasketItem newItem = new BasketItem(this, purchasePlan, 1);
			if( Items.Contains(newItem) ) {
				return Items[newItem.GetHash()];
			}
			return null;
		}

		public void Load(string dealerCode, int application) {
			Load(dealerCode, application, false);
		}
		
		/// <summary>
		/// Stores the key that every ApplicationDefinition read uses, then requests the definition,
		/// passing refresh through.
		/// </summary>
		public void Load(string dealerCode, int application, bool refresh) {
			_dealerCode = dealerCode;
			_applicationId = application;
			
			ClientAgent.Instance.RequestApplicationDefinition(_dealerCode, _applicationId, refresh);
		}
		
		public void LoadOrder(OrderDataSet.OrderRow order) {
			
		}
		
		/// <summary>
		/// Calls RequestApplicationDefinition on each access; getters such as AvailableDiscounts
		/// and Tax read it many times per call.
		/// </summary>
		public ApplicationDefinition ApplicationDefinition {
			get {
				return ClientAgent.Instance.RequestApplicationDefinition(_dealerCode, _applicationId);
			}
		}
		
		public string SpecialInstructions {
			get {
				return _specialInstructions;
			}
			set {
				_specialInstructions = value;
			}
		}
		
		/// <summary>
		/// These four dispatchers send through EventUtil.DispatchEvent and do nothing while
		/// RaiseEvents is false.
		/// </summary>
		protected virtual void OnTotalsChanged(EventArgs e) {
			if( RaiseEvents ) {
				EventUtil.DispatchEvent(TotalsChanged, this, e);
			}
		}
		
		protected virtual void OnBasketItemChanged(BasketItemChangedEventArgs e) {
			if( RaiseEvents ) {
				EventUtil.DispatchEvent(BasketItemChanged, this, e);
			}
		}

		protected virtual void OnBasketItemAdded(BasketItemAddedEventArgs e) {
			if( RaiseEvents ) {
				EventUtil.DispatchEvent(BasketItemAdded, this, e);
			}
		}
		
		protected virtual void OnBasketItemRemoved(BasketItemRemovedEventArgs e) {
			if( RaiseEvents ) {
				EventUtil.DispatchEvent(BasketItemRemoved, this, e);
			}
		}
		
		/// <summary>
		/// Recalculates before raising the event, so handlers see updated totals; the add and
		/// remove callbacks follow the same order.
		/// </summary>
		internal void BasketItemChangedInternal(BasketItem item) {
			UpdateDiscounts();
			OnBasketItemChanged(new BasketItemChangedEventArgs(item));
		}
		
		/// <summary>
		/// Each PhotoItem without a row gets linked to the PhotoData row with the same file name,
		/// ignoring case, or to a new row added through RemotePhotoCollection. So items using the
		/// same file share one row, and AddLineItems can rely on p.Photo being set.
		/// </summary>
		internal void BasketItemAddedInternal(BasketItem item) {
			RemotePhotoCollection lv = new RemotePhotoCollection(PhotoData);
			
			foreach( PhotoItem photo in item.Photos ) {
				if( photo.Photo == null ) {
					PhotoDataSet.PhotoRow photoRow = FindPhotoRow(photo.Filename);
					if( photoRow == null) {
						photoRow = lv.Add(photo.Filename);
					}
					
					photo.Photo = photoRow;
				}
			}

			UpdateDiscounts();
			OnBasketItemAdded(new BasketItemAddedEventArgs(item));
		}
		
		/// <summary>
		/// True when the value equals one of ClientAgent.Finishes.
		/// </summary>
		public static bool IsFinishAttribute(int attribute) {
			foreach( ProductAttribute finish in ClientAgent.Finishes ) {
				if( attribute == (int)finish ) {
					return true;
				}
			}
			
			return false;
		}
		
		internal void BasketItemRemovedInternal(BasketItem item) {
			UpdateDiscounts();
			OnBasketItemRemoved(new BasketItemRemovedEventArgs(item));
		}
		
		public BasketItemCollection Items {
			get {
				if( _items == null ) {
					_items = new BasketItemCollection(this);
				}
				
				return _items;
			}
		}
		
		/// <summary>
		/// Never returns null; an empty Address is created on first read, and BillToAddress works
		/// the same way.
		/// </summary>
		public Address ShipToAddress {
			get {
				if( _shipToAddress == null ) {
					_shipToAddress = new Address();
				}
				return _shipToAddress;
			}
		}
		
		/// <summary>
		/// Sends the card, the bill-to address and the Total at call time. The result is kept only
		/// if it carries an auth code, so a declined request returns null and may be retried. A
		/// second call after success throws.
		/// </summary>
		public ChargeResult PreauthorizePayment() {
			if( _preauthorizeResult != null ) {
				throw new InvalidOperationException("An authorization request for this order has already been made.");
			}
			
			ChargeResult result = ClientAgent.Instance.PreauthorizePayment(CreditCard, BillToAddress, Total);
			if( result.AuthCode != null ) {
				_preauthorizeResult = result;
			}
			
			return _preauthorizeResult;
		}
		
		public Address BillToAddress {
			get {
				if( _billToAddress == null ) {
					_billToAddress = new Address();
				}
				return _billToAddress;
			}
		}
		
		public ShippingMethodDataSet.ShippingMethodRow ShippingMethod {
			get {
				return _shippingMethod;
			}
			set {
				// Recalculates only when the method really changes by id, or when either side is
				// null.
				if( _shippingMethod == null || value == null || _shippingMethod.idShippingMethod != value.idShippingMethod ) {
					_shippingMethod = value;
					UpdateTotals();
				}
			}
		}
		
		public PaymentMethodDataSet.PaymentMethodRow PaymentMethod {
			get {
				return _paymentMethod;
			}
			set {
				// Replaces the card with a new one built for the method, so card details entered
				// earlier are dropped.
				_paymentMethod = value;
				_creditCard = new CreditCard(value);
			}
		}
		
		public string DealerCode {
			get {
				return _dealerCode;
			}
			set {
				_dealerCode = value;
			}
		}
		
		public LocationDataSet.LocationRow PickUpLocation {
			get {
				return _pickUpLocation;
			}
			set {
				// Same change test and recalculation as ShippingMethod.
				if( _pickUpLocation == null || value == null || _pickUpLocation.idLocation != value.idLocation ) {
					_pickUpLocation = value;
					UpdateTotals();
				}
			}
		}
		
		public CreditCard CreditCard {
			get {
				if( _creditCard == null ) {
					_creditCard = new CreditCard(null);
				}
				return _creditCard;
			}
		}
		
		/// <summary>
		/// RejectChanges returns each plan row to its last accepted values.
		/// </summary>
		private void ResetPurchasePlans() {
			foreach( UserDataSet.UserPurchasePlanRow row in User.PurchasePlans ) {
				row.RejectChanges();
			}
		}
		
		public string Submit() {
			return Submit(new WebServiceBasketProvider());
		}
		
		public string Submit(IBasketProvider provider) {
			// If the provider throws, AcceptChanges is never reached, and Dispose later rolls the
			// plan rows back.
			string result = provider.Submit(this);

			foreach( UserDataSet.UserPurchasePlanRow row in User.PurchasePlans ) {
				row.AcceptChanges();
			}
			
			return result;
		}
		
		public PhotoDataSet PhotoData {
			get {
				if( _photoData == null ) {
					_photoData = new PhotoDataSet();
				}
				
				return _photoData;
			}
			
			set {
				_photoData = value;
			}
		}
		
		public string Save(string path) {
			// The folder is named after the brand plus " Order", turned into a valid file name and
			// placed under path.
			string po_path = My.FileSystem.Combine(true, path, My.FileSystem.EnsureValidFileName(String.Format("{0} Order", ApplicationDefinition.Brand.Name)));
			string uploadPath = My.FileSystem.Combine(po_path, "order.tof");
			string uploadLocalPath = My.FileSystem.Combine(po_path, "photos.tof");

			int photoCount = 1;
			PhotoDataSet photoRows = PhotoData;
			foreach( PhotoDataSet.PhotoRow row in photoRows.Photo ) {
				// Photos are numbered in row order and keep their extension. Example: the third
				// row "a.JPG" becomes "photo-3.JPG", and any existing file of that name is
				// overwritten.
				string localName = "photo-" + photoCount.ToString() + Path.GetExtension(row.Filename);
				string localPath = System.IO.Path.Combine(po_path, localName);
				string originalName = row.Filename;
				File.Copy(row.Filename, localPath, true );
				row.LocalFileName = localName;
				// Afterwards the rows point at the local copies, not the original paths, and both
				// the DiffGram and later reads use these names.
				row.Filename = localName;
				
				foreach( BasketItem item in Items ) {
					if( item.ProductTemplate != null ) {
						Template template = item.ProductTemplate;
						// fix the pictures;
						foreach( ImageContent ic in template.Page[0].ImageContent ) {
							// Only images on the first template page are repointed, and only those
							// not marked "No" (ignoring case) whose value was the old path.
							if( string.Compare(ic.Image.editable, "No", true) != 0  ) {
								if( originalName == ic.Image.Value ) {
									ic.Image.Value = localName;
								}
							}
						}
					}
				}
				
				photoCount++;
			}
			
			// -1 marks an order with no authenticated person.
			int personId = -1;
			if( User.IsAuthenticated ) {
				personId = User.PersonData.idPerson;
			}
			
			OrderDataSet order = CreateOrder(personId);
			
			// FileMode.CreateNew makes Save throw when order.tof or photos.tof already exist in
			// the folder. The DiffGram keeps row states.
			using( FileStream photosStream = IO.File.Open(uploadLocalPath, FileMode.CreateNew, FileAccess.Write, FileShare.None) ) {
				photoRows.WriteXml(photosStream, XmlWriteMode.DiffGram);
			}
			
			using( FileStream orderStream = IO.File.Open(uploadPath, FileMode.CreateNew, FileAccess.Write, FileShare.None) ) {
				order.WriteXml(orderStream, XmlWriteMode.DiffGram);
			}

			return po_path;
		}
		
		/// <summary>
		/// Coupons, addresses, payment and shipping choices stay as they are.
		/// </summary>
		public void Clear() {
			Items.Clear();
			PhotoData.Clear();
		}
		
		/// <summary>
		/// Resets the cancel flag on every call. When there are photo rows, it hooks the progress
		/// handler to the provider so CancelUpload can stop the transfer.
		/// </summary>
		public void UploadPhotos(IFileTransferProvider transferProvider) {
			_cancelUpload = false;
			
			PhotoDataSet photos = PhotoData;
			
			if( photos.Photo.Count > 0 ) {
				RemotePhotoCollection remote = new RemotePhotoCollection(PhotoData);
				remote.TransferProvider = transferProvider;
				remote.TransferProvider.FileTransferProgress += new FileTransferProgressEventHandler(OnFileTransferProgress);
				remote.Upload();
			}
		}
		
		public double Weight {
			get {
				double weight = 0;
				foreach( BasketItem item in Items ) {
					weight = weight + item.TotalWeight;
				}
				
				return weight;
			}
		}
		
		public bool Gift {
			get {
				return _gift;
			}
			set {
				_gift = value;
			}
		}
		
		public string GiftText {
			get {
				return _giftText;
			}
			set {
				_giftText = value;
			}
		}
		
		/// <summary>
		/// The first condition branch that applies decides. A coupon-tied discount qualifies only
		/// when its coupon is in this basket, whatever its other conditions. Next comes
		/// AnyCondition on a non-empty basket, then a quantity condition, then an amount condition,
		/// each on the condition product if set and on the whole basket if not. Example:
		/// QuantityCondition 10, no product, 12 units: qualifies. A discount with none of these
		/// never qualifies.
		/// </summary>
		public bool CheckDiscountQualify(DiscountDataSet.DiscountRow discount) {
			bool qualify = false;
			
			
			if( discount.IsidCouponNull() == false ) {
				foreach( CouponDataSet.CouponRow coupon in Coupons ) {
					if( coupon.idCoupon == discount.idCoupon ) {
						qualify = true;
						break;
					}
				}
			}
			else if( discount.AnyCondition && Items.Count > 0 ) {
				qualify = true;
			}
			else if( discount.IsQuantityConditionNull() == false && discount.QuantityCondition > 0 ) {
				if( discount.IsidProductConditionNull() == false ) {
					if( GetProductQuantity(discount.idProductCondition) >= discount.QuantityCondition ) {
						qualify = true;
					}
				}
				else if( GetTotalQuantity() >= discount.QuantityCondition ) {
					qualify = true;
				}
			}
			else if( discount.IsAmountConditionNull() == false && discount.AmountCondition > 0 ) {
				if( discount.IsidProductConditionNull() == false ) {
					if( GetProductTotal(discount.idProductCondition) >= discount.AmountCondition ) {
						qualify = true;
					}
				}
				else if( SubTotal >= discount.AmountCondition ) { 
					qualify = true;
				}
			}
			
			return qualify;
		}
		
		/// <summary>
		/// A null method, or any qualified free-shipping discount, makes shipping 0. Otherwise it
		/// is BasePrice plus the price of the last tier, in array order, whose MinimumWeight is at
		/// or below Weight; unlike product tiers, the loop never stops early. Example: base 5,
		/// tiers 0 → 0, 2 → 3, 5 → 6, weight 3.2: total 8.
		/// </summary>
		public decimal CalculateShipping(ShippingMethodDataSet.ShippingMethodRow shippingMethod) {
			decimal shipping = 0;
			
			if( shippingMethod != null ) {
				bool freeShipping = false;
				
				foreach( DiscountDataSet.DiscountRow discount in QualifiedDiscounts ) {
					if( discount.FreeShippingAward == true ) {
						freeShipping = true;
						break;
					}
				}
				
				if( freeShipping == false ) {
					decimal tierWeight = 0;
					ShippingMethodDataSet.ShippingMethodPriceTierRow[] rows = shippingMethod.GetShippingMethodPriceTierRows();
					
					foreach( ShippingMethodDataSet.ShippingMethodPriceTierRow row in rows ) {
						if( Weight >= (double)row.MinimumWeight ) {
							tierWeight = row.Price;
						}
					}
					
					shipping = shippingMethod.BasePrice + tierWeight;
				}
			}
			
			return shipping;
		}
		
		/// <summary>
		/// Zero for pickup or carry-out orders, whatever method is set.
		/// </summary>
		public decimal ShippingTotal {
			get {
				if( ShipOrder ) {
					return CalculateShipping(ShippingMethod);
				}
				return 0;
			}
		}
		
		/// <summary>
		/// Only one order-level discount applies: the loop stops at the first row giving a positive
		/// amount. A dollar award is either a flat coupon amount, or the award times the number of
		/// whole condition amounts or quantities, capped by a positive Limit. A percent award is
		/// taken from the subtotal passed in.
		/// </summary>
		public decimal GetSubTotalDiscount(decimal subTotal) {
			decimal discount = 0;
			
			foreach( DiscountDataSet.DiscountRow row in QualifiedDiscounts ) {
				
				if( row.OrderSubTotalDiscount ) {
					if( row.IsAmountAwardNull() == false && row.AwardType == (int)DiscountType.Dollar ) {
						if( row.IsidCouponNull() == false ) {
							CouponDataSet.CouponRow coupon = ApplicationDefinition.Coupons.FindByidCoupon(row.idCoupon);
							
							if( Coupons.Contains(coupon.Code) ) {
								discount = row.AmountAward;
							}
						}
						else if( row.IsAmountConditionNull() == false && row.AmountCondition > 0 ) {
							// Truncates to whole steps. Example: 5 off per 25, Limit 2, subtotal
							// 80: 3 steps capped to 2, giving 10.
							int multiplier = (int)( subTotal / row.AmountCondition );
							if( row.Limit > 0 && row.Limit < multiplier ) {
								multiplier = row.Limit;
							}
							discount = row.AmountAward * multiplier;
						}
						else if( row.IsQuantityConditionNull() == false && row.QuantityCondition > 0 ) {
							int multiplier = GetTotalQuantity() / row.QuantityCondition;
							if( row.Limit > 0 && row.Limit < multiplier ) {
								multiplier = row.Limit;
							}
							discount = row.AmountAward * multiplier;
						}
					}
					else if( row.IsPercentAwardNull() == false && row.AwardType == (int)DiscountType.Percent ) {
						float percent = ( (float)row.PercentAward / 100 );
						// if its %, that does not matter, cause its the sum of everything
						discount = (decimal)( (float)subTotal * percent );
					}
				}
				
				if( discount > 0 ) {
					break;
				}
			}

			return Math.Max(discount, 0);
		}
		
		/// <summary>
		/// Sums item totals before any adjustment; Discount is measured against this figure.
		/// </summary>
		public decimal SubTotal {
			get {
				decimal subTotal = 0;
				foreach( BasketItem item in Items ) {
					subTotal = subTotal + item.Total;
				}
				
				return subTotal;
			}
		}
		
		/// <summary>
		/// Includes both item-level adjustments and the order-level discount taken in
		/// AdjustedSubTotal.
		/// </summary>
		public decimal Discount {
			get {
				return SubTotal - AdjustedSubTotal;
			}
		}
		
		public decimal AdjustedSubTotal {
			get {
				decimal adjustedSubTotal = 0;

				foreach( BasketItem item in Items ) {
					adjustedSubTotal = adjustedSubTotal + item.AdjustedTotal;
				}

				// The order-level discount is computed on the already adjusted sum, not on
				// SubTotal.
				adjustedSubTotal -= GetSubTotalDiscount(adjustedSubTotal);
									
				// make sure the sub total is at min zero
				return Math.Max(adjustedSubTotal, 0);
			}
		}
		
		public decimal Tax {
			get {
				decimal tax = 0;
				
				TaxRuleDataSet.TaxRuleRow taxRule = null;
				
				string checkState = ShipToAddress.State;
				string checkZipCode = ShipToAddress.ZipCode;
				
				// Pickup orders are taxed at the pickup location and everything else at the
				// ship-to address.
				if( ShipOrder == false && PickUpLocation != null ) {
					checkState = PickUpLocation.State;
					checkZipCode = PickUpLocation.Zip;
				}
				
				checkState = checkState.Trim();
				checkZipCode = checkZipCode.Trim();
				
				// Zip rules are searched before state rules, and the first matching rule in table
				// order wins. ZipCodes holds ';'-separated entries, each either an exact code or a
				// "low-high" range.
				foreach( TaxRuleDataSet.TaxRuleRow tr in ApplicationDefinition.TaxRules ) {
					if( tr.IsZipCodesNull() == false ) {
						string[] vlist = (tr.ZipCodes).Split(';');
						foreach( string zr in vlist ) {
							string[] tc = zr.Split('-');
							if( string.Compare(tc[0], checkZipCode, true) == 0 ) {
								taxRule = tr;
								break;
							}

							// 2 elements, its a range, minus (4 in 3,4,5 -- true)
							if( tc.Length > 1 && (string.Compare(checkZipCode, tc[0], true) >= 0) && (string.Compare(checkZipCode, tc[1], true) <= 0) ) {
								taxRule = tr;
								break;
							}
						}
						
						if( taxRule != null ) {
							break;
						}
					}
				}
				
				// Falls back to matching the state, ignoring case, against ';'-separated States
				// lists.
				if( taxRule == null ) {
					foreach( TaxRuleDataSet.TaxRuleRow tr in ApplicationDefinition.TaxRules ) {
						if( tr.IsStatesNull() == false ) {
							string[] vlist = (tr.States).Split(';');
							foreach( string zr in vlist ) {
								if( string.Compare(zr, checkState, true) == 0 ) {
									taxRule = tr;
									break;
								}								
							}
							
							if( taxRule != null ) {
								break;
							}
						}
					}
				}
				
				// The rate is applied to AdjustedSubTotal, plus ShippingTotal when TaxShipping is
				// set, with no rounding. No matching rule means zero tax.
				if( taxRule != null ) {
					if( taxRule.TaxShipping == true ) {
						tax = ((AdjustedSubTotal + ShippingTotal) * (decimal)taxRule.Rate);
					}
					else {
						tax = (AdjustedSubTotal * (decimal)taxRule.Rate);
					}
				}
								
				return tax;
			}
		}
		
		public decimal Total {
			get {
				return AdjustedSubTotal + ShippingTotal + Tax;
			}
		}
		
		public bool ShipOrder {
			get {
				return _shipOrder;
			}
			set {
				// Setting true clears the pickup field directly, skipping the PickUpLocation
				// setter's recalculation; setting false does not restore a previous location.
				_shipOrder = value;
				if( _shipOrder ) {
					_pickUpLocation = null;
				}
			}
		}
		
		public string SourceLocation {
			get {
				return _sourceLocation;
			}
			set {
				_sourceLocation = value;
			}
		}
		
		public string SourceApplication {
			get {
				return _sourceApplication;
			}
			set {
				_sourceApplication = value;
			}
		}
		
		/// <summary>
		/// Counts units of Print-type items, not lines.
		/// </summary>
		public int PrintCount {
			get {
				int count = 0;
				foreach( BasketItem item in Items ) {
					if( item.Product != null && item.Product.ProductType == (int)ProductType.Print ) {
						count = count + item.Quantity;
					}
				}
				return count;
			}
		}
		
		/// <summary>
		/// Distinct photo file names across all items. Hashtable keys here are case-sensitive,
		/// unlike the case-insensitive file matching used elsewhere.
		/// </summary>
		public int UniquePrintCount {
			get {
				Hashtable printCount = new Hashtable();
				
				foreach( BasketItem item in Items ) {
					foreach( PhotoItem photo in item.Photos ) {
						if( printCount.ContainsKey(photo.Filename) == false ) {
							printCount.Add(photo.Filename, 1);
						}
					}
				}
				
				return printCount.Count;
			}
		}
		
		/// <summary>
		/// Distinct products, membership plans and purchase plans. Items with none of the three all
		/// share the empty key and count as one.
		/// </summary>
		public int ProductCount {
			get {
				Hashtable pc = new Hashtable();
				
				foreach( BasketItem item in Items ) {
					string key = string.Empty;
					if( item.Product != null ) {
						key = "PRODUCT" + item.Product.idProduct;
					}
					else if( item.MembershipPlan != null ) {
						key = "MEMBERSHIP" + item.MembershipPlan.idMembershipPlan;
					}
					else if( item.PurchasePlan != null ) {
						key = "PURCHASEPLAN" + item.PurchasePlan.idPurchasePlan;
					}
					
					if( pc.ContainsKey(key) == false ) {
						pc.Add(key, 1);
					}
				}
				
				return pc.Count;
			}	
		}
		
		/// <summary>
		/// Builds a one-order DataSet from the basket's current state: header, delivery, billing,
		/// totals, line items, an optional payment row and one row per coupon. Totals are read at
		/// this moment, so later basket changes do not reach the returned set.
		/// </summary>
		public OrderDataSet CreateOrder(int personId) {
			OrderDataSet ordersDataSet = new OrderDataSet();
			OrderDataSet.OrderRow orders = ordersDataSet.Order.NewOrderRow();
			
			orders.idPerson = personId;
			orders.idDealer = (int)ApplicationDefinition.DealerKey;
			
			orders.PrintCount = PrintCount;
			orders.UniquePrintCount = UniquePrintCount;
			orders.ProductCount = ProductCount;
			
			orders.SourceApplication = SourceApplication;
			orders.SourceLocation = SourceLocation;
			orders.SpecialInstructions = SpecialInstructions;
			
			orders.Gift = Gift;
			orders.GiftText = GiftText;
			
			orders.Status = 0;
			orders.ShipOrder = false;
			
			orders.PaymentMethod = CreditCard.Name;
			orders.CCAccountNumber = CreditCard.AccountNumber;
			orders.CCExpiration = CreditCard.ExpirationDate;
			orders.CCCcv = CreditCard.Ccv;
			
			// A pickup location takes precedence. Shipping details are used only when ShipOrder is
			// true and a method is set; otherwise the delivery fields are empty.
			if( PickUpLocation != null ) {
				orders.ShipOrder = false;
				orders.idPickupLocation = PickUpLocation.idLocation;
				orders.ShippingMethod = PickUpLocation.Name;
				orders.ShipToFirstName = PickUpLocation.Name;
				orders.ShipToLastName = string.Empty;
				orders.ShipToAddress = PickUpLocation.AddressLine1;
				orders.ShipToCity = PickUpLocation.City;
				orders.ShipToState = PickUpLocation.State;
				orders.ShipToZip = PickUpLocation.Zip;
				orders.ShipToCountry = "US";
				orders.ShipToPhone = PickUpLocation.Phone;
				orders.ShipToCompany = ApplicationDefinition.Brand.Name;
				orders.ShipToEmail = PickUpLocation.EMail;
			}
			else if( ShipOrder == true && ShippingMethod != null ) {
				orders.ShipOrder = true;
				orders.SetidPickupLocationNull();
				orders.ShippingMethod = ShippingMethod.Name;
				orders.ShipToFirstName = ShipToAddress.FirstName;
				orders.ShipToLastName = ShipToAddress.LastName;
				orders.ShipToAddress = ShipToAddress.Line1;
				orders.ShipToCity = ShipToAddress.City;
				orders.ShipToState = ShipToAddress.State;
				orders.ShipToZip = ShipToAddress.ZipCode;
				orders.ShipToCountry = ShipToAddress.Country;
				orders.ShipToPhone = ShipToAddress.PhoneNumber.ToString();
				orders.ShipToCompany = ShipToAddress.Company;
				orders.ShipToEmail = ShipToAddress.Email;
			}
			else {
				orders.ShipOrder = false;
				orders.SetidPickupLocationNull();
				orders.ShippingMethod = string.Empty;
				orders.ShipToFirstName = string.Empty;
				orders.ShipToLastName = string.Empty;
				orders.ShipToAddress = string.Empty;
				orders.ShipToCity = string.Empty;
				orders.ShipToState = string.Empty;
				orders.ShipToZip = string.Empty;
				orders.ShipToCountry = string.Empty;
				orders.ShipToPhone = string.Empty;
				orders.ShipToCompany = string.Empty;
				orders.ShipToEmail = string.Empty;
			}
			
			orders.BillToFirstName = BillToAddress.FirstName;
			orders.BillToLastName = BillToAddress.LastName;
			orders.BillToAddress = BillToAddress.Line1;
			orders.BillToCity = BillToAddress.City;
			orders.BillToState = BillToAddress.State;
			orders.BillToZip = BillToAddress.ZipCode;
			orders.BillToCountry = BillToAddress.Country;
			orders.BillToCompany = BillToAddress.Company;
			orders.BillToEmail = BillToAddress.Email;
			orders.BillToPhone = BillToAddress.PhoneNumber.ToString();
			
			orders.SubTotal = SubTotal;
			orders.ShippingTotal = ShippingTotal;
			orders.Tax = Tax;
			orders.Weight = Weight;
			orders.Discount = Discount;
			orders.Total = Total;
			
			orders.DateCreated = new DateTime(1800, 1, 1);
			orders.DateModified = new DateTime(1800, 1, 1);
			
			ordersDataSet.Order.AddOrderRow(orders);
			AddLineItems(ordersDataSet, orders);
			
			// Records the preauthorization as an approved payment for the current Total.
			if( _preauthorizeResult != null ) {
				ordersDataSet.OrderPayment.AddOrderPaymentRow(
					orders,
					Total,
					_preauthorizeResult.AuthCode,
					_preauthorizeResult.AvsCode,
					_preauthorizeResult.ErrorCode,
					_preauthorizeResult.ErrorMessage,
					_preauthorizeResult.TransactionID,
					(int)PaymentStatusType.Approved,
					DateTime.Now
				);
			}
			
			foreach( CouponDataSet.CouponRow coupon in Coupons ) {
				ordersDataSet.OrderCoupon.AddOrderCouponRow(orders, coupon.idCoupon);
			}
			
			return ordersDataSet;
		}
		
		private void LoadOrderLineItems(OrderDataSet.OrderLineItemRow[] lineItems) {
			foreach( OrderDataSet.OrderLineItemRow item in lineItems ) {
				if( item.ProductDefinition != null && item.ProductDefinition.Length > 0 ) {
					TemplateView tv = new TemplateView();
					tv.DisableUI = true;
					tv.FromString(item.ProductDefinition);
					Template t = tv.Template;
				}
				
				if( item.IsidProductNull() ) {
					if( item.IsidMembershipPlanNull() == false ) {
						new BasketItem(this, ApplicationDefinition.MembershipPlans.FindByidMembershipPlan(item.idMembershipPlan), item.Quantity);
					}
					else if( item.IsidPurchasePlanNull() == false ) {
						new BasketItem(this, ApplicationDefinition.PurchasePlans.FindByidPurchasePlan(item.idPurchasePlan), item.Quantity);
					}
				}
				
				foreach( OrderDataSet.OrderLineItemPhotoRow photo in item.GetOrderLineItemPhotoRows() ) {
				}
			}
		}
		
		/// <summary>
		/// Each item's PrepareForSubmit runs before it is copied. A template is stored as its
		/// TemplateView string with the UI disabled. Only one of product, membership-plan or
		/// purchase-plan id is set per line. UnitPrice is the undiscounted Price, and Total is
		/// AdjustedTotal.
		/// </summary>
		private void AddLineItems(OrderDataSet orders, OrderDataSet.OrderRow order) {
			foreach( BasketItem item in Items ) {
				item.PrepareForSubmit();
				
				OrderDataSet.OrderLineItemRow row = orders.OrderLineItem.NewOrderLineItemRow();
				
				if( item.ProductTemplate != null ) {
					using( TemplateView tv = new TemplateView() ) {
						tv.DisableUI = true;

						tv.Template = item.ProductTemplate;
						row.ProductDefinition = tv.ToString();
					}
				}
				else {
					row.ProductDefinition = string.Empty;
				}
				
				// Linking through OrderRow ties the line to its order's key before the row is
				// added.
				row.OrderRow = order;
				if( item.Product != null ) {
					row.idProduct = item.Product.idProduct;
				}
				else if( item.MembershipPlan != null ) {
					row.idMembershipPlan = item.MembershipPlan.idMembershipPlan;
				}
				else if( item.PurchasePlan != null ) {
					row.idPurchasePlan = item.PurchasePlan.idPurchasePlan;
				}
				
				row.Quantity = item.Quantity;
				row.Total = item.AdjustedTotal;
				row.UnitPrice = item.Price;
				row.DateCreated = DateTime.Now;
				row.DateModified = DateTime.Now;
				row.Status = order.Status;
				
				orders.OrderLineItem.AddOrderLineItemRow(row);
				
				// Reads p.Photo for every photo, so each PhotoItem must already have a row, as
				// BasketItemAddedInternal ensures.
				foreach( PhotoItem p in item.Photos ) {
					orders.OrderLineItemPhoto.AddOrderLineItemPhotoRow(
						row,
						p.Photo.idPhoto,
						p.Border,
						p.Finish,
						p.Crop.X,
						p.Crop.Y,
						p.Crop.Width,
						p.Crop.Height,
						p.Dpi, 
						p.Photo.LocalFileName
					);
				}
			}
		}
		
		/// <summary>
		/// Returns the first row whose file name matches, ignoring case, or null.
		/// </summary>
		public PhotoDataSet.PhotoRow FindPhotoRow(string fileName) {
			foreach( PhotoDataSet.PhotoRow row in PhotoData.Photo ) {
				if( string.Compare(row.Filename, fileName, true) == 0 ) {
					return row;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// A cancel already set by the provider stays set; otherwise the transfer stops at the next
		/// progress event after CancelUpload.
		/// </summary>
		private void OnFileTransferProgress(object sender, FileTransferProgressEventArgs e) {
			if( e.Cancel == false ) {
				e.Cancel = _cancelUpload;
			}
		}
		
		public void CancelUpload() {
			_cancelUpload = true;
		}
	}
}
