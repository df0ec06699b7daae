using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// Image helpers: fitting sizes, copies, drop shadows and the outline of an image.
	/// </summary>
	public class ImageUtil
	{
		/// <summary>
		/// The size, keeping its aspect ratio, that fits inside the constraint; a size already
		/// inside it is returned as it is (never enlarged).
		/// </summary>
		public static Size FitRectangleInside(Size constraint, Size size)
		{
			return FitRectangleInside((SizeF)constraint, (SizeF)size);
		}

		public static Size FitRectangleInside(SizeF constraint, SizeF size)
		{
			if (size.Width <= constraint.Width && size.Height <= constraint.Height)
			{
				return Size.Round(size);
			}
			float scale = Math.Min(constraint.Width / size.Width, constraint.Height / size.Height);
			return new Size(Math.Max(1, (int)Math.Round(size.Width * scale)), Math.Max(1, (int)Math.Round(size.Height * scale)));
		}

		/// <summary>
		/// The size, keeping the aspect ratio of size, that just fits the target, larger or
		/// smaller.
		/// </summary>
		public static Size FitRectangleWithAspectRatio(Size target, Size size)
		{
			float scale;
			return FitRectangleWithAspectRatio(target, size, out scale);
		}

		/// <summary>
		/// As above; scale is the factor applied to size.
		/// </summary>
		public static Size FitRectangleWithAspectRatio(Size target, Size size, out float scale)
		{
			scale = Math.Min((float)target.Width / size.Width, (float)target.Height / size.Height);
			return new Size(Math.Max(1, (int)Math.Round(size.Width * scale)), Math.Max(1, (int)Math.Round(size.Height * scale)));
		}

		/// <summary>
		/// "4.9" for 2560 x 1920.
		/// </summary>
		public static string MegaPixelsString(int width, int height)
		{
			return ((double)width * height / 1000000.0).ToString("0.0");
		}

		/// <summary>
		/// The screen's resolution in dots per inch (96 when there is no screen to ask).
		/// </summary>
		public static int GetDpi()
		{
			try
			{
				using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
				{
					return (int)g.DpiX;
				}
			}
			catch (Exception)
			{
				return 96;
			}
		}

		/// <summary>
		/// A new 32-bit bitmap holding the image.
		/// </summary>
		public static Bitmap Copy(Image image)
		{
			return Copy(image, image.Size);
		}

		/// <summary>
		/// A new 32-bit bitmap of the given size holding the image scaled to it.
		/// </summary>
		public static Bitmap Copy(Image image, Size size)
		{
			Bitmap copy = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(copy))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
				g.DrawImage(image, new Rectangle(0, 0, size.Width, size.Height));
			}
			return copy;
		}

		/// <summary>
		/// A transparent bitmap of the given size with the image fitted, centred, inside a one
		/// pixel margin (icons).
		/// </summary>
		public static Bitmap CopyWithMargin(Image image, Size size)
		{
			Bitmap copy = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
			Size inside = FitRectangleWithAspectRatio(new Size(size.Width - 2, size.Height - 2), image.Size);
			using (Graphics g = Graphics.FromImage(copy))
			{
				g.Clear(Color.Transparent);
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(image, new Rectangle((size.Width - inside.Width) / 2, (size.Height - inside.Height) / 2, inside.Width, inside.Height));
			}
			return copy;
		}

		/// <summary>
		/// Fills a rounded rectangle with the brush over a soft shadow: the shadow is moved by the
		/// offsets, starts at shadowAlpha and fades out over shadowWidth pixels.
		/// </summary>
		public static void DrawDropShadowRoundRect(Graphics g, Brush brush, float x, float y, float width, float height, float radius, float shadowOffsetX, float shadowOffsetY, int shadowAlpha, float shadowWidth)
		{
			SmoothingMode smoothing = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			int steps = Math.Max(1, (int)Math.Ceiling(shadowWidth));
			for (int i = steps; i >= 1; i--)
			{
				int alpha = shadowAlpha / (i + 1);
				using (SolidBrush shadow = new SolidBrush(Color.FromArgb(alpha, Color.Black)))
				using (GraphicsPath path = RoundRect(x + shadowOffsetX - i + 1, y + shadowOffsetY - i + 1, width + 2 * (i - 1), height + 2 * (i - 1), radius + i - 1))
				{
					g.FillPath(shadow, path);
				}
			}
			using (GraphicsPath path = RoundRect(x, y, width, height, radius))
			{
				g.FillPath(brush, path);
			}
			g.SmoothingMode = smoothing;
		}

		/// <summary>
		/// Draws the text with a grey shadow one pixel below and to the right.
		/// </summary>
		public static void DrawDropShadowString(Graphics g, string text, Font font, Brush brush, RectangleF rectangle, StringFormat format)
		{
			RectangleF shadowRectangle = rectangle;
			shadowRectangle.Offset(1, 1);
			using (SolidBrush shadow = new SolidBrush(Color.FromArgb(128, Color.Black)))
			{
				g.DrawString(text, font, shadow, shadowRectangle, format);
			}
			g.DrawString(text, font, brush, rectangle, format);
		}

		/// <summary>
		/// The outline of the image's visible pixels (alpha above zero), as rows of rectangles, to
		/// shape a window like the image.
		/// </summary>
		public static GraphicsPath GraphicsPathFromImage(Bitmap image)
		{
			GraphicsPath path = new GraphicsPath();
			BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			try
			{
				int[] row = new int[image.Width];
				for (int y = 0; y < image.Height; y++)
				{
					Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, image.Width);
					int start = -1;
					for (int x = 0; x <= image.Width; x++)
					{
						bool visible = x < image.Width && ((uint)row[x] >> 24) != 0;
						if (visible && start < 0)
						{
							start = x;
						}
						else if (!visible && start >= 0)
						{
							path.AddRectangle(new Rectangle(start, y, x - start, 1));
							start = -1;
						}
					}
				}
			}
			finally
			{
				image.UnlockBits(data);
			}
			return path;
		}

		private static GraphicsPath RoundRect(float x, float y, float width, float height, float radius)
		{
			GraphicsPath path = new GraphicsPath();
			float diameter = Math.Min(radius * 2, Math.Min(width, height));
			if (diameter <= 0)
			{
				path.AddRectangle(new RectangleF(x, y, width, height));
				return path;
			}
			path.AddArc(x, y, diameter, diameter, 180, 90);
			path.AddArc(x + width - diameter, y, diameter, diameter, 270, 90);
			path.AddArc(x + width - diameter, y + height - diameter, diameter, diameter, 0, 90);
			path.AddArc(x, y + height - diameter, diameter, diameter, 90, 90);
			path.CloseFigure();
			return path;
		}
	}
}
