namespace Normero.POS
{
	/// <summary>
	/// The applications a dealer's definition is loaded for (the application id of
	/// <see cref="Basket.Load(string, int)"/>).
	/// </summary>
	public sealed class Brand
	{
		/// <summary>
		/// Photo Finale, the id the order wizard loads its definition under.
		/// </summary>
		public const int PhotoFinale = 2;

		private Brand()
		{
		}
	}
}
