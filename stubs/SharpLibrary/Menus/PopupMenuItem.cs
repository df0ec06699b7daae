// Stand-in for SharpLibrary.Menus.PopupMenuItem (SharpLibrary control library, not available):
// an item of a PopupMenu, raising Click when chosen.

using System;

namespace SharpLibrary.Menus
{
	public class PopupMenuItem
	{
		private string _text = "";

		public event EventHandler Click;

		/// <summary>
		/// The item's text; an ampersand marks the access key.
		/// </summary>
		public string Text
		{
			get { return _text; }
			set { _text = value ?? ""; }
		}

		internal void PerformClick()
		{
			if (Click != null)
			{
				Click(this, EventArgs.Empty);
			}
		}
	}
}
