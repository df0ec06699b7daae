using System.Windows.Forms;

namespace Normero.PhotoFinale.Slideshow
{
	/// <summary>
	/// The panel that the slide show player renders its frames on.
	/// </summary>
	public class SlidePanelControl : Panel
	{
	}
}
