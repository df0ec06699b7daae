/*
 * Represents one line in a Basket: a product with photos and an optional template, a membership
 * plan, or a purchase plan. Each line carries a quantity and its prices. The public constructors
 * are internal, so items are created by Basket; the product constructors subtract the basket's
 * product discount from the base price and give every photo a default finish. Basket can later
 * call AdjustPrice to limit how many units get the reduced price, and DiscountTotal and
 * AdjustedTotal are derived from that limit. Equality compares GetHash strings, and changing
 * Quantity reports the item back to its basket.
 */
using System;
using System.Security.Cryptography;
using System.Drawing;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Templating;



namespace Normero.POS
{
	public class BasketItem {
        private decimal _price;
        private decimal _adjustedPrice;
        /// <summary>
        /// Number of units charged at _adjustedPrice; in DiscountTotal, units beyond this count are
        /// charged the full Price.
        /// </summary>
        private int _adjustableCount;
        private int _quantity = 1;
        private string _hash;
        /// <summary>
        /// A fresh GUID for each instance, appended to the hash only for templated items, so two
        /// templated items with the same product and photos do not compare equal.
        /// </summary>
        private string _id = Guid.NewGuid( ).ToString( );
        private PhotoItemCollection _photos;
        private Basket _basket;
        private Template _productTemplate;
        private ProductDataSet.ProductRow _product;
        private MembershipPlanDataSet.MembershipPlanRow _membership;
        private PurchasePlanDataSet.PurchasePlanRow _purchasePlan;

 		private BasketItem( ) {
		}

		/// <summary>
		/// Leaves _adjustableCount at zero, so DiscountTotal treats every unit as full price and
		/// returns 0 unless AdjustPrice is called; the quantity is also not clamped here.
		/// </summary>
		internal BasketItem( Basket basket, MembershipPlanDataSet.MembershipPlanRow membershipPlan, int quantity ) {
			_basket = basket;
			_price = membershipPlan.Price;
            _membership = membershipPlan;
			_quantity = quantity;
		}

		internal BasketItem( Basket basket, PurchasePlanDataSet.PurchasePlanRow purchasePlan, int quantity ) {
			_basket = basket;
			// One basket unit covers the whole plan: ItemPrice 2.50 with plan Quantity 10 gives
			// Price 25.00.
			_price = purchasePlan.ItemPrice * purchasePlan.Quantity;
            _purchasePlan = purchasePlan;
			_quantity = quantity;
		}

		
		internal BasketItem( Basket basket, ProductDataSet.ProductRow product, string[] photos, int quantity ) : this( basket, product, photos, quantity, null ) {
		}

		internal BasketItem( Basket basket, ProductDataSet.ProductRow product, PhotoDataSet.PhotoRow[] photos, int quantity ) : this( basket, product, photos, quantity, null ) {
		}


        internal BasketItem( Basket basket, ProductDataSet.ProductRow product, string[] photos, int quantity, Template template ) {
            _basket = basket;
            _product = product;
            _price = product.Price;
            _adjustedPrice = product.Price - basket.GetProductDiscount( product );
            // Quantity 0 or less becomes 1, and every unit starts at the discounted price.
            _quantity = Math.Max( quantity, 1 );
            _adjustableCount = _quantity;
            _productTemplate = template;
            
            Photos.AddRange( photos );
            SetDefaultPhotoFinish();
		}
		
		internal BasketItem( Basket basket, ProductDataSet.ProductRow product, PhotoDataSet.PhotoRow[] photos, int quantity, Template template ) {
			_basket = basket;
			_product = product;
			_price = product.Price;
            _adjustedPrice = product.Price - basket.GetProductDiscount( product );
            _quantity = Math.Max( quantity, 1 );
            _adjustableCount = _quantity;
            _productTemplate = template;

            Photos.AddRange( photos );
            SetDefaultPhotoFinish( );
        }

        /// <summary>
        /// Takes the first product attribute that the basket classes as a finish, or 1 if there is
        /// none, and assigns it to each photo whose Finish is still 0; photos that already have a
        /// finish keep it.
        /// </summary>
        private void SetDefaultPhotoFinish() {
            int finishAttribute = 1;
            if( Product != null ) {
                foreach( ProductDataSet.ProductAttributeRow productAttr in Product.GetProductAttributeRows() ) {
                    if( Basket.IsFinishAttribute( productAttr.AttributeValue ) ) {
                        finishAttribute = productAttr.AttributeValue;
                        break;
                    }
                }
            }

            foreach(PhotoItem photoItem in Photos) {
                if( photoItem.Finish == 0 )
                    photoItem.Finish = finishAttribute;
            }
        }

        public decimal Price
        {
            get { return _price; }
        }
		
		public int AdjustedCount
        {
            get { return _adjustableCount; }
        }

		/// <summary>
		/// A negative max becomes 0 discounted units, and the price is clamped into 0..Price; with
		/// Price 10, AdjustPrice(2, 7) on quantity 5 charges two units at 7 and three at 10.
		/// </summary>
		internal void AdjustPrice( int max, decimal price ) {
			_adjustableCount = Math.Max( max, 0 );
			if( price > Price )
				_adjustedPrice = Price;
			else
				_adjustedPrice = Math.Max( price, 0 );
		}


		/// <summary>
		/// The object casts test for null without calling back into these operators; two nulls are
		/// equal, and otherwise the result comes from Equals.
		/// </summary>
		public static bool operator == ( BasketItem item1, BasketItem item2 ) {
			if( (object)item1 != null )
				return item1.Equals( item2 );

			return (object)item2 == null;
		}

