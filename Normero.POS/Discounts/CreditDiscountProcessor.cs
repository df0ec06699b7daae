using Normero.Lab.Entity;

namespace Normero.POS.Discounts
{
    /// <summary>
    /// Covers product items from prepaid credits, first the customer's purchase plans and then
    /// multi-packs in the same basket, and adjusts each item for the quantity covered.
    /// </summary>
    public class CreditDiscountProcessor :  IDiscountProcessor
    {
        public CreditDiscountProcessor() { }

        /// <summary>
        /// Both plan tables are rolled back to their last accepted values first, so each run
        /// deducts from the original balances. Without this, processing the same basket again would
        /// use the credits a second time.
        /// </summary>
        public void ProcessBasket( Basket basket )
        {
            //Reject changes made to the PurchasePlan tables
            foreach( PurchasePlanDataSet.PurchasePlanRow row in basket.ApplicationDefinition.PurchasePlans )
                row.RejectChanges();

            //Reject changes made to the UserPurchasePlan tables
            foreach( UserDataSet.UserPurchasePlanRow row in basket.User.PurchasePlans )
                row.RejectChanges();

            int quantity;
            // Credits left in a multi-pack: a pack of 10 prints bought twice, with 12 already
            // used, gives 20 - 12 = 8.
            int quantityFilledFromMultiple;
            
            //Loop through the different items in the basket
            foreach( BasketItem basketItem in basket.Items )
            {
                //Only proceed if this item is a product
                if( basketItem.Product != null )
                {
                    //Keep track of how much we've filled up on this order
                    int quantityFilled = 0;
                    // The customer's own credits are drawn first; only the shortfall is looked for
                    // in multi-packs bought in this basket.
                    int quantityRequired = basketItem.Quantity;

                    //Loop through the users different purchase plans, to see if we can use any of his purchase plan credits on
                    //this item
                    foreach( UserDataSet.UserPurchasePlanRow userPurchasePlan in basket.User.PurchasePlans )
                    {
                        //Check if this credit is for the same product as this basketItem
                        if( userPurchasePlan.idProduct == basketItem.Product.idProduct )
                        {
                            //Check if there is enough credits on this plan to justify the purchase
                            if( (userPurchasePlan.QuantityRemaining - quantityRequired) >= 0 )
                            {
                                //Yes so add the amount required to the amount filled, and remove this amount from the amount remaining
                                quantityFilled += quantityRequired;
                                // The deduction is made on the row itself, so items processed
                                // later in this loop see less credit. When credit runs short,
                                // which item gets it depends on the enumeration order of
                                // basket.Items.
                                userPurchasePlan.QuantityRemaining -= quantityRequired;
                            }
                            else
                            {
                                //No so take as much away as possible
                                quantityFilled += userPurchasePlan.QuantityRemaining;
                                // Partial fill: with 3 credits left and 5 required, 3 are filled,
                                // the plan drops to 0 and the other 2 are sought from the next
                                // matching plan.
                                userPurchasePlan.QuantityRemaining = 0;
                            }

                            //Check if this item is now filled
                            if( quantityFilled == basketItem.Quantity ) break;

                            //Otherwise, calculate the quantity remaining to be filled
                            quantityRequired = basketItem.Quantity - quantityFilled;
                        }
                    }

                    //Check whether we need to look for other purchase plan quantities before we buy full price
                    if( quantityFilled < basketItem.Quantity )
                    {
                        //Calculate how much we still need
                        quantity = basketItem.Quantity - quantityFilled;
                       

                        //Loop through the other bought purchase plans in this basket, to see if this purchase plan can fill some of the items here.
                        foreach (BasketItem boughtBasketItem in basket.Items)
                        {
                            //Check that this basket item was a Multi pack
                            if (boughtBasketItem.PurchasePlan != null && boughtBasketItem.PurchasePlan.idProduct == basketItem.Product.idProduct)
                            {
                                //Work out how many are contained in this multi-pack
                                quantityFilledFromMultiple = boughtBasketItem.PurchasePlan.Quantity * boughtBasketItem.Quantity;

                                //Work out how many of this multipack have already been used
                                int QuantityUsed = boughtBasketItem.PurchasePlan.QuantityUsed;

                                //Calculate how many are left
                                quantityFilledFromMultiple -= QuantityUsed;

                                //Check that we need to use some of these to fill up this item
                                if (quantityFilledFromMultiple - quantity >= 0)
                                {
                                    //No so add the amount required to the amount filled, and remove this amount from the amount remaining
                                    quantityFilled += quantity;

                                    //Modify the QuantityFilled from the PurchasePlan
                                    boughtBasketItem.PurchasePlan.QuantityUsed += quantity;
                                }
                                else
                                {
                                    //Yes so add all of these to the filled quantity, and mark the purchased plan to show that we've
                                    //used all of these.

                                    quantityFilled += quantityFilledFromMultiple;

                                    //Modify the QuantityFilled from the PurchasePlan
                                    boughtBasketItem.PurchasePlan.QuantityUsed += quantityFilledFromMultiple;
                                }
                            }
                        }
                    }

                    //Check if we need to adjust the basket item
                    if (quantityFilled > 0)
                    {
                        //Change the Product Basket Item
                        basketItem.AdjustPrice(quantityFilled, 0.0m);
                    }
                }
            }
        }
    }
}
