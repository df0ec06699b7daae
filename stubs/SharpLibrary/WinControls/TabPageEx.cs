// Stand-in for SharpLibrary.WinControls.TabPageEx (SharpLibrary control library, not available):
// a page of a TabControlEx; Title is the tab's text.

using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class TabPageEx : TabPage
	{
		private int _tabFixedWidth = -1;

		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		public string Tooltip
		{
			get { return ToolTipText; }
			set { ToolTipText = value; }
		}

		/// <summary>
		/// A fixed width for the tab, or -1 to fit the title.
		/// </summary>
		public int TabFixedWidth
		{
			get { return _tabFixedWidth; }
			set { _tabFixedWidth = value; }
		}
	}
}
