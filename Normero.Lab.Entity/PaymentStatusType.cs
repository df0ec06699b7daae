namespace Normero.Lab.Entity {
	/// <summary>
	/// The state of an order payment, stored as its number in the OrderPayment row.
	/// </summary>
	public enum PaymentStatusType {
		Approved = 0,
	}
}
