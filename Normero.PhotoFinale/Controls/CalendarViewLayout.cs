/*
 * Shows a vertical, scrollable stack of month or year calendar controls and turns the shared
 * calendar selection into a photo archive query filter. Setting DisplayMode, or a date range
 * change in the archive, clears the stack and builds it again. Every child calendar shares one
 * PhotoCalendarSelection. When that selection changes, the control raises SelectionChanged and
 * runs PhotoArchive.Query. The query's per-item callback tests each photo's date against the
 * selection, and QueryEnd repaints.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale.Controls
{
	public class CalendarViewLayout : UserControl
	{
		private const int PageMarginX = 1;    // the horizontal gap between the page margin borer and the page text.
		private const int PageMarginY = 5;    // the vertical gap between the page margin borer and the page text.
		private const int CalendarMarginY = 10;    // the vertical gap between months.
		/// <summary>
		/// Distance in pixels from the top or bottom edge within which a drag over the control
		/// scrolls it, by DragScrollStep pixels per DragOver event.
		/// </summary>
		private const int DragScrollMargin = 20;
		private const int DragScrollStep = 15;

		public delegate void SelectionChangedEventHandler(PhotoCalendarSelection photoCalendarSelection);
		public event SelectionChangedEventHandler SelectionChanged;
		
		/// <summary>
		/// Holds every calendar control created by the two builders, year controls included, so
		/// RemoveDateControls can remove and dispose them.
		/// </summary>
		private ArrayList monthList = new ArrayList();
		private CalendarDisplayMode _displayMode = CalendarDisplayMode.Months;
        private PhotoCalendarSelection _selection = new PhotoCalendarSelection();
		/// <summary>
		/// A DateTaken value-range condition whose content is _dateRange; PhotoArchive_QueryItem
		/// updates that same DateRange object in place, so the condition follows the current
		/// selection.
		/// </summary>
		private SearchCondition _searchCondition;
		private DateRange _dateRange;

		public CalendarViewLayout()
		{
			InitializeComponent();

			// disable background flicker
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);

            this.AutoScroll = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AllowDrop = true;

			_searchCondition = new SearchCondition();
			_searchCondition.Object = ConditionObject.DateTaken;
			_searchCondition.Operator = ConditionOperator.ValueRange;
			_dateRange = new DateRange();
			_searchCondition.SetContent(_dateRange);

			_selection.SelectionChanged += new Normero.PhotoFinale.Controls.PhotoCalendarSelection.SelectionChangedEventHandler(_selection_SelectionChanged);
			// PhotoArchive events are static, so these handlers run for every archive query, not
			// only queries this control starts.
			PhotoArchive.QueryItem += new Normero.PhotoFinale.Base.PhotoArchive.QueryItemHandler(this.PhotoArchive_QueryItem);
			PhotoArchive.QueryEnd += new Normero.PhotoFinale.Base.PhotoArchive.QueryEndHandler(this.PhotoArchive_QueryEnd);
			PhotoArchive.DateRangeChanged += new Normero.PhotoFinale.Base.PhotoArchive.DateRangeChangedHandler(PhotoArchive_DateRangeChangedHandler);
		}

		public PhotoCalendarSelection Selection { get { return _selection; } }

		protected void InitializeMonthsDisplay()
		{
			try
			{
				SuspendLayout();
				RemoveDateControls();
				
				// First control sits 5 pixels from the top; each later Top is the previous Top
				// plus its height and CalendarMarginY.
				int pos = 5;
				PhotoCalendarMonth monthCalendar;
				
				// Build Empty Calendar
				if (PhotoArchive.DateRange.End.Year == 1)
				{
					// Create Calendars 
					for (DateTime date = DateTime.Today.AddMonths(-12); date <= DateTime.Today; date = date.AddMonths(1))
					{
						// An End year of 1 means the archive range is an unset DateTime; the loop
						// then builds 13 months, from a year ago up to this month, oldest first.
						monthCalendar = new PhotoCalendarMonth();
						monthCalendar.Left = PageMarginX;
						monthCalendar.Top = pos;
						monthCalendar.Date = new DateTime(date.Year, date.Month, 1);
						monthCalendar.Name = "photoCalendar" + pos;
						monthCalendar.PhotoCalendarSelection = _selection;
						monthCalendar.DragOver += new DragEventHandler(photoCalendar_DragOver);

						monthList.Add(monthCalendar);
						Controls.Add(monthCalendar);

						// Adjust for next position
						pos += ControlHackedHeight(monthCalendar) + CalendarMarginY;
					}
				}
				else // Leave gap for current month rollover
				{
					// The config value is unboxed as decimal first because unboxing must match the
					// stored type exactly.
					int advanceMonths = (int)(decimal)Config.GetValue("Calendar Advance Months");
					// Pinning the day to 28 means AddMonths never clamps, so month steps stay
					// even. Example: End 2020-03-15 with 2 advance months gives 2020-05-28.
					DateTime month = new DateTime(PhotoArchive.DateRange.End.Year, PhotoArchive.DateRange.End.Month, 28);
					month = month.AddMonths(advanceMonths);

					TimeSpan timeSpan = month - PhotoArchive.DateRange.Start;
					// Ranges shorter than 62 days get three extra months on top, so a small
					// archive still shows several calendars.
					if (timeSpan.Days < 2 * 31)
						month = month.AddMonths(3);

					// Builds newest first and stops one month before Start's month. Example: Start
					// 2020-01-10 gives bound 2019-12-10, so 2019-12-28 is built and 2019-11-28 is
					// not.
					while (month >= PhotoArchive.DateRange.Start.AddMonths(-1))
					{
						monthCalendar = new PhotoCalendarMonth();
						monthCalendar.Left = PageMarginX;
						monthCalendar.Top = pos;
						monthCalendar.Date = new DateTime(month.Year, month.Month, 1);
						monthCalendar.Name = "photoCalendar" + pos;
						monthCalendar.PhotoCalendarSelection = _selection;
						monthCalendar.DragOver += new DragEventHandler(photoCalendar_DragOver);

						monthList.Add(monthCalendar);
						Controls.Add(monthCalendar);

						// Adjust for next position
						pos += ControlHackedHeight(monthCalendar) + CalendarMarginY;
						month = month.AddMonths(-1);
					}
				}
			}
			finally
			{
				ResumeLayout(false);
			}
		}

		/// <summary>
		/// While _firstLoadHack is set, the control's Height is overwritten with 0.8 of itself (200
		/// becomes 160) before being returned for positioning; the DisplayMode setter clears the
		/// flag after its build.
		/// </summary>
		protected int ControlHackedHeight(Control photoCalendar)
		{
			if (_firstLoadHack)
			{
				float fHeight = photoCalendar.Height * this._firstLoadHackScale; //0.8
				photoCalendar.Height = (int)fHeight;
			} 

			return photoCalendar.Height;
		}

		protected void InitializeYearsDisplay()
		{
			try
			{
				SuspendLayout();
				RemoveDateControls();
				
				int pos = 5;
				PhotoCalendarYear yearCalendar;
				
				// Build Empty Calendar
				if (PhotoArchive.DateRange.End.Year == 1)
				{
					// Create Calendars 
					for (DateTime date = DateTime.Today.AddYears(-6); date <= DateTime.Today; date = date.AddYears(1))
					{
						// Empty archive: seven year calendars, six years ago through this year,
						// oldest first.
						yearCalendar = new PhotoCalendarYear();
						yearCalendar.Left = PageMarginX;
						yearCalendar.Top = pos;
						yearCalendar.Date = new DateTime(date.Year, 1, 1);
						yearCalendar.Name = "photoCalendar" + pos;
						yearCalendar.PhotoCalendarSelection = _selection;
						yearCalendar.DragOver += new DragEventHandler(photoCalendar_DragOver);

						monthList.Add(yearCalendar);
						Controls.Add(yearCalendar);

						// Adjust for next position
						pos += ControlHackedHeight(yearCalendar) + CalendarMarginY;
					}
				}
				else
				{
					int advanceMonths = (int)(decimal)Config.GetValue("Calendar Advance Months");
					DateTime month = new DateTime(PhotoArchive.DateRange.End.Year, PhotoArchive.DateRange.End.Month, 28);
					month = month.AddMonths(advanceMonths);

					// Unlike months mode there is no short-range padding. Example: End 2021-06
					// with 0 advance months and Start 2018-03-01 gives years 2021 down to 2017,
					// five controls.
					while (month >= PhotoArchive.DateRange.Start.AddYears(-1))
					{
						yearCalendar = new PhotoCalendarYear();
						yearCalendar.Left = PageMarginX;
						yearCalendar.Top = pos;
						yearCalendar.Date = new DateTime(month.Year, 1, 1);
						yearCalendar.Name = "photoCalendar" + pos;
						yearCalendar.PhotoCalendarSelection = _selection;
						yearCalendar.DragOver += new DragEventHandler(photoCalendar_DragOver);

						monthList.Add(yearCalendar);
						Controls.Add(yearCalendar);

						// Adjust for next position
						pos += ControlHackedHeight(yearCalendar) + CalendarMarginY;
						month = month.AddYears(-1);
					}
				}
			}
			finally
			{
				ResumeLayout(false);
			}
		}

		/// <summary>
		/// Must run before each rebuild, or old calendars would stay on screen beside the new ones.
		/// </summary>
		protected void RemoveDateControls()
		{
			foreach (Control control in monthList)
			{
				Controls.Remove(control);
				control.Dispose();
			}

			monthList.Clear();
		}
		
		// Layout top down
		public CalendarDisplayMode DisplayMode
		{
			set 
			{
				try
				{
					_displayMode = value;
					// Below 120 DPI the height scaling is skipped even on the first build; the
					// finally block clears the flag either way, so later rebuilds never scale.
					if (_firstLoadHack &&  App.Data.SystemDpi < 120)
					{
						_firstLoadHack = false;
					}
					
					if (_displayMode == CalendarDisplayMode.Months)
						InitializeMonthsDisplay();
					else
						InitializeYearsDisplay();
				}
				finally
				{
					_firstLoadHack = false;
				}

			}
			get { return _displayMode; }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		private bool _firstLoadHack = true;
		private float _firstLoadHackScale = 0.8f;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AllowDrop = true;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Name = "CalendarViewLayout";
            this.Size = new System.Drawing.Size(461, 630);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarViewLayout_MouseDown);

		}

		protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
		{
			// Default drag cursors are turned off, and no cursor is set here.
			e.UseDefaultCursors = false;
		}
		protected override void OnDragOver(DragEventArgs e)
		{
			DragScroll(e.X, e.Y);
		}

		/// <summary>
		/// Child calendars cover most of the panel, so their DragOver also drives scrolling.
		/// </summary>
		private void photoCalendar_DragOver(object sender, DragEventArgs e)
		{
			DragScroll(e.X, e.Y);
		}
		
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// Wheel steps are enlarged by a quarter, e.g. a delta of 120 becomes 150.
			int scrollStep = (int)(e.Delta * 1.25f);
			MouseEventArgs mouseEventArgs = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, scrollStep);
			base.OnMouseWheel(mouseEventArgs);
		}
		
		protected void DragScroll(int x, int y)
		{
			// x and y arrive in screen coordinates and are converted to client coordinates for the
			// edge tests.
			Point pos = this.PointToClient(new Point(x,y));
			if (pos.Y < DragScrollMargin)
			{
				Point curPos = this.AutoScrollPosition;
				// AutoScrollPosition reads back negative and is set with positive values, so a
				// read of -100 becomes 85, scrolling up 15 pixels; the bottom case gives 115.
				curPos.Y = -1 * (curPos.Y + DragScrollStep);
				this.AutoScrollPosition = curPos;
			}
			if (pos.Y > Height - DragScrollMargin)
			{
				Point curPos = this.AutoScrollPosition;
				curPos.Y = -1 * (curPos.Y - DragScrollStep);
				this.AutoScrollPosition = curPos;
			}
		}

		private void _selection_SelectionChanged(PhotoCalendarSelection photoCalendarSelection)
		{
			// Selection changes during startup are ignored: no event and no query.
			if (!App.Data.MainForm.StartupCompletePrimaryThread)
				return;

			if (this.SelectionChanged != null)
				this.SelectionChanged(_selection);

			PhotoArchive.Query();
		}

		private bool PhotoArchive_QueryItem(PhotoInfo photoInfo)
		{
			// A clear selection rejects every photo.
			if (_selection.IsClear)
				return false;

			_dateRange.Start = _selection.StartDate;
			_dateRange.End = _selection.EndDate;

			DateTime date;
			// The time of day is dropped so the selection tests compare dates only. Months mode
			// matches by selected day, years mode by selected month.
			date = new DateTime(photoInfo.DateTaken.Year, photoInfo.DateTaken.Month, photoInfo.DateTaken.Day);
			if (_displayMode == CalendarDisplayMode.Months)
				return _selection.IsDaySelected(date);
			else
				return _selection.IsMonthSelected(date);
		}

		private void PhotoArchive_DateRangeChangedHandler()
		{
			// Rebuilds in the current mode so the stack covers the new archive range.
			if (_displayMode == CalendarDisplayMode.Months)
				InitializeMonthsDisplay();
			else
				InitializeYearsDisplay();
		}

		private void CalendarViewLayout_MouseDown(object sender, MouseEventArgs e)
		{
			// A click on the background clears the query, selects all in the navigation control
			// and queries again.
			Focus();
			PhotoArchive.ClearQuery();
			App.Data.MainForm.NavigationControl.SelectAll();
			PhotoArchive.Query();
		}

		private void PhotoArchive_QueryEnd()
		{
			// Repaints once the query has finished.
			this.Refresh();
		}
		
		
	}
}
