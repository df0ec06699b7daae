// Part of the stand-in for the PolyImageProLib imaging COM server (no COM under Mono).
// The server takes in bitmaps by their GDI handle and draws into GDI device contexts; this class
// does both through the Windows GDI calls (gdi32), which under Mono reach the native stand-in
// (stubs/native) through the program's dllmap.
namespace PolyImageProLib
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;

	internal static class Gdi
	{
		private const uint SRCCOPY = 0x00CC0020;
		private const uint DIB_RGB_COLORS = 0;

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

		[DllImport("gdi32.dll")]
		private static extern int GetDIBits(IntPtr hdc, IntPtr hbmp, uint uStartScan, uint cScanLines, byte[] lpvBits, ref BITMAPINFOHEADER lpbi, uint uUsage);
		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateCompatibleDC(IntPtr hdc);
		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFOHEADER pbmi, uint iUsage, out IntPtr ppvBits, IntPtr hSection, uint dwOffset);
		[DllImport("gdi32.dll")]
		private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
		[DllImport("gdi32.dll")]
		private static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);
		[DllImport("gdi32.dll")]
		private static extern int DeleteDC(IntPtr hdc);
		[DllImport("gdi32.dll")]
		private static extern int DeleteObject(IntPtr hObject);

		/// <summary>
		/// A top-down 32 bits per pixel header of the given size.
		/// </summary>
		private static BITMAPINFOHEADER Header(int width, int height)
		{
			BITMAPINFOHEADER bih = new BITMAPINFOHEADER();
			bih.biSize = Marshal.SizeOf(typeof(BITMAPINFOHEADER));
			bih.biWidth = width;
			bih.biHeight = -height;
			bih.biPlanes = 1;
			bih.biBitCount = 32;
			return bih;
		}

		/// <summary>
		/// Copies the pixels of a bitmap handle into a new opaque 32 bits per pixel Bitmap; null
		/// when the handle is no bitmap.
		/// </summary>
		public static Bitmap FromHBitmap(IntPtr hBitmap)
		{
			IntPtr hdc = CreateCompatibleDC(IntPtr.Zero);
			try
			{
				// Without a buffer, GetDIBits fills in the bitmap's size.
				BITMAPINFOHEADER size = new BITMAPINFOHEADER();
				size.biSize = Marshal.SizeOf(typeof(BITMAPINFOHEADER));
				if (GetDIBits(hdc, hBitmap, 0, 0, null, ref size, DIB_RGB_COLORS) == 0 || size.biWidth <= 0 || size.biHeight == 0)
					return null;

				int width = size.biWidth;
				int height = Math.Abs(size.biHeight);
				BITMAPINFOHEADER bih = Header(width, height);
				byte[] pixels = new byte[width * height * 4];
				if (GetDIBits(hdc, hBitmap, 0, (uint)height, pixels, ref bih, DIB_RGB_COLORS) == 0)
					return null;

				// GDI leaves the fourth byte of each pixel unused; the image is opaque.
				for (int i = 3; i < pixels.Length; i += 4)
					pixels[i] = 255;
				return Pixels.ToBitmap(pixels, width, height);
			}
			finally
			{
				DeleteDC(hdc);
			}
		}

		/// <summary>
		/// Draws the bitmap one to one into the device context with its top left corner at x, y.
		/// </summary>
		public static bool Draw(Bitmap bitmap, IntPtr hdc, int x, int y)
		{
			int width = bitmap.Width;
			int height = bitmap.Height;
			BITMAPINFOHEADER bih = Header(width, height);
			IntPtr bits;
			IntPtr hDib = CreateDIBSection(hdc, ref bih, DIB_RGB_COLORS, out bits, IntPtr.Zero, 0);
			if (hDib == IntPtr.Zero || bits == IntPtr.Zero)
				return false;

			byte[] pixels = Pixels.FromBitmap(bitmap);
			Marshal.Copy(pixels, 0, bits, pixels.Length);

			IntPtr hdcSource = CreateCompatibleDC(hdc);
			IntPtr old = SelectObject(hdcSource, hDib);
			int result = BitBlt(hdc, x, y, width, height, hdcSource, 0, 0, SRCCOPY);
			SelectObject(hdcSource, old);
			DeleteDC(hdcSource);
			DeleteObject(hDib);
			return result != 0;
		}
	}
}
