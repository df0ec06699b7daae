// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.ImageInformation (no DirectX on
// Linux): the size of an image file, as TextureLoader.ImageInformationFromFile reads it.
namespace Microsoft.DirectX.Direct3D
{
	public struct ImageInformation
	{
		public int Width;
		public int Height;
	}
}