		public static bool operator != ( BasketItem item1, BasketItem item2 ) {
			if( (object)item1 != null )
				return !(item1.Equals( item2 ));

			return !((object)item2 == null);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public override bool Equals(object obj) {
			if( obj == null || ! (obj is BasketItem) )
				return false;

			// Equality is a case-insensitive comparison of the two GetHash strings.
			return string.Compare( this.GetHash( ), ((BasketItem)obj).GetHash( ), true ) == 0;
		}
		
		/// <summary>
		/// Built once and cached, so later changes to Photos do not change it; product 42 with
		/// photos 7 and 9 gives "PRODUCT4279".
		/// </summary>
		public string GetHash( ) {
			if( _hash == null || _hash.Length == 0 ) {
                if( _product != null ) {
                    _hash = "PRODUCT" + Product.idProduct.ToString( );
                }
                else if( _membership != null ) {
                    _hash = "MEMBERSHIP" + _membership.idMembershipPlan.ToString( );
                }
                else if( _purchasePlan != null ) {
                    _hash = "PURCHASEPLAN" + _purchasePlan.idPurchasePlan.ToString( );
                }

                foreach( PhotoItem item in Photos ) {
                    if( item.Photo != null )
                        _hash += item.Photo.idPhoto;
                    else
                        _hash += item.Filename;
                }

				if( ProductTemplate != null )
					_hash += _id;
            }

			return _hash;
		}

		/// <summary>
		/// Replaces image references that are file paths with photo keys, both in the item's
		/// product template and in each photo's stored template; images marked editable "No" are
		/// left as they are.
		/// </summary>
		public void PrepareForSubmit( ) {
			// Template
			if( ProductTemplate != null ) {
				foreach( PageDefinition page in ProductTemplate.Page ) {
					foreach( ImageContent image in page.ImageContent ) {
						if( string.Compare( image.Image.editable, "No", true ) != 0 ) {
							// look up the photo associated with this image and change the name from the relative path to the photo key
							PhotoDataSet.PhotoRow photoRow = _basket.FindPhotoRow( image.Image.Value );
							// Only rewritten when the basket finds the photo row and that row has
							// a file id.
							if( photoRow != null && ! photoRow.IsidFileNull( ) )
								image.Image.Value = photoRow.idPhoto.ToString( );
						}
					}
				}
			}

			// Get the photo data for photos
			foreach( PhotoItem item in Photos ) {
				if( item.Photo != null && ! item.Photo.IsidFileNull( ) && ! item.Photo.IsTemplateNull( ) ) {
					using( TemplateView templateView = new TemplateView( ) ) {
						templateView.DisableUI = true;
						templateView.FromString( item.Photo.Template );
						foreach( PageDefinition page in templateView.Template.Page ) {
							foreach( ImageContent image in page.ImageContent ) {
								if( string.Compare( image.Image.editable, "No", true ) != 0 ) {
									// replace the filename with this photo's key
									image.Image.Value = item.Photo.idPhoto.ToString( );
								}
							}
						}
						// Writes the edited template back onto the photo row so the submitted data
						// carries the photo keys.
						item.Photo.Template = templateView.ToString( );
					}
				}
			}
		}

        public Template ProductTemplate
        {
            get { return _productTemplate; }
        }
		
		public double Weight
        {
            get { return _product != null ? _product.Weight : 0.0; }
        }
		
		public string Name
        {
            get {
                if( _product != null )
                    return _product.Name;
                else if( _membership != null )
                    return _membership.Name;
                else if( _purchasePlan != null )
                    return _purchasePlan.Name;

                // An item with no product, membership or plan has an empty name.
                return string.Empty;
            }
		}
		
		public PhotoItemCollection Photos
        {
            get {
                // Created on first access, so Photos is never null and the constructors can add to
                // it straight away.
                if( _photos == null )
                    _photos = new PhotoItemCollection( );
                return _photos;
            }
		}
		
        public MembershipPlanDataSet.MembershipPlanRow MembershipPlan
        {
            get { return _membership; }
        }

        public PurchasePlanDataSet.PurchasePlanRow PurchasePlan
        {
            get { return _purchasePlan; }
        }
		
		public ProductDataSet.ProductRow Product
        {
            get { return _product; }
        }
		
		public int Quantity
        {
			get { return _quantity; }
			set {
				// The raw value is compared, so setting 0 on an item already at 1 still stores 1
				// and notifies the basket.
				if( value != _quantity) {
					if( value < 1 ) {
						_quantity = 1;
					}
					else {
						_quantity = value;
					}

					_basket.BasketItemChangedInternal( this );
				}
			}
		}
		
		public double TotalWeight
        {
            get { return Weight * Quantity; }
		}
		
		public decimal ItemDiscount
        {
            // Asks the basket for this product's discount with its second argument false; items
            // without a product report 0.
            get { return _product != null ? _basket.GetProductDiscount( _product, false ) : 0; }
        }
		
		public decimal DiscountTotal
        {
			// Price 10, adjusted 7, Quantity 5, adjustable 2: three units at 10 plus two at 7 make
			// 44, and 50 minus 44 gives a discount of 6.
			get {
				int nonDiscountCount = 0;
				if( _adjustableCount < Quantity ) {
					nonDiscountCount = Quantity - _adjustableCount;
				}

				decimal nonDiscountTotal = nonDiscountCount * Price;
				decimal discountTotal = (Quantity - nonDiscountCount) * _adjustedPrice;

				return Total - (nonDiscountTotal + discountTotal);
			}
		}
		
		public decimal AdjustedTotal
        {
            // Equals the sum of full-price and discounted units, which is 44 in the DiscountTotal
            // example.
            get { return Total - DiscountTotal; }
		}
		
		public decimal Total
        {
			get { return Price * Quantity; }
        }
	}
}
