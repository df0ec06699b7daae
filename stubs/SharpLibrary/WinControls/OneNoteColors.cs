// Stand-in for the OneNote-style tab colours of SharpLibrary.WinControls.TabControlEx (SharpLibrary
// control library, not available). The stand-in draws plain WinForms tabs and keeps these.

using System.Drawing;

namespace SharpLibrary.WinControls
{
	public class OneNoteColors
	{
		public Color DarkColor { get; set; }
		public Color DarkDarkColor { get; set; }
		public Color FillColor { get; set; }
		public Color LightColor { get; set; }
		public Color LightLightColor { get; set; }
	}
}
