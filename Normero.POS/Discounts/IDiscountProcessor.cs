/*
 * Contract for code that applies discounts by working on a whole basket.
 */
namespace Normero.POS.Discounts {
	public interface IDiscountProcessor
    {
		void ProcessBasket( Basket basket );
	}
}
