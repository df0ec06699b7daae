// Stand-in for the footer settings of SharpLibrary.WinControls.NavigationBar (SharpLibrary control
// library, not available). The stand-in bar has no options menu, so the setting is only kept.

namespace SharpLibrary.WinControls
{
	public class NavigationBarFooterSettings
	{
		private bool _showNavigationPaneOptionsMenuItem = true;

		public bool ShowNavigationPaneOptionsMenuItem
		{
			get { return _showNavigationPaneOptionsMenuItem; }
			set { _showNavigationPaneOptionsMenuItem = value; }
		}
	}
}
