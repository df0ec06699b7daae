// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.SurfaceLoader (no DirectX on Linux):
// fills surfaces from image files and from other surfaces, and saves a surface as an image file,
// through System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Microsoft.DirectX.Direct3D
{
	public static class SurfaceLoader
	{
		/// <summary>
		/// Loads the source rectangle of the image file into the whole surface, scaled to fit it.
		/// </summary>
		public static void FromFile(Surface surface, string srcFile, Rectangle srcRect, Filter filter, int colorKey)
		{
			using (Image image = Image.FromFile(srcFile))
			using (Bitmap bmp = new Bitmap(surface.Width, surface.Height, PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.InterpolationMode = (filter == Filter.None) ? InterpolationMode.NearestNeighbor : InterpolationMode.HighQualityBilinear;
					g.PixelOffsetMode = PixelOffsetMode.Half;
					using (ImageAttributes attr = new ImageAttributes())
					{
						// Keeps the edge pixels from blending with the transparent outside.
						attr.SetWrapMode(WrapMode.TileFlipXY);
						g.DrawImage(image, new Rectangle(0, 0, surface.Width, surface.Height),
							srcRect.X, srcRect.Y, srcRect.Width, srcRect.Height, GraphicsUnit.Pixel, attr);
					}
				}
				BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				try
				{
					for (int y = 0; y < surface.Height; ++y)
					{
						Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), surface.Pixels, y * surface.Width, surface.Width);
					}
				}
				finally
				{
					bmp.UnlockBits(data);
				}
			}
		}

		/// <summary>
		/// Copies the source rectangle of the source surface into the top left corner of the
		/// destination, pixel for pixel; the part of the destination it does not cover is left as
		/// it was.
		/// </summary>
		public static void FromSurface(Surface destSurface, Surface srcSurface, Rectangle srcRect, Filter filter, int colorKey)
		{
			Rectangle rc = Rectangle.Intersect(srcRect, new Rectangle(0, 0, srcSurface.Width, srcSurface.Height));
			int width = Math.Min(rc.Width, destSurface.Width - (rc.X - srcRect.X));
			int height = Math.Min(rc.Height, destSurface.Height - (rc.Y - srcRect.Y));
			for (int y = 0; y < height; ++y)
			{
				Array.Copy(srcSurface.Pixels, (rc.Y + y) * srcSurface.Width + rc.X,
					destSurface.Pixels, (rc.Y - srcRect.Y + y) * destSurface.Width + (rc.X - srcRect.X), width);
			}
		}

		public static void Save(string destFile, ImageFileFormat destFormat, Surface srcSurface)
		{
			using (Bitmap bmp = Device.ToBitmap(srcSurface))
			{
				bmp.Save(destFile, ImageFormat.Bmp);
			}
		}
	}
}
