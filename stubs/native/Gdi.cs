// Stands in for the part of the Windows GDI and user32 that reaches the screen or a
// System.Drawing object, beside the native stand-in libpfnative.so (pfnative.c): it registers
// the callbacks through which a BitBlt to a window is drawn with System.Drawing and ShowWindow
// shows or hides a Windows Forms control, and it turns the stand-in's small bitmap and DC handles
// into System.Drawing objects (for other stand-ins, and where Image.FromHbitmap or
// Graphics.FromHdc would take them on Windows), and a System.Drawing bitmap into a bitmap of the
// stand-in (where Bitmap.GetHbitmap would give one).

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NativeStandIn
{
	public static class Gdi
	{
		private delegate int PaintCallback(IntPtr hwnd, int x, int y, int width, int height, IntPtr hbitmap, int sourceX, int sourceY);
		private delegate int ShowCallback(IntPtr hwnd, int command);

		// kept here so the collector leaves the delegates the native side holds
		private static readonly PaintCallback paint = Paint;
		private static readonly ShowCallback show = Show;

		// keeps each bitmap FromHdc wraps alive as long as its Graphics
		private static readonly ConditionalWeakTable<Graphics, Bitmap> targets = new ConditionalWeakTable<Graphics, Bitmap>();

		[DllImport("libpfnative.so")]
		private static extern void pf_set_window_callbacks(PaintCallback paint, ShowCallback show);

		[DllImport("libpfnative.so")]
		private static extern bool pf_bitmap_info(IntPtr hbitmap, out int width, out int height, out int bitsPerPixel, out int stride, out int topDown, out IntPtr bits);

		[DllImport("libpfnative.so")]
		private static extern IntPtr pf_dc_bitmap(IntPtr hdc);

		[StructLayout(LayoutKind.Sequential)]
		private struct BITMAPINFOHEADER
		{
			public int biSize;
			public int biWidth;
			public int biHeight;
			public short biPlanes;
			public short biBitCount;
			public int biCompression;
			public int biSizeImage;
			public int biXPelsPerMeter;
			public int biYPelsPerMeter;
			public int biClrUsed;
			public int biClrImportant;
		}

		[DllImport("libpfnative.so")]
		private static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFOHEADER bmi, uint usage, out IntPtr bits, IntPtr section, uint offset);

		/// <summary>
		/// Hands the window callbacks to the native stand-in when the assembly is loaded. Without
		/// the library beside the assembly there is nothing to register with.
		/// </summary>
		[ModuleInitializer]
		internal static void Register()
		{
			try
			{
				pf_set_window_callbacks(paint, show);
			}
			catch (TypeLoadException)
			{
			}
		}

		/// <summary>
		/// A System.Drawing copy of a bitmap of the stand-in.
		/// </summary>
		public static Bitmap FromHbitmap(IntPtr hbitmap)
		{
			using (Bitmap pixels = Wrap(hbitmap))
			{
				return pixels.Clone(new Rectangle(0, 0, pixels.Width, pixels.Height), pixels.PixelFormat);
			}
		}

		/// <summary>
		/// A new 32-bit bitmap of the stand-in holding a copy of the pixels of a System.Drawing
		/// bitmap (where Bitmap.GetHbitmap would give a GDI bitmap on Windows); the caller owns it.
		/// </summary>
		public static IntPtr GetHbitmap(Bitmap bitmap)
		{
			BITMAPINFOHEADER bih = new BITMAPINFOHEADER();
			bih.biSize = Marshal.SizeOf(typeof(BITMAPINFOHEADER));
			bih.biWidth = bitmap.Width;
			bih.biHeight = -bitmap.Height;
			bih.biPlanes = 1;
			bih.biBitCount = 32;
			IntPtr bits;
			IntPtr hbitmap = CreateDIBSection(IntPtr.Zero, ref bih, 0, out bits, IntPtr.Zero, 0);
			if (hbitmap == IntPtr.Zero)
			{
				throw new ArgumentException("The bitmap can't be made.", "bitmap");
			}
			using (Bitmap target = Wrap(hbitmap))
			using (Graphics graphics = Graphics.FromImage(target))
			{
				graphics.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
			}
			return hbitmap;
		}

		/// <summary>
		/// A Graphics that draws straight into the 32-bit bitmap selected into a memory DC of the
		/// stand-in.
		/// </summary>
		public static Graphics FromHdc(IntPtr hdc)
		{
			IntPtr hbitmap = pf_dc_bitmap(hdc);
			if (hbitmap == IntPtr.Zero)
			{
				throw new ArgumentException("Not a memory DC of the native stand-in.", "hdc");
			}
			Bitmap target = Wrap(hbitmap);
			if (target.PixelFormat != PixelFormat.Format32bppRgb)
			{
				target.Dispose();
				throw new NotSupportedException("Only 32-bit bitmaps can be drawn on.");
			}
			Graphics graphics = Graphics.FromImage(target);
			targets.Add(graphics, target);
			return graphics;
		}

		/// <summary>
		/// A Bitmap over the pixels of a bitmap of the stand-in, without copying them.
		/// </summary>
		private static Bitmap Wrap(IntPtr hbitmap)
		{
			int width, height, bitsPerPixel, stride, topDown;
			IntPtr bits;
			if (!pf_bitmap_info(hbitmap, out width, out height, out bitsPerPixel, out stride, out topDown, out bits))
			{
				throw new ArgumentException("Not a bitmap of the native stand-in.", "hbitmap");
			}
			PixelFormat format = bitsPerPixel == 32 ? PixelFormat.Format32bppRgb : PixelFormat.Format24bppRgb;
			if (topDown != 0)
			{
				return new Bitmap(width, height, stride, format, bits);
			}
			return new Bitmap(width, height, -stride, format, bits + (height - 1) * stride);
		}

		/// <summary>
		/// Draws the area of a bitmap that a BitBlt copies to a window on that window.
		/// </summary>
		private static int Paint(IntPtr hwnd, int x, int y, int width, int height, IntPtr hbitmap, int sourceX, int sourceY)
		{
			try
			{
				using (Bitmap source = Wrap(hbitmap))
				using (Graphics graphics = Graphics.FromHwnd(hwnd))
				{
					graphics.DrawImage(source, new Rectangle(x, y, width, height), sourceX, sourceY, width, height, GraphicsUnit.Pixel);
				}
				return 1;
			}
			catch (Exception)
			{
				// an exception must not cross back into native code; the BitBlt fails instead
				return 0;
			}
		}

		/// <summary>
		/// Shows the control of a window (hides it for SW_HIDE, 0); returns whether it was
		/// visible.
		/// </summary>
		private static int Show(IntPtr hwnd, int command)
		{
			try
			{
				Control control = Control.FromHandle(hwnd);
				if (control == null)
				{
					return 0;
				}
				bool wasVisible = control.Visible;
				control.Visible = command != 0;
				return wasVisible ? 1 : 0;
			}
			catch (Exception)
			{
				return 0;
			}
		}
	}
}
