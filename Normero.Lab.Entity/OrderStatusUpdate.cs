namespace Normero.Lab.Entity {
	/// <summary>
	/// A change of an order's status, as the lab reports it.
	/// </summary>
	public class OrderStatusUpdate {
	}
}
