namespace GarlaRa
{
	/// <summary>
	/// Has no fields or members; constructing it has no effect.
	/// </summary>
	public class LowSystem {
		public LowSystem() {
		}
	}
}
