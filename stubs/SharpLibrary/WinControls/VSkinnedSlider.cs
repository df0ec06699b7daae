// Stand-in for SharpLibrary.WinControls.VSkinnedSlider (SharpLibrary control library, not available):
// a vertical slider drawn from a background bitmap and tracker images (see SkinnedSlider).

namespace SharpLibrary.WinControls
{
	public class VSkinnedSlider : SkinnedSlider
	{
		public VSkinnedSlider() : base(true)
		{
		}
	}
}
