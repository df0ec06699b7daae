// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.BaseTexture and Texture (no DirectX on
// Linux): a texture is one level of ARGB pixels in memory, sampled by the software device.
using System;

namespace Microsoft.DirectX.Direct3D
{
	public abstract class BaseTexture : IDisposable
	{
		internal Surface Level;

		public void Dispose()
		{
			if (Level != null)
			{
				Level.Dispose();
				Level = null;
			}
		}
	}

	public class Texture : BaseTexture
	{
		/// <summary>
		/// Only the top level is made; the slide show asks for one level.
		/// </summary>
		public Texture(Device device, int width, int height, int numLevels, Usage usage, Format format, Pool pool)
		{
			Level = new Surface(width, height);
		}

		public Surface GetSurfaceLevel(int level)
		{
			return new Surface(Level);
		}
	}
}
