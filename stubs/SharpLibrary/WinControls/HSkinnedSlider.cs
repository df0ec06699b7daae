// Stand-in for SharpLibrary.WinControls.HSkinnedSlider (SharpLibrary control library, not available):
// a horizontal slider drawn from a background bitmap and tracker images (see SkinnedSlider).

namespace SharpLibrary.WinControls
{
	public class HSkinnedSlider : SkinnedSlider
	{
		public HSkinnedSlider() : base(false)
		{
		}
	}
}
