// Stand-in for SharpLibrary.WinControls.DropDownCloseMode (SharpLibrary control library, not available):
// when a drop-down closes by itself.

namespace SharpLibrary.WinControls
{
	public enum DropDownCloseMode
	{
		/// <summary>Closes when another window is activated.</summary>
		Normal,
		/// <summary>Closes when the hosted control is clicked, or another window is activated.</summary>
		SingleClick,
		/// <summary>Closes when the mouse leaves the drop-down.</summary>
		MouseLeave,
		/// <summary>Closes when the mouse moves off the drop-down.</summary>
		MouseMove,
		/// <summary>Closes when the drop-down loses the focus.</summary>
		LostFocus,
		/// <summary>Closes when the mouse leaves the drop-down and is not over the parent control.</summary>
		MouseOutCloseNoOnControlPoint
	}
}
