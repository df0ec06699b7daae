using System;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// The list views' display styles the program uses, as System.Windows.Forms.View values.
	/// </summary>
	public static class View
	{
		public const System.Windows.Forms.View Details = System.Windows.Forms.View.Details;
	}
}
