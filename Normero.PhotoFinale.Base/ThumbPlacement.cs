using System;
using System.Drawing;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// Where a photo's thumbnail was drawn in a browser.
	/// </summary>
	public class ThumbPlacement
	{
		public PhotoInfo PhotoInfo;
		public Rectangle Bounds;

		public ThumbPlacement(PhotoInfo photoInfo, Rectangle bounds)
		{
			PhotoInfo = photoInfo;
			Bounds = bounds;
		}
	}
}
