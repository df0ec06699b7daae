// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.TextureLoader (no DirectX on Linux):
// reads an image file's size through System.Drawing.
using System.Drawing;
using System.IO;

namespace Microsoft.DirectX.Direct3D
{
	public static class TextureLoader
	{
		public static ImageInformation ImageInformationFromFile(string srcFile)
		{
			using (FileStream stream = File.OpenRead(srcFile))
			using (Image image = Image.FromStream(stream, false, false))
			{
				ImageInformation info;
				info.Width = image.Width;
				info.Height = image.Height;
				return info;
			}
		}
	}
}
