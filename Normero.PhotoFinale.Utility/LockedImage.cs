using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// A bitmap's pixels locked in memory and read along a row, one pixel after another.
	/// </summary>
	public class LockedImage
	{
		private Bitmap _bitmap;
		private BitmapData _data;
		private int _x;
		private int _y;

		public LockedImage(Bitmap bitmap, bool readOnly)
		{
			_bitmap = bitmap;
			_data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), readOnly ? ImageLockMode.ReadOnly : ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
		}

		/// <summary>
		/// The pixel at (x, y); the next GetPixelRowNext reads the one to its right.
		/// </summary>
		public Color GetPixelRowStart(int x, int y)
		{
			_x = x;
			_y = y;
			return Read();
		}

		/// <summary>
		/// The next pixel of the row; past the row's end, Color.Empty.
		/// </summary>
		public Color GetPixelRowNext()
		{
			_x++;
			return Read();
		}

		public void Unlock()
		{
			if (_data != null)
			{
				_bitmap.UnlockBits(_data);
				_data = null;
			}
		}

		private Color Read()
		{
			if (_x < 0 || _y < 0 || _x >= _data.Width || _y >= _data.Height)
			{
				return Color.Empty;
			}
			return Color.FromArgb(Marshal.ReadInt32(_data.Scan0, _y * _data.Stride + _x * 4));
		}
	}
}
