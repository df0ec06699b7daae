/*
 * Three prepayment rules, and an unset value, 0, means RequiredAlways.
 */
namespace Normero.Lab.Entity {
	public enum PrePaymentRule {
		RequiredAlways = 0,
		RequiredNever = 1,
		RequiredOnlyForShippedOrders = 2,
	}
}
