using System;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// The holidays the calendar marks: fixed dates and those set by a rule (the nth weekday of a
	/// month, Easter).
	/// </summary>
	internal class Holidays
	{
		/// <summary>
		/// The name of the holiday on the day, null when it is none.
		/// </summary>
		public static string Find(DateTime date)
		{
			int year = date.Year;
			switch (date.Month)
			{
				case 1:
					if (date.Day == 1) return "New Year's Day";
					if (date == NthWeekday(year, 1, DayOfWeek.Monday, 3)) return "Martin Luther King, Jr. Day";
					break;
				case 2:
					if (date.Day == 14) return "Valentine's Day";
					if (date == NthWeekday(year, 2, DayOfWeek.Monday, 3)) return "Presidents' Day";
					break;
				case 3:
					if (date.Day == 17) return "St. Patrick's Day";
					break;
				case 5:
					if (date == NthWeekday(year, 5, DayOfWeek.Sunday, 2)) return "Mother's Day";
					if (date == LastWeekday(year, 5, DayOfWeek.Monday)) return "Memorial Day";
					break;
				case 6:
					if (date == NthWeekday(year, 6, DayOfWeek.Sunday, 3)) return "Father's Day";
					break;
				case 7:
					if (date.Day == 4) return "Independence Day";
					break;
				case 9:
					if (date == NthWeekday(year, 9, DayOfWeek.Monday, 1)) return "Labor Day";
					break;
				case 10:
					if (date == NthWeekday(year, 10, DayOfWeek.Monday, 2)) return "Columbus Day";
					if (date.Day == 31) return "Halloween";
					break;
				case 11:
					if (date.Day == 11) return "Veterans Day";
					if (date == NthWeekday(year, 11, DayOfWeek.Thursday, 4)) return "Thanksgiving Day";
					break;
				case 12:
					if (date.Day == 24) return "Christmas Eve";
					if (date.Day == 25) return "Christmas Day";
					if (date.Day == 31) return "New Year's Eve";
					break;
			}
			if (date == Easter(year)) return "Easter";
			return null;
		}

		/// <summary>
		/// The nth (1 for the first) given weekday of the month.
		/// </summary>
		private static DateTime NthWeekday(int year, int month, DayOfWeek dayOfWeek, int n)
		{
			DateTime first = new DateTime(year, month, 1);
			int offset = ((int)dayOfWeek - (int)first.DayOfWeek + 7) % 7;
			return first.AddDays(offset + 7 * (n - 1));
		}

		private static DateTime LastWeekday(int year, int month, DayOfWeek dayOfWeek)
		{
			DateTime last = new DateTime(year, month, DateTime.DaysInMonth(year, month));
			int offset = ((int)last.DayOfWeek - (int)dayOfWeek + 7) % 7;
			return last.AddDays(-offset);
		}

		/// <summary>
		/// Easter Sunday of the Gregorian calendar (the anonymous Gregorian algorithm).
		/// </summary>
		private static DateTime Easter(int year)
		{
			int a = year % 19;
			int b = year / 100;
			int c = year % 100;
			int d = b / 4;
			int e = b % 4;
			int f = (b + 8) / 25;
			int g = (b - f + 1) / 3;
			int h = (19 * a + b - d - g + 15) % 30;
			int i = c / 4;
			int k = c % 4;
			int l = (32 + 2 * e + 2 * i - h - k) % 7;
			int m = (a + 11 * h + 22 * l) / 451;
			int month = (h + l - 7 * m + 114) / 31;
			int day = ((h + l - 7 * m + 114) % 31) + 1;
			return new DateTime(year, month, day);
		}
	}
}
