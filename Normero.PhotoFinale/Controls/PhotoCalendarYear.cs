/*
 * Draws one year as a two-column grid of twelve month cells under a centred year title, and turns
 * mouse and drag input on those cells into date ranges. Setting Date fills each cell's first and
 * last day. OnPaint highlights the months that the shared PhotoCalendarSelection reports as
 * selected, and bolds months that have photos in the archive. A plain left click stores the hit
 * month, or the whole year when the title is clicked, in the selection and starts a drag carrying
 * it; shift-click moves only the end date. Dropping a photo collection on a cell re-dates each
 * photo and re-runs the archive query.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero;

#endregion

namespace Normero.PhotoFinale.Controls
{
	public class PhotoCalendarYear : Control
	{
		#region Constructor
		public PhotoCalendarYear()
		{
			// InitializeComponent turns on AllowDrop, which the drag-over and drop overrides need
			// in order to receive drags at all.
			InitializeComponent();

			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);

			_monthNames = new string[]{"January","February","March","April","May","June","July","August","September","October","November","December"};

			// Field initializers run before this body, so _calendarWidth is already 162 here and
			// the title hit area is (30, 2, 102, 19), centred over the 162-pixel card.
			_yearTextRect = new Rectangle(30,2,_calendarWidth-60, CellHeight);

			_month[0] = new PhotoCalendarRegion();
			_month[1] = new PhotoCalendarRegion();
			_month[2] = new PhotoCalendarRegion();
			_month[3] = new PhotoCalendarRegion();
			_month[4] = new PhotoCalendarRegion();
			_month[5] = new PhotoCalendarRegion();
			_month[6] = new PhotoCalendarRegion();
			_month[7] = new PhotoCalendarRegion();
			_month[8] = new PhotoCalendarRegion();
			_month[9] = new PhotoCalendarRegion();
			_month[10] = new PhotoCalendarRegion();
			_month[11] = new PhotoCalendarRegion();

			// Even indices go in the left column and odd ones in the right, so January and
			// February share a row. Rows step by 16 pixels while cells are 19 high, so
			// neighbouring rows overlap by 3 pixels. In that overlap DateFromPoint returns the
			// earlier month: y = 41 at x = 10 lies in both January (24 to 42) and March (40 to 58)
			// and yields January.
			_month[0].Rect = new Rectangle(Column1left, FirstDateRowY, CellWidth, CellHeight);
            _month[2].Rect = new Rectangle(Column1left, 40, CellWidth, CellHeight);
            _month[4].Rect = new Rectangle(Column1left, 56, CellWidth, CellHeight);
            _month[6].Rect = new Rectangle(Column1left, 72, CellWidth, CellHeight);
            _month[8].Rect = new Rectangle(Column1left, 88, CellWidth, CellHeight);
            _month[10].Rect = new Rectangle(Column1left, 104, CellWidth, CellHeight);
			_month[1].Rect = new Rectangle(Column2left, FirstDateRowY, CellWidth, CellHeight);
			_month[3].Rect = new Rectangle(Column2left, 40, CellWidth, CellHeight);
			_month[5].Rect = new Rectangle(Column2left, 56, CellWidth, CellHeight);
			_month[7].Rect = new Rectangle(Column2left, 72, CellWidth, CellHeight);
			_month[9].Rect = new Rectangle(Column2left, 88, CellWidth, CellHeight);
			_month[11].Rect = new Rectangle(Column2left, 104, CellWidth, CellHeight);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Painting and every mouse and drag handler call into this selection directly, so it must
		/// be assigned before the control paints or takes input.
		/// </summary>
		public PhotoCalendarSelection PhotoCalendarSelection
		{ 
			get
			{
				return _selection;
			}
			set
			{
				_selection = value;
			}
		}

		[Browsable(true)]
		public DateTime Date
		{
			get
			{ 
				return _date; 
			}
			set
			{ 
				// Only the year of the value is used; the month cells always cover the whole of
				// that year.
				_date = value; 
				
				// Here, calculate properties that may have changed.
				
				_calendarWidth = 162;
                _calendarHeight = 130;
				// The control ends up 167 by 135 while the rounded card is drawn at 162 by 130.
				this.Width = _calendarWidth + 5;
				this.Height = _calendarHeight + 5;

				_month[0].StartDate = new DateTime(_date.Year, 1, 1);
				_month[0].EndDate = new DateTime(_date.Year, 1, 31);
				_month[1].StartDate = new DateTime(_date.Year, 2, 1);
				// DaysInMonth gives 29 in leap years and 28 otherwise; every EndDate is midnight
				// at the start of the month's last day.
				_month[1].EndDate = new DateTime(_date.Year, 2, DateTime.DaysInMonth(_date.Year, 2));
				_month[2].StartDate = new DateTime(_date.Year, 3, 1);
				_month[2].EndDate = new DateTime(_date.Year, 3, 31);
				_month[3].StartDate = new DateTime(_date.Year, 4, 1);
				_month[3].EndDate = new DateTime(_date.Year, 4, 30);
				_month[4].StartDate = new DateTime(_date.Year, 5, 1);
				_month[4].EndDate = new DateTime(_date.Year, 5, 31);
				_month[5].StartDate = new DateTime(_date.Year, 6, 1);
				_month[5].EndDate = new DateTime(_date.Year, 6, 30);
				_month[6].StartDate = new DateTime(_date.Year, 7, 1);
				_month[6].EndDate = new DateTime(_date.Year, 7, 31);
				_month[7].StartDate = new DateTime(_date.Year, 8, 1);
				_month[7].EndDate = new DateTime(_date.Year, 8, 31);
				_month[8].StartDate = new DateTime(_date.Year, 9, 1);
				_month[8].EndDate = new DateTime(_date.Year, 9, 30);
				_month[9].StartDate = new DateTime(_date.Year, 10, 1);
				_month[9].EndDate = new DateTime(_date.Year, 10, 31);
				_month[10].StartDate = new DateTime(_date.Year, 11, 1);
				_month[10].EndDate = new DateTime(_date.Year, 11, 30);
				_month[11].StartDate = new DateTime(_date.Year, 12, 1);
				_month[11].EndDate = new DateTime(_date.Year, 12, 31);
			}
		}

		#endregion
		
		#region Visual Properties
		const int CalendarLeft = 0;
		const int CalendarTop = 0;
		const int CellWidth = 72;
		const int CellHeight = 19;
		const int RowHeight = 16;
		const int Column1left = 7;
		const int Column2left = 91;
        const int FirstDateRowY = 24;
        const int YearTextY = 3;

		/// <summary>
		/// Hit area for the year title; a click or drop here selects January 1 to December 31.
		/// </summary>
		private Rectangle		_yearTextRect;
        private int _calendarHeight = 130;
		private int _calendarWidth = 162;
		#endregion
		
		#region private Fields
		private DateTime	_date;
		private string[]	_monthNames;
		/// <summary>
		/// Indexed by month number minus one. Rect is fixed in the constructor, while StartDate and
		/// EndDate keep their defaults until Date is set.
		/// </summary>
		private PhotoCalendarRegion[]	_month = new PhotoCalendarRegion[12];
		private PhotoCalendarSelection _selection;
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// PhotoCalendarYear
			// 
			this.AllowDrop = true;
			this.Name = "PhotoCalendarYear";
		}
		#endregion

		#region Overriden Event Methods
		protected override void OnPaint (PaintEventArgs e)
		{
			SolidBrush yearDotBrush = null;
			SolidBrush monthDotBrush = null;
			Font calendarTitleFont = null;
			Font dateFont = null;
			Font monthActiveFont = null;
			int fontSize = 8;

			try
			{
				// At 120 DPI or more the fonts are scaled by 0.8: the title drops from 10 to 8
				// points and the month names from 8 to 6.4 points.
				if (App.Data.SystemDpi >= 120)
				{
					float scaleFactor = 0.8F;
					calendarTitleFont = new Font("Verdana",(10*scaleFactor), FontStyle.Bold);
					dateFont = new Font("Verdana",(fontSize*scaleFactor), FontStyle.Regular);
					monthActiveFont = new Font("Verdana",(fontSize*scaleFactor), FontStyle.Bold);
				}
				else
				{
					calendarTitleFont = new Font("Verdana",(10), FontStyle.Bold);
					dateFont = new Font("Verdana",(fontSize), FontStyle.Regular);
					monthActiveFont = new Font("Verdana",(fontSize), FontStyle.Bold);
				}

				yearDotBrush = new SolidBrush(Color.FromArgb(146,155,179));
				monthDotBrush = new SolidBrush(Color.FromArgb(0,78,152));

				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

				// vertically center the text.
				StringFormat	Format = new StringFormat();
				Format.LineAlignment = StringAlignment.Center;

				ImageUtil.DrawDropShadowRoundRect(e.Graphics, Brushes.White, 0,0,_calendarWidth,_calendarHeight, 8 , 1.7F , 1.7F , 120 , 2.0F);

				SizeF size = e.Graphics.MeasureString(_date.Year.ToString(), calendarTitleFont);
				// Centres the year: with a measured width of 40 the x position is 1 + (162 - 40) /
				// 2 = 62.
				e.Graphics.DrawString(_date.Year.ToString(), calendarTitleFont, yearDotBrush, 1+((_calendarWidth-size.Width)/2), YearTextY);
				
				foreach (PhotoCalendarRegion dtr in _month)
				{
					// The orange fill is drawn before the month name, so the text stays on top of
					// it.
					if (_selection.IsMonthSelected(dtr.StartDate))
					{ 
						e.Graphics.FillRectangle(Brushes.DarkOrange, dtr.Rect);
					}

					// Months with at least one photo get the bold font and the darker brush; the
					// others use the regular font in the year title's brush.
					if (PhotoArchive.MonthHasPhotos(_date.Year, dtr.StartDate.Month) > 0)
						e.Graphics.DrawString(_monthNames[dtr.StartDate.Month-1], monthActiveFont, monthDotBrush, dtr.Rect, Format);
					else
						e.Graphics.DrawString(_monthNames[dtr.StartDate.Month-1], dateFont, yearDotBrush, dtr.Rect, Format);
				}
			}
            catch (Exception exception)
            {
                // Any drawing failure is logged and the rest of that paint pass is skipped; the
                // finally block still disposes whichever brushes and fonts were created.
                Log.Exception(exception);
            }
			finally
			{
				if (yearDotBrush != null) yearDotBrush.Dispose();
				if (monthDotBrush != null) monthDotBrush.Dispose();
				if (calendarTitleFont != null) calendarTitleFont.Dispose();
				if (dateFont != null) dateFont.Dispose();
				if (monthActiveFont != null) monthActiveFont.Dispose();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			try
			{
                this.Focus();

				if (e.Button == MouseButtons.Left)
				{
					// The archive query is cleared while the selection's select events are
					// switched off, and they are switched back on before the selection is changed
					// below.
					_selection.SelectEventsDisabled = true;
					PhotoArchive.ClearQuery();
					_selection.SelectEventsDisabled = false;
					
					// Without Shift, the hit range replaces both ends and a drag starts; with
					// Shift, only the end date moves, extending from the existing start.
					if ((ModifierKeys & Keys.Shift) != Keys.Shift)
					{
						DateTime startDate;
						DateTime endDate;
						bool result = DateFromPoint(new Point(e.X, e.Y), out startDate, out endDate);
						if (result)
						{
							_selection.StartDate = startDate;
							_selection.EndDate = endDate;

							DataObject data = new DataObject();
							data.SetData("Normero.PhotoFinale.PhotoCalendarSelection", _selection);
                            // DoDragDrop does not return until the drag ends; meanwhile OnDragOver
                            // keeps moving the selection's end date as the pointer crosses other
                            // months.
                            DoDragDrop(data, DragDropEffects.All);
						}
					}
					else
					{
						DateTime startDate;
						DateTime endDate;
						bool result = DateFromPoint(new Point(e.X, e.Y), out startDate, out endDate);
						// A click outside every cell leaves the selection unchanged, apart from
						// the query clear above.
						if (result)
						{
							_selection.EndDate = endDate;
						}
					}
				}
			}
			catch (Exception exception)
			{
				Log.Exception(exception);
			}
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			try
			{
                // Drag event coordinates are in screen space, so they are converted to client
                // coordinates before hit-testing.
                Point point = PointToClient(new Point(e.X, e.Y));
                DateTime startDate;
                DateTime endDate;
                bool result = DateFromPoint(point, out startDate, out endDate);

				if (e.Data.GetDataPresent("Normero.PhotoFinale.PhotoCalendarSelection"))
				{
					if (result)
					{
                        // Assigning only on change skips repeated writes while the pointer stays
                        // inside one month cell.
                        if (_selection.EndDate != endDate)
						    _selection.EndDate = endDate;
					}
					base.OnDragOver (e);
				}

				// Photo drags are accepted only over a month cell or the year title; elsewhere
				// Effect is not changed here.
				if (e.Data.GetDataPresent(typeof(PhotoCollection).FullName))
				{
					if (result)
					{
						e.Effect = DragDropEffects.All;
					}
				}
			}
			catch (Exception exception)
			{
				Log.Exception(exception);
			}
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(typeof(PhotoCollection).FullName))
				{
					Point point = PointToClient(new Point(e.X, e.Y));
					DateTime startDate;
					DateTime endDate;
					bool result = DateFromPoint(point, out startDate, out endDate);
					if (! result) return;

					PhotoCollection photoCollection = (PhotoCollection)e.Data.GetData(typeof(PhotoCollection).FullName); 

					// Every dropped photo gets the range's start as its date taken: dropping on
					// the April cell gives April 1 at midnight, and dropping on the title gives
					// January 1. Cached is cleared after each command.
					foreach (PhotoInfo photo in photoCollection)
					{
						SetDateTakenCommand command = new SetDateTakenCommand();
						command.FileInfo = photo.FileInfo;
						command.DateTime = startDate;
						command.Do();
                        photo.Cached = false;
					}

					// The archive is refreshed once, after all photos are re-dated, rather than
					// once per photo.
					PhotoArchive.InvalidateDateRange();
					PhotoArchive.Query();
				}
			}
			catch (Exception exception)
			{
				Log.Exception(exception);
			}
		}
		#endregion
		
		#region DateFromPoint
		/// <summary>
		/// Returns the first and last day for a client point. Month cells are tested first, in
		/// array order, and then the year title; on a miss it returns false with both dates set to
		/// today.
		/// </summary>
		public bool DateFromPoint(Point point, out DateTime startDate, out DateTime endDate)
		{ 
			// point is client relative.
			startDate = DateTime.Today;
			endDate = DateTime.Today;
			foreach (PhotoCalendarRegion dtr in _month)
			{
				if (dtr.Rect.Contains(point))
				{
					startDate = dtr.StartDate;
					endDate = dtr.EndDate;
					return true;
				}
			}

			if (_yearTextRect.Contains(point))
			{
				// Select the entire year.
				startDate = _month[0].StartDate;
				endDate = _month[11].EndDate;
				return true;				
			}

			return false;
		}
		#endregion

		protected override void OnGiveFeedback (GiveFeedbackEventArgs e)
		{
            // The default drag cursors are turned off, and no cursor is set here.
            e.UseDefaultCursors = false;
		}
	}
}
