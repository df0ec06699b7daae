namespace GarlaRa
{
	/// <summary>
	/// Has no fields; constructing it has no effect.
	/// </summary>
	public partial class LowSystem {
		public LowSystem() {
		}
	}
}
