// Stand-in for SharpLibrary.WinControls.MultilineListBoxSubItem (SharpLibrary control library, not
// available): one further line of text under an item of a MultilineListBox.

using System.Drawing;

namespace SharpLibrary.WinControls
{
	public class MultilineListBoxSubItem
	{
		private string _text = "";
		private FontStyle _fontStyle = FontStyle.Regular;

		public string Text
		{
			get { return _text; }
			set { _text = value ?? ""; }
		}

		public FontStyle FontStyle
		{
			get { return _fontStyle; }
			set { _fontStyle = value; }
		}
	}
}
