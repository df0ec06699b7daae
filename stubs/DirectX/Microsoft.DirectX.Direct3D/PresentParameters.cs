// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.PresentParameters (no DirectX on
// Linux): the presentation settings the slide show gives the device.
namespace Microsoft.DirectX.Direct3D
{
	public class PresentParameters
	{
		public bool Windowed;
		public SwapEffect SwapEffect;
		public bool EnableAutoDepthStencil;
		public DepthFormat AutoDepthStencilFormat;
	}
}
