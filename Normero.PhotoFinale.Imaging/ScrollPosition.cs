namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// Where the viewer puts its scroll bars after a zoom or a resize.
	/// </summary>
	public enum ScrollPosition
	{
		/// <summary>
		/// Taken as CenterAroundLastRegion.
		/// </summary>
		Auto,
		/// <summary>
		/// CenterAroundMousePosition when zooming in, CenterAroundLastRegion when zooming out.
		/// </summary>
		Automatic,
		/// <summary>
		/// Keeps the centre of the area shown before in the middle.
		/// </summary>
		CenterAroundLastRegion,
		/// <summary>
		/// Puts the photo point under the mouse in the middle.
		/// </summary>
		CenterAroundMousePosition,
		/// <summary>
		/// Puts the middle of the photo in the middle of the viewer.
		/// </summary>
		CenterInViewer,
	}
}
