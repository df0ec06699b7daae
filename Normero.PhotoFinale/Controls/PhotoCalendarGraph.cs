/*
 * A Windows Forms control that draws one year as a rounded white card, with the year centred at
 * the top and the twelve month names in two columns below it, and lets the user pick a month range
 * by clicking, shift-clicking and dragging. The constructor fixes each month's hit rectangle and
 * the Date setter fills in each month's first and last day, so both must run before hit-testing
 * gives real ranges. DateFromPoint maps a client point to a month, or to the whole year over the
 * year text. The mouse and drag handlers write those dates into the shared PhotoCalendarSelection,
 * which OnPaint reads to shade selected months.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale.Controls
{
    public class PhotoCalendarGraph : Control
    {
        private const int CalendarLeft = 0;
        private const int CalendarTop = 0;
        /// <summary>
        /// The 72-pixel width leaves a 12-pixel gap between columns: the left column covers x 11 to
        /// 82 and the right starts at 95.
        /// </summary>
        private const int CellWidth = 72;
        /// <summary>
        /// Cells are 19 pixels tall but rows advance by only 16, so vertically adjacent cells
        /// overlap by 3 pixels; DateFromPoint resolves such points to the earlier month in array
        /// order.
        /// </summary>
        private const int CellHeight = 19;
        private const int RowHeight = 16;

        private const int Column1left = 11;
        private const int Column2left = 95;
        private const int FirstDateRowY = 24;

        private const int YearTextY = 3;
        /// <summary>
        /// Hit area for the year heading, x 30 to 139 and y 2 to 20, which lies above the first
        /// month row at y 24, so it never competes with a month cell.
        /// </summary>
        private Rectangle _yearTextRect;
        private int _calendarHeight = 130;
        private int _calendarWidth = 170;

        private DateTime _date;
        private String[] _monthNames;
        /// <summary>
        /// Index i holds month i + 1; even indexes sit in the left column and odd ones in the
        /// right, in row i / 2.
        /// </summary>
        private PhotoCalendarRegion[] _month = new PhotoCalendarRegion[12];

        private PhotoCalendarSelection _selection;
        public PhotoCalendarGraph()
        {
            InitializeComponent();

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            _monthNames = new string[] { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
            _yearTextRect = new Rectangle(30, 2, _calendarWidth - 60, CellHeight);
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

            // Row n's top is 24 + 16 * n; for example August, index 7, is in the right column at
            // row 3, y = 24 + 48 = 72, and the last row reaches y 104 to 122, inside the 130-pixel
            // card.
            _month[0].Rect = new Rectangle(Column1left, FirstDateRowY, CellWidth, CellHeight);
            _month[2].Rect = new Rectangle(Column1left, FirstDateRowY + RowHeight, CellWidth, CellHeight);
            _month[4].Rect = new Rectangle(Column1left, FirstDateRowY + RowHeight * 2, CellWidth, CellHeight);
            _month[6].Rect = new Rectangle(Column1left, FirstDateRowY + RowHeight * 3, CellWidth, CellHeight);
            _month[8].Rect = new Rectangle(Column1left, FirstDateRowY + RowHeight * 4, CellWidth, CellHeight);
            _month[10].Rect = new Rectangle(Column1left, FirstDateRowY + RowHeight * 5, CellWidth, CellHeight);

            _month[1].Rect = new Rectangle(Column2left, FirstDateRowY, CellWidth, CellHeight);
            _month[3].Rect = new Rectangle(Column2left, FirstDateRowY + RowHeight, CellWidth, CellHeight);
            _month[5].Rect = new Rectangle(Column2left, FirstDateRowY + 1 * RowHeight * 2, CellWidth, CellHeight);
            _month[7].Rect = new Rectangle(Column2left, FirstDateRowY + RowHeight * 3, CellWidth, CellHeight);
            _month[9].Rect = new Rectangle(Column2left, FirstDateRowY + RowHeight * 4, CellWidth, CellHeight);
            _month[11].Rect = new Rectangle(Column2left, FirstDateRowY + RowHeight * 5, CellWidth, CellHeight);
        }

        public PhotoCalendarSelection PhotoCalendarSelection
        {
            get { return _selection; }
            set { _selection = value; }
        }

        /// <summary>
        /// Only the year of the value is used to build the month ranges; the month and day are kept
        /// in _date but change nothing else.
        /// </summary>
        [Browsable(true)]
        public DateTime Date
        {
            get { return _date; }
            set
            {
                _date = value;

                _calendarWidth = 170;
                _calendarHeight = 130;
                // The control is made 5 pixels wider and taller than the card that OnPaint draws.
                Width = _calendarWidth + 5;
                Height = _calendarHeight + 5;

                _month[0].StartDate = new DateTime(_date.Year, 1, 1);
                _month[0].EndDate = new DateTime(_date.Year, 1, 31);

                _month[1].StartDate = new DateTime(_date.Year, 2, 1);
                // DaysInMonth covers leap years, so a year such as 2024 gives an end date of 29
                // February and 2023 gives 28.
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

        /// <summary>
        /// The control holds no disposable fields; fonts and brushes are created and disposed
        /// inside each OnPaint call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            AllowDrop = true;
        }

        /// <summary>
        /// Paints the card with its shadow, then the year, then each month's shading and name. Any
        /// exception raised while drawing is shown in a message box, and the finally block still
        /// disposes every font and brush created so far.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush _baseYearBrush = null;
            SolidBrush _baseBrush = null;
            Font font = null;
            Font monthFont = null;
            Font _boldFont = null;

            int monthFontSize = 8;

            try
            {
                font = new Font("Verdana", 10.0f, FontStyle.Bold);
                monthFont = new Font("Verdana", monthFontSize, FontStyle.Regular);
                _boldFont = new Font("Verdana", monthFontSize, FontStyle.Bold);

                _baseYearBrush = new SolidBrush(Color.FromArgb(146, 155, 179));
                _baseBrush = new SolidBrush(Color.FromArgb(0, 78, 152));

                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                StringFormat format = new StringFormat();
                // Centres each month name vertically within its 19-pixel cell rectangle.
                format.LineAlignment = StringAlignment.Center;

                ImageUtil.DrawDropShadowRoundRect(e.Graphics, Brushes.White, CalendarLeft, CalendarTop, _calendarWidth, _calendarHeight, 8, 1.7f, 1.7f, 120, 2);
                SizeF yearSize = e.Graphics.MeasureString(_date.Year.ToString(), font);
                // The year is centred across the card: for a year string 38 pixels wide, x = 0 + 1
                // + (170 - 38) / 2 = 67.
                e.Graphics.DrawString(_date.Year.ToString(), font, _baseYearBrush, CalendarLeft + 1 + (_calendarWidth - yearSize.Width) / 2.0f, YearTextY);

                foreach (PhotoCalendarRegion r in _month)
                {
                    // A month is highlighted when the selection reaches into it, by year and month
                    // as in PhotoCalendarYear, so a range dragged back to an earlier month shows
                    // both end months. The fill is drawn before the month name so the text stays
                    // on top. _selection must be assigned before the control first paints.
                    if (_selection.IsMonthSelected(r.StartDate))
                    {
                        e.Graphics.FillRectangle(Brushes.DarkOrange, r.Rect);
                    }
                    // A month name is drawn bold in the darker blue when PhotoArchive reports a
                    // count above zero for it, and in the lighter regular style otherwise.
                    if (PhotoArchive.MonthHasPhotos(_date.Year, r.StartDate.Month) > 0)
                    {
                        e.Graphics.DrawString(_monthNames[r.StartDate.Month - 1], _boldFont, _baseBrush, r.Rect, format);
                    }
                    else
                    {
                        e.Graphics.DrawString(_monthNames[r.StartDate.Month - 1], monthFont, _baseYearBrush, r.Rect, format);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                if (_baseYearBrush != null)
                {
                    _baseYearBrush.Dispose();
                    _baseYearBrush = null;
                }

                if (_baseBrush != null)
                {
                    _baseBrush.Dispose();
                    _baseBrush = null;
                }

                if (font != null)
                {
                    font.Dispose();
                    font = null;
                }

                if (monthFont != null)
                {
                    monthFont.Dispose();
                    monthFont = null;
                }

                if (_boldFont != null)
                {
                    _boldFont.Dispose();
                    _boldFont = null;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A plain click resets the selection to the clicked month and starts a drag; a
                // shift-click keeps the existing start and moves only the end to the clicked
                // month, extending the range.
                if ((ModifierKeys & Keys.Shift) != Keys.Shift)
                {
                    DateTime startDate;
                    DateTime endDate;

                    bool found = DateFromPoint(new Point(e.X, e.Y), out startDate, out endDate);

                    if (found)
                    {
                        _selection.StartDate = startDate;
                        _selection.EndDate = endDate;

                        DataObject dataObject = new DataObject();

                        // The data object carries nothing; the drag only drives the OnDragOver
                        // events that extend the selection, and DoDragDrop returns once the button
                        // is released.
                        DoDragDrop(dataObject, DragDropEffects.All);
                    }
                }
                else
                {
                    DateTime startDate;
                    DateTime endDate;

                    bool found = DateFromPoint(new Point(e.X, e.Y), out startDate, out endDate);

                    if (found)
                    {
                        _selection.EndDate = endDate;
                    }
                }
            }
        }

        /// <summary>
        /// Tracks the pointer during the drag started in OnMouseDown, moving only the selection's
        /// end so its start stays at the month first pressed.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates; PointToClient converts them, so screenPoint
            // actually holds client coordinates for DateFromPoint.
            Point screenPoint = PointToClient(new Point(e.X, e.Y));

            DateTime startDate;
            DateTime endDate;
            bool found = DateFromPoint(new Point(screenPoint.X, screenPoint.Y), out startDate, out endDate);

            if (found)
            {
                // Drag-over events repeat while the pointer rests over the same month, so the end
                // date is written only when the month changes.
                if (_selection.EndDate != endDate)
                {
                    _selection.EndDate = endDate;
                }
            }

            base.OnDragOver(e);
        }

        /// <summary>
        /// Returns true with the first and last day of the month under the point, or of the whole
        /// year when the point is over the year heading. When nothing is hit it returns false and
        /// both outputs are left at today's date.
        /// </summary>
        public bool DateFromPoint(Point point, out DateTime startDate, out DateTime endDate)
        {
            startDate = DateTime.Today;
            endDate = DateTime.Today;

            // Months are tested in array order and the first match wins, which settles the 3-pixel
            // overlaps between rows.
            foreach (PhotoCalendarRegion r in _month)
            {
                if (r.Rect.Contains(point))
                {
                    startDate = r.StartDate;
                    endDate = r.EndDate;

                    return true;
                }
            }

            if (_yearTextRect.Contains(point))
            {
                startDate = _month[0].StartDate;
                endDate = _month[11].EndDate;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Turning off the default cursors without setting another leaves the current cursor in
        /// place instead of the drag-and-drop cursors while dragging months.
        /// </summary>
        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
        }
    }
}
