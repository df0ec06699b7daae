// Stand-in for SharpLibrary.WinControls.MultilineListBoxItem (SharpLibrary control library, not
// available): an item of a MultilineListBox, its own text on the first line and its sub-items on the
// lines below.

using System.Collections.Generic;
using System.Drawing;

namespace SharpLibrary.WinControls
{
	public class MultilineListBoxItem
	{
		private string _text = "";
		private FontStyle _fontStyle = FontStyle.Regular;
		private readonly SubItemCollection _subItems = new SubItemCollection();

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

		public SubItemCollection SubItems
		{
			get { return _subItems; }
		}

		/// <summary>
		/// An object the item stands for.
		/// </summary>
		public object Item { get; set; }

		/// <summary>
		/// The caller's own data.
		/// </summary>
		public object Tag { get; set; }

		public class SubItemCollection : List<MultilineListBoxSubItem>
		{
		}
	}
}
