using System;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// A span of dates, Start to End; search conditions take it as their content.
	/// </summary>
	public class DateRange
	{
		public DateTime Start;
		public DateTime End;

		public DateRange()
		{
		}

		/// <summary>
		/// Whether the day of the date lies from Start's day to End's day.
		/// </summary>
		internal bool Contains(DateTime date)
		{
			return date.Date >= Start.Date && date.Date <= End.Date;
		}
	}
}
