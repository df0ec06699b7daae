/*
 * Declares three ordinal values, First, Second and Third, backed by 0, 1 and 2.
 */
namespace Normero.PhotoFinale.Order
{
	public enum ExpressProduct
	{
		First,
		Second,
		Third,
	}
}
