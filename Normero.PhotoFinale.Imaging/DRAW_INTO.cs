namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// How the edge of the viewer's operation rectangle blends into what is around it; the viewer
	/// passes it as the image box's feather value. NONE: a hard edge, no feathering.
	/// </summary>
	public enum DRAW_INTO
	{
		NONE = 0,
	}
}
