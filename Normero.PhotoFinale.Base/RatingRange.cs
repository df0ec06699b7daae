using System;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// Ratings from Start to End stars; search conditions on ratings take it as their content.
	/// </summary>
	public class RatingRange
	{
		public int Start;
		public int End;

		public RatingRange()
		{
		}
	}
}
