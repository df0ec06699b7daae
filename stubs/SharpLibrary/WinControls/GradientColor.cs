// Stand-in for SharpLibrary.WinControls.GradientColor (SharpLibrary control library, not available):
// the start and end colours of a gradient a control paints.

using System.Drawing;

namespace SharpLibrary.WinControls
{
	public class GradientColor
	{
		private Color _start;
		private Color _end;

		public GradientColor(Color start, Color end)
		{
			_start = start;
			_end = end;
		}

		public Color Start
		{
			get { return _start; }
			set { _start = value; }
		}

		public Color End
		{
			get { return _end; }
			set { _end = value; }
		}
	}
}
