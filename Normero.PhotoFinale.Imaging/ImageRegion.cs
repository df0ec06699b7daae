/*
 * Pairs a saved image piece with the rectangle it was copied from, for RegionCommand undo.
 */
#region

using System.Drawing;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// Summary description for ImageRegion.
	/// </summary>
	public class ImageRegion
	{
		public PFImage Image;
		public Rectangle Rect;

		public ImageRegion(Rectangle rect, PFImage image)
		{
			Rect = rect;
			Image = image;
		}
	}
}
