/*
 * Checks the calendar view: two photos dated 12 March 2019 and one dated 8 May 2019. The month and
 * year controls are painted into bitmaps through OnPaint and searched for the dark blue that marks
 * dates with photos. Date ranges are then selected and the resulting PhotoArchive.QueryItems are
 * compared. The helpers reach private fields and handlers through OrderUser.Field and
 * OrganiseApp.Call, and each selection is preceded by ClearQuery.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using PhotoFinale.Tests.Order;
using Xunit;

namespace PhotoFinale.Tests.Organise
{
	[Collection("PhotoArchive")]
	public class CalendarTests
	{
		[Fact]
		public void MarksTheDaysAndMonthsWithPhotosAndSelectsThem()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = OrganiseApp.AddFolder("calendar", 3);
				OrganiseApp.Photo(folder, "a.jpg").DateTaken = new DateTime(2019, 3, 12, 9, 30, 0);
				OrganiseApp.Photo(folder, "b.jpg").DateTaken = new DateTime(2019, 3, 12, 16, 0, 0);
				OrganiseApp.Photo(folder, "c.jpg").DateTaken = new DateTime(2019, 5, 8);
				// The DateTaken values are set before InvalidateDateRange and before the calendar
				// is read.
				PhotoArchive.InvalidateDateRange();
				CalendarView calendar = mainForm.calendarView;
				CalendarViewLayout layout = OrderUser.Field<CalendarViewLayout>(calendar, "calendarViewLayout");

				// months: the days with photos are drawn in the dark blue of days with photos
				calendar.DisplayMode = CalendarDisplayMode.Months;
				PhotoCalendarMonth march = Find<PhotoCalendarMonth>(layout, new DateTime(2019, 3, 1));
				Bitmap drawn = Draw(march);
				Assert.True(Marked(drawn, Cell(march, 12)));
				Assert.False(Marked(drawn, Cell(march, 13)));
				Assert.True(Marked(Draw(Find<PhotoCalendarMonth>(layout, new DateTime(2019, 5, 1))), Cell(Find<PhotoCalendarMonth>(layout, new DateTime(2019, 5, 1)), 8)));

				// years: the months with photos
				calendar.DisplayMode = CalendarDisplayMode.Years;
				PhotoCalendarYear year = Find<PhotoCalendarYear>(layout, new DateTime(2019, 1, 1));
				PhotoCalendarRegion[] months = OrderUser.Field<PhotoCalendarRegion[]>(year, "_month");
				drawn = Draw(year);
				// The month regions are zero-based: 2 is March, 3 is April and 4 is May.
				Assert.True(Marked(drawn, months[2].Rect));
				Assert.False(Marked(drawn, months[3].Rect));
				Assert.True(Marked(drawn, months[4].Rect));

				// selecting a day shows its photos (a click on the calendar clears the query first)
				calendar.DisplayMode = CalendarDisplayMode.Months;
				PhotoArchive.ClearQuery();
				calendar.Selection.StartDate = new DateTime(2019, 3, 12);
				calendar.Selection.EndDate = new DateTime(2019, 3, 12);
				Assert.Equal(new[] { "a.jpg", "b.jpg" }, Shown());

				// and a month in the year view
				calendar.DisplayMode = CalendarDisplayMode.Years;
				PhotoArchive.ClearQuery();
				calendar.Selection.StartDate = new DateTime(2019, 5, 1);
				calendar.Selection.EndDate = new DateTime(2019, 5, 31);
				Assert.Equal(new[] { "c.jpg" }, Shown());
				calendar.DisplayMode = CalendarDisplayMode.Months;

				// a selection over three years shows the photos of the year in the middle
				PhotoArchive.ClearQuery();
				// The range runs from December 2018 to January 2020 and covers all of 2019, so all
				// three photos are shown.
				calendar.Selection.StartDate = new DateTime(2018, 12, 1);
				calendar.Selection.EndDate = new DateTime(2020, 1, 31);
				Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, Shown());
			});
		}

		private static T Find<T>(Control layout, DateTime date) where T : Control
		{
			foreach (Control control in layout.Controls)
			{
				T calendar = control as T;
				// Date is read by reflection because T is any Control. The match is an exact
				// DateTime, so a month is looked up by its first day at midnight. When no control
				// matches, an exception is thrown.
				if (calendar != null && (DateTime)calendar.GetType().GetProperty("Date").GetValue(calendar, null) == date)
				{
					return calendar;
				}
			}
			throw new InvalidOperationException("no calendar for " + date.ToShortDateString());
		}

		private static Rectangle Cell(PhotoCalendarMonth month, int day)
		{
			foreach (PhotoCalendarCell cell in OrderUser.Field<PhotoCalendarCell[]>(month, "_cell"))
			{
				// cell.Date holds the day number compared with day, and the first cell with that
				// number wins.
				if (cell.Date == day)
				{
					return cell.Rect;
				}
			}
			throw new InvalidOperationException("no cell for day " + day);
		}

		private static Bitmap Draw(Control calendar)
		{
			Bitmap bitmap = new Bitmap(calendar.Width, calendar.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// The white background ensures that only what OnPaint draws can count as marked.
				g.Clear(Color.White);
				OrganiseApp.Call(calendar, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, calendar.Size)));
			}
			return bitmap;
		}

		/// <summary>
		/// Whether the area holds text in the dark blue (0, 78, 152) that marks dates with photos,
		/// rather than only the grey (146, 155, 179) of the others.
		/// </summary>
		private static bool Marked(Bitmap bitmap, Rectangle area)
		{
			// The loops are clipped to the bitmap. Dark blue (0, 78, 152) passes, since R 0 < 100,
			// B 152 > 120 and B−R 152 > 60. Grey (146, 155, 179) fails on R ≥ 100.
			for (int x = area.Left; x < area.Right && x < bitmap.Width; x++)
			{
				for (int y = area.Top; y < area.Bottom && y < bitmap.Height; y++)
				{
					Color color = bitmap.GetPixel(x, y);
					if (color.R < 100 && color.B > 120 && color.B - color.R > 60)
					{
						return true;
					}
				}
			}
			return false;
		}

		private static string[] Shown()
		{
			List<string> names = new List<string>();
			foreach (PhotoInfo photoInfo in PhotoArchive.QueryItems)
			{
				names.Add(photoInfo.FileName);
			}
			// The ordinal sort makes the comparison independent of query order.
			names.Sort(StringComparer.Ordinal);
			return names.ToArray();
		}
	}
}
