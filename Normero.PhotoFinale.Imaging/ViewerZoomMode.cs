namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// The viewer knows two modes: the whole photo fitted to the viewer, or a zoom set by hand
	/// with scroll bars. The callers name them in several ways; each other name stands for one of
	/// the two.
	/// </summary>
	public enum ViewerZoomMode
	{
		FitToViewer,
		Manual,

		Fit = FitToViewer,
		FitToScreen = FitToViewer,
		FitToSize = FitToViewer,
		FitImageToView = FitToViewer,

		Actual = Manual,
		Custom = Manual,
		SingleImage = Manual,
	}
}
