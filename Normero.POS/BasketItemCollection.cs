using System.Collections;

using Normero.PhotoFinale.Templating;

using Normero.Lab.Entity;

namespace Normero.POS
{
	/// <summary>
	/// Items are keyed by BasketItem.GetHash(), so items with equal hashes share one entry and a
	/// second Add only replaces the quantity.
	/// </summary>
	public class BasketItemCollection : IEnumerable
	{
		/// <summary>
        /// Used to store the collection of items inside the basket
		/// </summary>
        private Hashtable _list;

        /// <summary>
        /// Stores a link back to the basket that this collection 
        /// is associated with.  
        /// </summary>
        private Basket _basket;

		/// <summary>
        /// Create a new instance of the BasketItemCollection for the 
        /// specified basket.
		/// </summary>
        internal BasketItemCollection( Basket basket ) { _basket = basket; }

        /// <summary>
        /// Gets the BasketItem from the collection with the key provides
        /// </summary>
        public BasketItem this[string hash] { get { return (BasketItem)List[hash]; } }

		/// <summary>
        /// Gets the number of items that are currently inside this basket.
		/// </summary>
        public int Count { get { return List.Count; } }

		/// <summary>
        /// Remove all of the items from this basket
		/// </summary>
		public void Clear()
		{
            List.Clear();
            // Clear notifies the basket only through UpdateTotals; BasketItemRemovedInternal is
            // not called for the cleared items.
            _basket.UpdateTotals();
		}

		/// <summary>
        /// Add a new membership BasketItem to this basket.  If the same membership is already in the basket
        /// then its quantity will be replaced.  The membership with the quantity specified will be returned.
		/// </summary>
        public BasketItem Add( MembershipPlanDataSet.MembershipPlanRow membershipPlan, int quantity )
		{
            BasketItem item;

            item = new BasketItem( _basket, membershipPlan, quantity );
            Add( item );
            return item;
		}

		/// <summary>
        /// Add a new product BasketItem to this basket.  If the same product is already in the basket
        /// then its quantity will be replaced.  The product with the quantity specified will be returned.
		/// </summary>
        public BasketItem Add( PurchasePlanDataSet.PurchasePlanRow purchasePlan, int quantity )
        {
            BasketItem item;

            item = new BasketItem( _basket, purchasePlan, quantity );
            Add( item );
            return item;
		}

		/// <summary>
        /// Add a new product BasketItem to this basket.  If the same product is already in the basket
        /// then its quantity will be replaced.  The product with the quantity specified will be returned.
		/// </summary>
        public BasketItem Add( ProductDataSet.ProductRow product, int quantity, string photo )
		{
            return Add( product, quantity, photo, null );
		}

        /// <summary>
        /// Add a new product BasketItem to this basket.  If the same product is already in the basket
        /// then its quantity will be replaced.  The product with the quantity specified will be returned.
        /// </summary>
        public BasketItem Add( ProductDataSet.ProductRow product, int quantity, string photo, Template template )
        {
            // A null or empty photo gives an item with no photos rather than one with an empty
            // filename.
            if( photo != null && photo.Length > 0 )
                return Add( product, quantity, new string[]{ photo }, template );

            return Add( product, quantity, new string[ 0 ], template );
        }

        /// <summary>
        /// Add a new product BasketItem to this basket.  If the same product is already in the basket
        /// then its quantity will be replaced.  The product with the quantity specified will be returned.
        /// </summary>
        public BasketItem Add( ProductDataSet.ProductRow product, int quantity, string[] photos, Template template )
        {
            BasketItem item;

            item = new BasketItem( _basket, product, photos, quantity, template );
            Add( item );
            return item;
        }

        /// <summary>
        /// Add a new product BasketItem to this basket.  If the same product is already in the basket
        /// then its quantity will be replaced.  The product with the quantity specified will be returned.
        /// </summary>
        public BasketItem Add( ProductDataSet.ProductRow product, int quantity, PhotoDataSet.PhotoRow[] photos, Template template )
        {
            BasketItem item;

            item = new BasketItem( _basket, product, photos, quantity, template );
            Add( item );
            return item;
        }

        /// <summary>
        /// Add a new product BasketItem to this basket.  If the same product is already in the basket
        /// then its quantity will be replaced.  The product with the quantity specified will be returned.
        /// </summary>
        public BasketItem Add( ProductDataSet.ProductRow product, int quantity, PhotoDataSet.PhotoRow[] photos )
        {
            BasketItem item;

            item = new BasketItem( _basket, product, photos, quantity );
            Add( item );
            return item;
        }
        
        /// <summary>
		/// Add an existing item to this basket.  If the same basket item 
        /// (via the basket items hash) is already bought the new one will replace
        /// the existing one
		/// </summary>
		public void Add( BasketItem item )
		{
            // When an equal item is already held, the argument is not stored. Only its Quantity is
            // copied onto the held item, and BasketItemAddedInternal is not called. The Add
            // overloads still return the new instance, so later changes to that returned item
            // don't reach the basket.
            if( Contains( item ) )
            {
                //Get around ambiguity between two hash tables at access time
                BasketItem existingItem = this[ item.GetHash() ];

                // Quantity is replaced, not summed: adding 2 and then 3 of the same item leaves 3.
                existingItem.Quantity = item.Quantity;
            }
            else
            {
                List.Add( item.GetHash(), item );

                _basket.BasketItemAddedInternal( item );
            }
		}

        /// <summary>
        /// Removes a BasketItem from the shopping
        /// </summary>
        public void Remove( string hash )
        {
            BasketItem item;

            // Hashtable returns null for an unknown key, so removing a hash that isn't present
            // does nothing.
            item = this[ hash ];

            if( item != null )
                Remove( item );
        }

		/// <summary>
        /// Remove an existing BasketItem from the basket
		/// </summary>
		public void Remove( BasketItem item )
		{
            // The stored instance is removed and reported to the basket, and it may differ from
            // the argument when only the hashes match.
            if( Contains( item ) )
            {
                //Get around ambiguity between two hash tables at access time
                BasketItem existingItem = this[ item.GetHash() ];

                //Do the actual removal
                List.Remove( existingItem.GetHash() );
                
                _basket.BasketItemRemovedInternal( existingItem );
            }
		}

		/// <summary>
        /// Returns whether a specified BasketItem is in
        /// this collection
		/// </summary>
		public bool Contains( BasketItem item ) { return List.ContainsKey( item.GetHash() ); }

        /// <summary>
        /// Property to allow lazy creation of the hashtable
        /// </summary>
        protected Hashtable List
        {
            get
            {
                // Created on first access; members go through List rather than _list so they never
                // see null.
                if( _list == null )
                    _list = new Hashtable();

                return _list;
            }
        }

        /// <summary>
        /// Yields the items only, in Hashtable order rather than the order they were added. Adding
        /// or removing items while enumerating throws InvalidOperationException.
        /// </summary>
        public IEnumerator GetEnumerator() { return List.Values.GetEnumerator(); }
	}
}
