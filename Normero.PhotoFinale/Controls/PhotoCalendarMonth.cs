/*
 * Draws a one-month calendar as a fixed grid of day cells, with a weekday header row, a
 * month-and-year title and an arrow beside each week row, all placed at hard-coded pixel
 * positions. Setting Date fills the cells with day numbers and works out each week's date span;
 * the paint, mouse and drag handlers then rely on DateFromPoint to turn a point into a single day,
 * a week, the whole month or the first day of a weekday column. Clicking or dragging changes the
 * shared PhotoCalendarSelection, and dropping a photo collection onto a date sets each photo's
 * date taken. When the mouse hovers over a day that has photos, a holiday or a note, a worker
 * thread waits, checks that the pointer has stayed on that day and then shows a tooltip, which a
 * timer hides once the pointer leaves that day.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Base;
using Normero.Platform.Threading;
using Normero.Platform;

namespace Normero.PhotoFinale.Controls
{
	public class PhotoCalendarMonth : System.Windows.Forms.Control
	{
        /// <summary>
        /// Size of the rounded white background drawn in OnPaint. The Date setter resets both
        /// values and takes one row off the height for five-row months.
        /// </summary>
        private int _calendarHeight = 139;
        private int _calendarWidth = 162;
        private const int CalendarLeft = 0;
        private const int CalendarTop = 0;
        /// <summary>
        /// Cell widths are fixed, but the column left edges below are 21 or 22 pixels apart, so a
        /// cell can overlap the next one by a pixel.
        /// </summary>
        private const int CellWidth = 22;
        private const int CellHeight = 16;
        private const int Column1left = 13;
        private const int Column2left = 34;
        private const int Column3left = 56;
        private const int Column4left = 77;
        private const int Column5left = 99;
        private const int Column6left = 119;
        private const int Column7left = 140;
        /// <summary>
        /// Y positions of the weekday header row and of the first row of dates; later date rows are
        /// RowHeight (16) pixels apart.
        /// </summary>
        private const int DayRowY = 24;
        private const int FirstDateRowY = 39;
        private const int RowHeight = 16;
        private const int MonthTextY = 3;
        /// <summary>
        /// X position of the arrow drawn at the left of each week row.
        /// </summary>
        private const int ArrowX = 5;

        /// <summary>
        /// Hit area for the month title; DateFromPoint maps a point in it to the whole month.
        /// </summary>
        private Rectangle _monthTextRect;

        /// <summary>
        /// One region per possible week row (at most six), each holding its arrow rectangle and the
        /// first and last dates of that week.
        /// </summary>
        private PhotoCalendarRegion[] _week = new PhotoCalendarRegion[6];
        
        /// <summary>
        /// 42 cells in row-major order, so cell index = row * 7 + column, with Sunday in column 0.
        /// A Date of 0 marks a cell outside the current month.
        /// </summary>
        private PhotoCalendarCell[] _cell= new PhotoCalendarCell[6*7];
        
        /// <summary>
        /// True when the month needs a sixth row; this controls the control height, whether the
        /// sixth arrow is drawn and which week ends the month-wide range.
        /// </summary>
        private bool _sixRowMonth;
        
        /// <summary>
        /// Arrow bitmap shared by every instance and loaded the first time ArrowImage is read.
        /// </summary>
        private static Bitmap _arrowImageStatic;

        /// <summary>
        /// Any day of the month being shown; only its year and month are used for the layout.
        /// </summary>
        private DateTime _date;
        private int _daysInMonth;
        private DateTime _firstDayOfMonth;

        /// <summary>
        /// English month names, read with Month - 1 as the index.
        /// </summary>
        private string[] monthNames;

        private Rectangle[] _dayHeaderRect;

        /// <summary>
        /// Selection shared with other code and set from outside. OnPaint and OnMouseDown use it
        /// without a null check, so it has to be assigned before the control paints or is clicked.
        /// </summary>
        private PhotoCalendarSelection _selection;

        /// <summary>
        /// Polls the mouse every 200 ms while a tooltip is shown and hides it when the pointer
        /// leaves the hovered day.
        /// </summary>
        private System.Threading.Timer _toolTipTimer;

        /// <summary>
        /// Set when a hover worker starts and cleared when the hover is abandoned or the tooltip is
        /// hidden. While it is set, OnMouseMove starts no new worker.
        /// </summary>
        private bool _hoverTooltipTracking;

        /// <summary>
        /// Day rectangle whose tooltip is showing; the cancel timer compares the pointer's current
        /// area with it.
        /// </summary>
        private Rectangle _lastHoverRect;

        private ToolTipInfo _toolTipInfo = new ToolTipInfo();

        /// <summary>
        /// Cell rectangle under the mouse when the hover worker was started. The worker reads it
        /// after its delay to check that the pointer has not moved to another day.
        /// </summary>
        private Rectangle _testHoverRect1;

        private WorkerThread _toolTipThread;

        /// <summary>
        /// Signature used to marshal the tooltip text from the hover worker thread onto the
        /// tooltip's own thread.
        /// </summary>
        private delegate void UIThreadDelegate(
            Point screenPoint, string dateString, string itemCountAndHoliday, string note);

		public PhotoCalendarMonth()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Lets a BackColor with transparency show the parent through the unpainted corners
            // around the rounded background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // With UserPaint, AllPaintingInWmPaint and DoubleBuffer set, all drawing happens in
            // OnPaint into an off-screen buffer, so repainting does not flicker.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            string[] array = new string[] { "January", "February", "March", "April", "May", "June", "July", "August",
                     "September", "October", "November", "December" };
            monthNames = array;

            // Spans from x = 30 to 30 + (162 - 60) = 132, so the title is clickable without taking
            // up the arrow column.
            _monthTextRect = new Rectangle(30, 2, _calendarWidth - 60, 19);

            // One header rectangle per weekday column, Sunday first, matching the cell column
            // positions.
            Rectangle[] arrayRect = new Rectangle[]{
                new Rectangle(Column1left, DayRowY, CellWidth, RowHeight),
                new Rectangle(Column2left, DayRowY, CellWidth, RowHeight),
                new Rectangle(Column3left, DayRowY, CellWidth, RowHeight),
                new Rectangle(Column4left, DayRowY, CellWidth, RowHeight),
                new Rectangle(Column5left, DayRowY, CellWidth, RowHeight),
                new Rectangle(Column6left, DayRowY, CellWidth, RowHeight),
                new Rectangle(Column7left, DayRowY, CellWidth, RowHeight)
            };
            _dayHeaderRect = arrayRect;


            // Every region has to exist before its Rect is set below and before the Date setter
            // writes its dates.
            for (int index = 0; index < _week.Length; index++)
                _week[index] = new PhotoCalendarRegion();

            // Arrow rectangles sit 3 pixels below each date row's top, 16 pixels apart, and are
            // sized to the bitmap. Reading ArrowImage here loads the shared bitmap when the first
            // instance is built.
            _week[0].Rect = new Rectangle(ArrowX, FirstDateRowY + 3, PhotoCalendarMonth.ArrowImage.Width,
                PhotoCalendarMonth.ArrowImage.Height);
            _week[1].Rect = new Rectangle(ArrowX, FirstDateRowY + 19, PhotoCalendarMonth.ArrowImage.Width,
                PhotoCalendarMonth.ArrowImage.Height);
            _week[2].Rect = new Rectangle(ArrowX, FirstDateRowY + 35, PhotoCalendarMonth.ArrowImage.Width,
                PhotoCalendarMonth.ArrowImage.Height);
            _week[3].Rect = new Rectangle(ArrowX, FirstDateRowY + 51, PhotoCalendarMonth.ArrowImage.Width,
                PhotoCalendarMonth.ArrowImage.Height);
            _week[4].Rect = new Rectangle(ArrowX, FirstDateRowY + 67, PhotoCalendarMonth.ArrowImage.Width,
                PhotoCalendarMonth.ArrowImage.Height);
            _week[5].Rect = new Rectangle(ArrowX, FirstDateRowY + 83, PhotoCalendarMonth.ArrowImage.Width,
                PhotoCalendarMonth.ArrowImage.Height);

            // Cells are created before their rectangles are set; each row of seven uses the same
            // Y, and each row is RowHeight lower than the one above.
            for (int index = 0; index < _cell.Length; index++)
                _cell[index] = new PhotoCalendarCell();

            _cell[ 0].Rect = new Rectangle(Column1left, FirstDateRowY, CellWidth, RowHeight); 
            _cell[ 1].Rect = new Rectangle(Column2left, FirstDateRowY, CellWidth, RowHeight);
            _cell[ 2].Rect = new Rectangle(Column3left, FirstDateRowY, CellWidth, RowHeight);
            _cell[ 3].Rect = new Rectangle(Column4left, FirstDateRowY, CellWidth, RowHeight);
            _cell[ 4].Rect = new Rectangle(Column5left, FirstDateRowY, CellWidth, RowHeight);
            _cell[ 5].Rect = new Rectangle(Column6left, FirstDateRowY, CellWidth, RowHeight);
            _cell[ 6].Rect = new Rectangle(Column7left, FirstDateRowY, CellWidth, RowHeight);
                          
            _cell[ 7].Rect = new Rectangle(Column1left, FirstDateRowY + RowHeight, CellWidth, RowHeight); 
            _cell[ 8].Rect = new Rectangle(Column2left, FirstDateRowY + RowHeight, CellWidth, RowHeight);
            _cell[ 9].Rect = new Rectangle(Column3left, FirstDateRowY + RowHeight, CellWidth, RowHeight);
            _cell[10].Rect = new Rectangle(Column4left, FirstDateRowY + RowHeight, CellWidth, RowHeight);
            _cell[11].Rect = new Rectangle(Column5left, FirstDateRowY + RowHeight, CellWidth, RowHeight);
            _cell[12].Rect = new Rectangle(Column6left, FirstDateRowY + RowHeight, CellWidth, RowHeight);
            _cell[13].Rect = new Rectangle(Column7left, FirstDateRowY + RowHeight, CellWidth, RowHeight);

            _cell[14].Rect = new Rectangle(Column1left, FirstDateRowY + 2*RowHeight, CellWidth, RowHeight); 
            _cell[15].Rect = new Rectangle(Column2left, FirstDateRowY + 2*RowHeight, CellWidth, RowHeight);
            _cell[16].Rect = new Rectangle(Column3left, FirstDateRowY + 2*RowHeight, CellWidth, RowHeight);
            _cell[17].Rect = new Rectangle(Column4left, FirstDateRowY + 2*RowHeight, CellWidth, RowHeight);
            _cell[18].Rect = new Rectangle(Column5left, FirstDateRowY + 2*RowHeight, CellWidth, RowHeight);
            _cell[19].Rect = new Rectangle(Column6left, FirstDateRowY + 2*RowHeight, CellWidth, RowHeight);
            _cell[20].Rect = new Rectangle(Column7left, FirstDateRowY + 2*RowHeight, CellWidth, RowHeight);

            _cell[21].Rect = new Rectangle(Column1left, FirstDateRowY + 3*RowHeight, CellWidth, RowHeight); 
            _cell[22].Rect = new Rectangle(Column2left, FirstDateRowY + 3*RowHeight, CellWidth, RowHeight);
            _cell[23].Rect = new Rectangle(Column3left, FirstDateRowY + 3*RowHeight, CellWidth, RowHeight);
            _cell[24].Rect = new Rectangle(Column4left, FirstDateRowY + 3*RowHeight, CellWidth, RowHeight);
            _cell[25].Rect = new Rectangle(Column5left, FirstDateRowY + 3*RowHeight, CellWidth, RowHeight);
            _cell[26].Rect = new Rectangle(Column6left, FirstDateRowY + 3*RowHeight, CellWidth, RowHeight);
            _cell[27].Rect = new Rectangle(Column7left, FirstDateRowY + 3*RowHeight, CellWidth, RowHeight);

            _cell[28].Rect = new Rectangle(Column1left, FirstDateRowY + 4*RowHeight, CellWidth, RowHeight); 
            _cell[29].Rect = new Rectangle(Column2left, FirstDateRowY + 4*RowHeight, CellWidth, RowHeight);
            _cell[30].Rect = new Rectangle(Column3left, FirstDateRowY + 4*RowHeight, CellWidth, RowHeight);
            _cell[31].Rect = new Rectangle(Column4left, FirstDateRowY + 4*RowHeight, CellWidth, RowHeight);
            _cell[32].Rect = new Rectangle(Column5left, FirstDateRowY + 4*RowHeight, CellWidth, RowHeight);
            _cell[33].Rect = new Rectangle(Column6left, FirstDateRowY + 4*RowHeight, CellWidth, RowHeight);
            _cell[34].Rect = new Rectangle(Column7left, FirstDateRowY + 4*RowHeight, CellWidth, RowHeight);            

            _cell[35].Rect = new Rectangle(Column1left, FirstDateRowY + 5*RowHeight, CellWidth, RowHeight); 
            _cell[36].Rect = new Rectangle(Column2left, FirstDateRowY + 5*RowHeight, CellWidth, RowHeight);
            _cell[37].Rect = new Rectangle(Column3left, FirstDateRowY + 5*RowHeight, CellWidth, RowHeight);
            _cell[38].Rect = new Rectangle(Column4left, FirstDateRowY + 5*RowHeight, CellWidth, RowHeight);
            _cell[39].Rect = new Rectangle(Column5left, FirstDateRowY + 5*RowHeight, CellWidth, RowHeight);
            _cell[40].Rect = new Rectangle(Column6left, FirstDateRowY + 5*RowHeight, CellWidth, RowHeight);
            _cell[41].Rect = new Rectangle(Column7left, FirstDateRowY + 5*RowHeight, CellWidth, RowHeight);
		}

        /// <summary>
        /// Loads the arrow bitmap from the resources of the named assembly on first use and returns
        /// the same Bitmap to every caller after that.
        /// </summary>
        protected static Bitmap ArrowImage
        {
            get
            {
                if (_arrowImageStatic == null)
                {
                   _arrowImageStatic = ResourceUtil.GetBitmap("Normero.PhotoFinale.Controls.dll","Normero.PhotoFinale.Controls.Arrow7x10.png");
                }
                return _arrowImageStatic;
            }
        }

        /// <summary>
        /// Selection this control reads when painting and writes on clicks and drags.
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

        /// <summary>
        /// Setting a date rebuilds the whole layout: the row count, the control size, the day
        /// number in each cell and each week's start and end. The setter does not call Invalidate.
        /// </summary>
        [Browsable(true)]
        public DateTime Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
                _daysInMonth = DateTime.DaysInMonth(_date.Year, _date.Month);
                _firstDayOfMonth = new DateTime(_date.Year, _date.Month, 1);
                // A month needs six rows only when its last days spill past five weeks. For
                // example, a 31-day month that starts on a Friday puts day 1 in cell 5 and day 31
                // in cell 35, the first cell of row six. A 30-day month that starts on a Friday
                // ends in cell 34 and keeps five rows.
                if (_firstDayOfMonth.DayOfWeek == DayOfWeek.Saturday && _daysInMonth > 29 ||
                    _firstDayOfMonth.DayOfWeek == DayOfWeek.Friday && _daysInMonth > 30 )
                {
                    _sixRowMonth = true;
                }
                else
                {
                    _sixRowMonth = false;
                }

                // Both sizes start again from the six-row defaults on every set, so the single row
                // subtraction below never builds up across repeated sets.
                _calendarWidth = 162;
                //default
                _calendarHeight = 139;
                //default
                Width = 167;
                // The control is 5 pixels wider and taller than the drawn background (167 by 144
                // against 162 by 139). A five-row month is 128 pixels tall.
                Height = 144;
                if (!_sixRowMonth)
                {
                    Height -= RowHeight;
                    _calendarHeight -= RowHeight;
                }



                // Clears every cell first so days from the previous month do not remain, then
                // writes day numbers into consecutive cells, starting at the column of the first
                // weekday. For example, a 30-day month starting on a Wednesday fills cells 3
                // through 32.
                int n = 1;
                int iCell = (int)_firstDayOfMonth.DayOfWeek;
                for (int i = 0; i < _cell.Length; i++)
                    _cell[i].Date = 0;
                while (n <= _daysInMonth)
                {
                    _cell[iCell].Date = n;
                    n++;
                    iCell++;
                }

                // Week spans are rebuilt from scratch. DateTime.MinValue (year 1) marks an unused
                // row, and DateFromPoint treats that as "no date".
                n = 1;
                int iWeek = 0;
                for (int i = 0; i < _week.Length; i++)
                {
                    _week[i].StartDate = DateTime.MinValue;
                    _week[i].EndDate = DateTime.MinValue;
                }
                _week[iWeek].StartDate =  new DateTime(_date.Year, _date.Month, 1);

                // Every Saturday closes the current week and opens the next one on the following
                // day. For a 30-day month starting on a Wednesday, week 0 is days 1 to 4, weeks 1
                // to 3 end on days 11, 18 and 25, and week 4 runs from 26 to 30.
                while (n <= _daysInMonth)
                {
                    DateTime d = new DateTime(_date.Year, _date.Month, n);
                    if (d.DayOfWeek == DayOfWeek.Saturday)
                    {
                        _week[iWeek].EndDate = d;
                        _week[iWeek + 1].StartDate = d.AddDays(1);
                        iWeek++;
                    }
                    n++;
                }
                // The last week ends on the month's final day, which is n - 1 once the loop has
                // passed the last day.
                _week[iWeek].EndDate = new DateTime(_date.Year, _date.Month, n - 1);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );

		}

        /// <summary>
        /// AllowDrop must be true for the OnDragOver and OnDragDrop overrides below to be called.
        /// </summary>
        private void InitializeComponent()
        {
            AllowDrop = true;
            Name = "PhotoCalendarMonth";
        }

		/// <summary>
		/// Paints the background, title, weekday letters, week arrows, selection highlight, day
		/// numbers and note markers, in that order, so the later items draw over the earlier ones.
		/// Any exception is logged, and the fonts and brushes made here are disposed in the finally
		/// block.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
            SolidBrush otherBrush = null;
            SolidBrush brush = null;
            Font font = null;
            Font font2 = null;
            Font font3 = null;

            try
            {
                // At 120 DPI or more, the fonts are cut to 80% of their size (10 pt becomes 8 pt,
                // 7 pt becomes 5.6 pt), which keeps the text inside the fixed pixel grid.
                if (App.Data.SystemDpi >= 120)
                {
                    float sizeAdj = 0.8f;
                    font = new Font("Verdana", 10f * sizeAdj, System.Drawing.FontStyle.Bold);
                    font2 = new Font("Verdana", 7f * sizeAdj, System.Drawing.FontStyle.Regular);
                    font3 = new Font("Verdana", 7f * sizeAdj, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    font = new Font("Verdana", 10F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);
                    font2 = new Font("Verdana", 7F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);
                    font3 = new Font("Verdana", 7F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);
                }

                // Gray-blue is used for the title, the weekday letters and days without photos;
                // the darker blue is used for days that have photos.
                otherBrush = new SolidBrush(Color.FromArgb(146, 155, 179));
                brush = new SolidBrush(Color.FromArgb(0, 78, 152));

                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                // Centers text in both directions inside the header and cell rectangles.
                StringFormat format3 = new StringFormat();
                format3.Alignment = StringAlignment.Center;
                format3.LineAlignment = StringAlignment.Center;

                // Draws the rounded white background over the full calendar size, which is one row
                // shorter for five-row months.
                ImageUtil.DrawDropShadowRoundRect(
                    e.Graphics, Brushes.White,
                    0f, 0f,
                    (float)_calendarWidth, (float)_calendarHeight,
                    8f, 1.7f, 1.7f, 120, 2f);

                string str = monthNames[_date.Month - 1] + " " + _date.Year;

                // Get width of the month and year so they can be centered
                SizeF monthYearWidth = e.Graphics.MeasureString(str, font);

                // Centers the title across the calendar width with a 1-pixel nudge: x = 1 + (162 -
                // text width) / 2.
                e.Graphics.DrawString(str, font, otherBrush, 1 + (_calendarWidth - monthYearWidth.Width) / 2.0f, CalendarTop + MonthTextY);

                e.Graphics.DrawString("S", font3, otherBrush, _dayHeaderRect[0], format3);
                e.Graphics.DrawString("M", font3, otherBrush, _dayHeaderRect[1], format3);
                e.Graphics.DrawString("T", font3, otherBrush, _dayHeaderRect[2], format3);
                e.Graphics.DrawString("W", font3, otherBrush, _dayHeaderRect[3], format3);
                e.Graphics.DrawString("T", font3, otherBrush, _dayHeaderRect[4], format3);
                e.Graphics.DrawString("F", font3, otherBrush, _dayHeaderRect[5], format3);
                e.Graphics.DrawString("S", font3, otherBrush, _dayHeaderRect[6], format3);

                // Arrows for the first five week rows are always drawn; the sixth appears only
                // when the month uses six rows.
                e.Graphics.DrawImage(ArrowImage, _week[0].Rect, 0, 0, ArrowImage.Width, ArrowImage.Height, GraphicsUnit.Pixel);
                e.Graphics.DrawImage(ArrowImage, _week[1].Rect, 0, 0, ArrowImage.Width, ArrowImage.Height, GraphicsUnit.Pixel);
                e.Graphics.DrawImage(ArrowImage, _week[2].Rect, 0, 0, ArrowImage.Width, ArrowImage.Height, GraphicsUnit.Pixel);
                e.Graphics.DrawImage(ArrowImage, _week[3].Rect, 0, 0, ArrowImage.Width, ArrowImage.Height, GraphicsUnit.Pixel);
                e.Graphics.DrawImage(ArrowImage, _week[4].Rect, 0, 0, ArrowImage.Width, ArrowImage.Height, GraphicsUnit.Pixel);
                if (_sixRowMonth)
                {
                    e.Graphics.DrawImage(ArrowImage, _week[5].Rect, 0, 0, ArrowImage.Width, ArrowImage.Height, GraphicsUnit.Pixel);
                }

                // Cells with Date 0 lie outside the month and are left blank.
                foreach (PhotoCalendarCell cell in _cell)
                {
                    if (cell.Date != 0)
                    {
                        DateTime d = new DateTime(_date.Year, _date.Month, cell.Date);
                        // The orange fill is drawn before the number so the number stays visible
                        // on top of it.
                        if (_selection.IsDaySelected(d))
                        {
                            e.Graphics.FillRectangle(Brushes.DarkOrange, cell.Rect);
                        }

                        // Days with photos are drawn in the bold font and the others in the
                        // regular font. In both cases a holiday, meaning a non-null result from
                        // DayIsHoliday, turns the number dark red instead of its normal color.
                        if (PhotoArchive.DayHasPhotos(_date.Year, _date.Month, cell.Date) > 0)
                        {
                            if (PhotoArchive.DayIsHoliday(_date.Year, _date.Month, cell.Date) == null)
                            {
                                e.Graphics.DrawString(
                                   cell.Date.ToString(),
                                   font3,
                                   brush,
                                   cell.Rect,
                                   format3);
                            }
                            else
                            {
                                e.Graphics.DrawString(
                                   cell.Date.ToString(),
                                   font3,
                                   Brushes.DarkRed,
                                   cell.Rect,
                                   format3);
                                
                            }
                        }
                        else
                        {
                            if (PhotoArchive.DayIsHoliday(_date.Year, _date.Month, cell.Date) == null)
                            {
                                e.Graphics.DrawString(
                                   cell.Date.ToString(),
                                   font2,
                                   otherBrush,
                                   cell.Rect,
                                   format3);
                            }
                            else
                            {
                                e.Graphics.DrawString(
                                   cell.Date.ToString(),
                                   font2,
                                   Brushes.DarkRed,
                                   cell.Rect,
                                   format3);
                              
                            }
                        }

                        // Draw marker for daily note
                        if (PhotoArchive.GetDailyNote(_date.Year, _date.Month, cell.Date) != "")
                        {
                            // Draws the same "__" three times, moving down one pixel each time, to
                            // make a thicker green underline under days that have a note. The note
                            // check uses a string comparison, so a null note also draws the
                            // marker.
                            Rectangle r = new Rectangle(cell.Rect.Location, cell.Rect.Size);
                            r.Y += 1;
                            e.Graphics.DrawString(
                               "__",
                               font3,
                               Brushes.DarkGreen,
                               r,
                               format3);

                            r.Y += 1;
                            e.Graphics.DrawString(
                               "__",
                               font3,
                               Brushes.DarkGreen,
                               r,
                               format3);

                            r.Y += 1;
                            e.Graphics.DrawString(
                               "__",
                               font3,
                               Brushes.DarkGreen,
                               r,
                               format3);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // A failed paint is only logged. Whatever was drawn before the failure stays, and
                // the resources are still released in finally.
                Log.Exception(x);
            }
            finally
            {
                if (otherBrush != null)
                    otherBrush.Dispose();
                if (brush != null)
                    brush.Dispose();
                if (font != null)
                    font.Dispose();
                if (font2 != null)
                    font2.Dispose();
                if (font3 != null)
                    font3.Dispose();
            }
				}

		/// <summary>
		/// Starts at most one hover worker at a time. The worker is started only over a single day
		/// cell (start equals end) that has photos, a holiday or a note; week, month and empty
		/// areas start nothing.
		/// </summary>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
            try
            {
                if ( _hoverTooltipTracking == false )
                {
                    DateTime startDate;
                    DateTime endDate;
                    // The cell rectangle found here is stored in _testHoverRect1 so the worker can
                    // later check whether the pointer is still on the same day.
                    bool pointInRange = DateFromPoint(new Point(e.X, e.Y), out startDate, out endDate, out _testHoverRect1);
                    if (pointInRange == true && startDate == endDate)
                    {
                        int hasPicturesCnt = PhotoArchive.DayHasPhotos(startDate.Year, startDate.Month, startDate.Day);
                        string holiday = PhotoArchive.DayIsHoliday(startDate.Year, startDate.Month, startDate.Day);
                        string note = PhotoArchive.GetDailyNote(startDate.Year, startDate.Month, startDate.Day);
                        if (hasPicturesCnt > 0 || holiday != null || note != "")
                        {
                            // Set before the worker starts, so mouse moves that arrive during the
                            // 800 ms wait do not start a second worker.
                            _hoverTooltipTracking = true;
                            if (_toolTipInfo.IsHandleCreated == false)
                                _toolTipInfo.Handle.ToInt32(); // Cause handle to be created on tooltip to avoid thread issues

                            // The tooltip is owned by the application's main form.
                            _toolTipInfo.Owner = App.Data.MainForm;

                            // The hovered day travels to the worker as its State and is read back
                            // there for the tooltip text.
                            DateRange dr = new DateRange();
                            dr.Start = startDate;
                            dr.End = endDate;
                            _toolTipThread = new WorkerThread();
                            _toolTipThread.State = dr;
                            _toolTipThread.Execute += new ExecuteEventHandler(DisplayToolTipThread);
                            _toolTipThread.ExecuteFailure += new ExecuteFailureEventHandler(_workerThread_ExecuteFailure);
                            _toolTipThread.Start(true, ThreadPriority.Normal);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                Log.Exception(x);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It waits 800 ms, then shows the tooltip only if the pointer
        /// is still over the same day cell; if not, it clears the tracking flag so a later mouse
        /// move can try again. Screen coordinates and the mouse position are read through the
        /// UIThread helpers instead of directly from this control.
        /// </summary>
        private void DisplayToolTipThread()
        {
            try 
            { 
                Thread.Sleep(800);

                // Check to see cursor is still over us and in the same area
                if (IsDisposed || !IsHandleCreated)
                    return;

                // The tooltip is anchored 15 pixels right of the cell's left edge and 2 pixels
                // above its vertical middle.
                Point tooltipPoint = new Point(_testHoverRect1.Left + 15, _testHoverRect1.Top + _testHoverRect1.Height/2 - 2);
                Point tooltipScreenPoint = UIThread.ControlPointToScreen(this, tooltipPoint);

                Point pt = UIThread.GetMousePosition(this);

                DateTime startDate;
                DateTime endDate;
                Rectangle dateArea;
                bool pointInRange = DateFromPoint(pt, out startDate, out endDate, out dateArea);
                // All three conditions must hold. Pointing at a week arrow or a header gives a
                // different rectangle, and those cases reset tracking without showing anything.
                if (pointInRange == true && startDate == endDate && _testHoverRect1 == dateArea)
                {
                    try
                    {
                        DateRange dr = (DateRange)_toolTipThread.State;
                        int hasPicturesCnt = PhotoArchive.DayHasPhotos(dr.Start.Year, dr.Start.Month, dr.Start.Day);
                        string holiday = PhotoArchive.DayIsHoliday(dr.Start.Year, dr.Start.Month, dr.Start.Day);
                        string note = PhotoArchive.GetDailyNote(dr.Start.Year, dr.Start.Month, dr.Start.Day);

                        string itemCountAndHoliday;
                        // The count is always shown, with "s" added for any count other than 1: 1
                        // gives "1 item", 0 gives "0 items", and a holiday adds " - " plus its
                        // name, as in "3 items - <holiday>".
                        itemCountAndHoliday = hasPicturesCnt + " item";
                        string dateString = dr.Start.ToLongDateString();
                        if (hasPicturesCnt != 1)
                        {
                            itemCountAndHoliday += "s";
                        }
                        if (holiday != null)
                        {
                            itemCountAndHoliday = itemCountAndHoliday + " - " + holiday;
                        }
                        // Shortens long month names in the date string; the other months keep
                        // their full names. This depends on the long date format containing the
                        // English month name, and Replace changes nothing if it does not.
                        if (dr.Start.Month == 1)
                        {
                            dateString = dateString.Replace("January", "Jan");
                        }
                        else if (dr.Start.Month == 2)
                        {
                            dateString = dateString.Replace("February", "Feb");
                        }
                        else if (dr.Start.Month == 9)
                        {
                            dateString = dateString.Replace("September", "Sept");
                        }
                        else if (dr.Start.Month == 10)
                        {
                            dateString = dateString.Replace("October", "Oct");
                        }
                        else if (dr.Start.Month == 11)
                        {
                            dateString = dateString.Replace("November", "Nov");
                        }
                        else if (dr.Start.Month == 12)
                        {
                            dateString = dateString.Replace("December", "Dec");
                        }

                        // Invoke blocks this worker until the tooltip has been shown on the thread
                        // that created it.
                        _toolTipInfo.Invoke(new UIThreadDelegate(ShowToolTipUIThread),
                            tooltipScreenPoint, dateString, itemCountAndHoliday, note);

                        _lastHoverRect = _testHoverRect1;
                        // Timer to dismiss tooltip when we have moved out of date area
                        TimerCallback timerDelegate = new TimerCallback(TimerCallback_TooltipCancel);
                        // A due time of 0 makes the first check run at once, then every 200 ms,
                        // until TimerCallback_TooltipCancel disposes the timer.
                        _toolTipTimer = new System.Threading.Timer(timerDelegate, null, 0, 200);
                    }
                    catch (Exception x)
                    {
                        Log.Exception(x);
                    }
                }
                else
                {
                    _hoverTooltipTracking = false;
                }

            }
            catch (Exception x)
            {
                Log.Exception(x);
            }

            finally
            {
                // The worker disposes itself on every path, including the early return when the
                // control is disposed.
                _toolTipThread.Dispose();
            }
        }

        private void ShowToolTipUIThread(Point tooltipScreenPoint, string dateString, string itemCountAndHoliday, string note)
        {
            try
            {
                _toolTipInfo.Show(tooltipScreenPoint, dateString, itemCountAndHoliday, note);
            }
            catch (Exception x)
            {
                Log.Exception(x);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The tooltip stays up while the pointer's area matches the
        /// shown day's rectangle; otherwise it is hidden, polling stops, and hover tracking is
        /// turned back on.
        /// </summary>
        private void TimerCallback_TooltipCancel(object state)
        {
            try
            {
                bool cancel = true;
                Point pt = UIThread.GetMousePosition(this);

                DateTime startDate;
                DateTime endDate;
                Rectangle dateArea;
                bool pointInRange = DateFromPoint(pt, out startDate, out endDate, out dateArea);
                // Equal rectangles can also come from a day header or the month title, but those
                // areas do not overlap the day cell, so moving to them hides the tooltip.
                if (pointInRange == true && dateArea == _lastHoverRect)
                {
                    cancel = false;
                }

                if (cancel == true)
                {
                    UIThread.SetControlVisible(_toolTipInfo, false);
                    _toolTipTimer.Dispose();
                    _hoverTooltipTracking = false;
                }               
            }
            catch (Exception x)
            {
                Log.Exception(x);
            }
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Left button only. A plain click selects the clicked range and starts a drag,
                // which lets OnDragOver extend it. Shift+click keeps the existing start and moves
                // only the end.
                Focus();
                //Clear any open queries
                if (e.Button == MouseButtons.Left)
                {
                    // Selection events are switched off while the archive query is cleared and
                    // switched back on right after, so clearing the query raises no selection
                    // events here.
                    _selection.SelectEventsDisabled = true;
                    PhotoArchive.ClearQuery();
                    _selection.SelectEventsDisabled = false;

                    if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                    {
                        DateTime startDate;
                        DateTime endDate;
                        bool pointInRange = DateFromPoint(new Point(e.X, e.Y), out startDate, out endDate);

                        if (pointInRange)
                        {
                            // The range can be a single day, a week from an arrow, the whole month
                            // from the title, or the first matching weekday from a header.
                            _selection.StartDate = startDate;
                            _selection.EndDate = endDate;

                            DataObject data = new DataObject();
                            data.SetData("Normero.PhotoFinale.PhotoCalendarSelection", _selection);

                            // DoDragDrop blocks until the drag ends. While it runs, OnDragOver on
                            // this control moves the selection end as the pointer passes over
                            // dates.
                            DoDragDrop(data, DragDropEffects.All);
                        }
                    }
                    else
                    {
                        DateTime startDate;
                        DateTime endDate;
                        bool pointInRange = DateFromPoint(new Point(e.X, e.Y), out startDate, out endDate);

                        if (pointInRange)
                        {
                            // Shift+click sets only the end, so the range runs from the earlier
                            // start to the clicked range's end.
                            _selection.EndDate = endDate;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                Log.Exception(x);
            }
        }

        /// <summary>
        /// Handles two kinds of drag data. For this control's own selection drag, it moves the
        /// selection end to the date under the pointer. For a photo collection, it allows the drop
        /// only while the pointer is over a date.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            try
            {
                // Drag event coordinates are in screen space, so they are converted before hit
                // testing.
                Point point = PointToClient(new Point(e.X, e.Y));
                DateTime startDate;
                DateTime endDate;

                bool pointInRange = DateFromPoint(point, out startDate, out endDate);

                if (e.Data.GetDataPresent("Normero.PhotoFinale.PhotoCalendarSelection"))
                {
                    if (pointInRange)
                    {
                        // The setter is called only when the end actually changes, not on every
                        // drag-over event.
                        if (_selection.EndDate != endDate)
                        {
                            _selection.EndDate = endDate;
                        }
                    }
                    base.OnDragOver(e);
                }

                if (e.Data.GetDataPresent("Normero.PhotoFinale.Base.PhotoCollection"))
                {
                    if (pointInRange)
                    {
                        // Over a non-date area the Effect is left unchanged, so this method does
                        // not enable a drop there.
                        e.Effect = DragDropEffects.All;
                    }
                }
            }
            catch (Exception x)
            {
                Log.Exception(x);
            }
        }

        /// <summary>
        /// Sets the date taken on each dropped photo to the start of the range under the pointer:
        /// the day itself, the first day of a week, the first of the month for the title, or the
        /// first such weekday for a header. A drop outside any date does nothing.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent("Normero.PhotoFinale.Base.PhotoCollection"))
                {
                    Point point = PointToClient(new Point(e.X, e.Y));
                    DateTime startDate;
                    DateTime endDate;

                    bool pointInRange = DateFromPoint(point, out startDate, out endDate);

                    if (!pointInRange)
                    {
                        return;
                    }

                    PhotoCollection dragList = (PhotoCollection)e.Data.GetData(
                        "Normero.PhotoFinale.Base.PhotoCollection");

                    foreach (PhotoInfo p in dragList)
                    {
                        SetDateTakenCommand command = new SetDateTakenCommand();
                        command.FileInfo = p.FileInfo;
                        command.DateTime = startDate;
                        command.Do();
                        // Marks the photo as not cached so its details are reloaded with the new
                        // date.
                        p.Cached = false;
                    }
                    // Runs once after all photos are updated: it drops the archive's date range
                    // data and then runs the query again.
                    PhotoArchive.InvalidateDateRange();
                    PhotoArchive.Query();
                }
            }
            catch (Exception x)
            {
                Log.Exception(x);
            }
        }

        // Convenience method used when date area not needed.
        public bool DateFromPoint(Point point, out DateTime startDate, out DateTime endDate)
        {
            Rectangle dateArea;
            return DateFromPoint(point, out startDate, out endDate, out dateArea);
        }

        /// <summary>
        /// Hit tests in a fixed order: day cells, then week arrows enlarged by 4 pixels on each
        /// side and 6 above and below, then the month title, then the weekday headers. It returns
        /// true with the matching date range and the rectangle that was hit. On false, the dates
        /// are today and the area is a 1-by-1 rectangle.
        /// </summary>
        public bool DateFromPoint(Point point, out DateTime startDate, out DateTime endDate,
            out Rectangle dateArea)
        {
            startDate = DateTime.Today;
            endDate = DateTime.Today;
            dateArea = new Rectangle(1, 1, 1, 1);
            try
            {
                foreach (PhotoCalendarCell c in _cell)
                {
                    // Blank cells are skipped, so a point over an empty cell can still match a
                    // week arrow or nothing.
                    if (c.Date != 0 && c.Rect.Contains(point))
                    {
                        startDate = new DateTime(_date.Year, _date.Month, c.Date);
                        endDate = new DateTime(_date.Year, _date.Month, c.Date);
                        dateArea = c.Rect;
                        return true;
                    }
                }

                foreach (PhotoCalendarRegion r in _week)
                {
                    Rectangle r2 = r.Rect;
                    r2.Inflate(4, 6);
                    if (r2.Contains(point))
                    {
                        startDate = r.StartDate;
                        endDate = r.EndDate;
                        dateArea = r.Rect;
                        // An unused week row still holds DateTime.MinValue (year 1), so hitting
                        // its arrow counts as no date even though dateArea is set.
                        if (startDate.Year == 1)
                        {
                            return false;
                        }
                        return true;
                    }
                }

                if (_monthTextRect.Contains(point))
                {
                    startDate = _week[0].StartDate;
                    dateArea = _monthTextRect;
                    // The month range runs from day 1 to the end of the last week row in use,
                    // which is the month's last day.
                    endDate = _week[_sixRowMonth ? 5 : 4].EndDate;
                    return true;
                }


                // look in day header area last because rectangles overlap a bit
                for (int i = 0; i < 7; i++)
                {
                    if(_dayHeaderRect[i].Contains(point))
                    {
                        // Walks down the column in steps of 7 and uses the first cell that has a
                        // date, which is that weekday's first occurrence in the month. For
                        // example, if the month starts on a Wednesday, the Sunday header maps to
                        // cell 7, day 5.
                        for (int j = i; j < _cell.Length; j += 7)
                        {
                            if (_cell[j].Date != 0)
                            {
                                DateTime cellDate = new DateTime(_date.Year, _date.Month, _cell[j].Date);
                                dateArea = _dayHeaderRect[i];
                                startDate = cellDate;
                                endDate = cellDate;
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                Log.Exception(x);
                return false;
            }
            return false;
        }


        protected override void OnGiveFeedback(System.Windows.Forms.GiveFeedbackEventArgs e)
        {
            // Turns off the standard drag-and-drop cursors during drags from this control.
            e.UseDefaultCursors = false;
		}

        /// <summary>
        /// Handler for failures reported by the hover worker; it does nothing with the failure.
        /// </summary>
        private void _workerThread_ExecuteFailure(object sender, ExecuteFailureEventArgs e)
        {
            e.ToString();
        }

	}
}
