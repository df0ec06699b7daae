namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// Summary description for GridRegion.
	/// </summary>
	public class GridRegion
	{
		/// <summary>
		/// X and Y are tile indices, not pixels.
		/// </summary>
		public PFImage Image;
		public int X;
		public int Y;

		public GridRegion(int x, int y, PFImage image)
		{
			X = x;
			Y = y;
			Image = image;
		}
	}
}
