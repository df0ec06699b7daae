/*
 * Two discount kinds, Percent and Dollar, and an unset value means Percent.
 */
namespace Normero.Lab.Entity {
	public enum DiscountType {
		Percent = 0,
		Dollar = 1,
  }
}
