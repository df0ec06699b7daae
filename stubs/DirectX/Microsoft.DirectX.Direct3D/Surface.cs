// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Surface (no DirectX on Linux): a block
// of 32-bit ARGB pixels in memory that the software device draws into and the loaders fill.
using System;

namespace Microsoft.DirectX.Direct3D
{
	public class Surface : IDisposable
	{
		internal readonly int Width;
		internal readonly int Height;
		internal int[] Pixels;
		/// <summary>
		/// False for a surface that only refers to pixels owned by a texture or a device.
		/// </summary>
		private readonly bool m_bOwnsPixels;

		internal Surface(int width, int height)
		{
			Width = width;
			Height = height;
			Pixels = new int[width * height];
			m_bOwnsPixels = true;
		}

		internal Surface(Surface owner)
		{
			Width = owner.Width;
			Height = owner.Height;
			Pixels = owner.Pixels;
			m_bOwnsPixels = false;
		}

		public void Dispose()
		{
			if (m_bOwnsPixels)
			{
				Pixels = null;
			}
		}
	}
}
