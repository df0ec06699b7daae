/*
 * Re-prices basket items that haven't been adjusted yet, using the product's quantity tiers and
 * the basket-wide total quantity of that product.
 */
namespace Normero.POS.Discounts {
	using Normero.Lab.Entity;
	
	public class PriceTierDiscountProcessor : IDiscountProcessor {
		public PriceTierDiscountProcessor() { }
	
		public void ProcessBasket(Basket basket) {
			foreach (BasketItem item in basket.Items) {
				if ((item.Product != null) && (item.AdjustedCount == 0)) {
					int productQuantity = basket.GetProductQuantity(item.Product.idProduct);
					ProductDataSet.ProductPriceTierRow[] priceTiers = item.Product.GetProductPriceTierRows();
					
					// Tiers are checked in the order returned. Each tier whose minimum is met
					// re-prices the item, and the loop stops at the first tier not met. With
					// minimums 10 and 50 and a total of 30, the 10 tier's price applies.
					foreach (ProductDataSet.ProductPriceTierRow tierRow in priceTiers) {
						if (productQuantity >= tierRow.Minimum) {
							item.AdjustPrice(item.Quantity, tierRow.Price);
						}
						else {
							break;
						}
					}
				}
			}
		}
	}
}
