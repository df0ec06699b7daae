namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// What a drag on the SelectionTool does: nothing while the selection is floating (set and
	/// waiting), resize it by a handle, or move it whole.
	/// </summary>
	public enum SelectionMode
	{
		Floating,
		HandleResizing,
		Moving,
	}
}
