/*
 * Tracks a calendar date-range selection. Callers set StartDate and then EndDate, and the getters
 * always return the pair in ascending order. IsMonthSelected and IsDaySelected test whether a
 * month or day falls inside that range. A year of 1 in the stored start date marks the selection
 * as empty. The selection also resets itself when PhotoArchive raises QueryClear, then repaints
 * the main form's calendar view.
 */
using System;
using System.Drawing;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale.Controls {
	public class PhotoCalendarRegion {
		public Rectangle Rect;
		private DateTime _startDate;
		public DateTime StartDate {
			get { return _startDate; }
			set { _startDate = value; }
		}
		private DateTime _endDate;
		public DateTime EndDate {
			get { return _endDate; }
			set { _endDate = value; }
		}
	}
	public class PhotoCalendarCell {
		public Rectangle Rect;
		private int _date;
		public int Date {
			get { return _date; }
			set { _date = value; }
		}
		public int Count;

	}
	public class PhotoCalendarSelection {
		#region delegates
		public delegate void SelectionChangedEventHandler(PhotoCalendarSelection photoCalendarSelection);

		public event SelectionChangedEventHandler SelectionChanged;
		#endregion

		private DateTime _startDate;
		private DateTime _endDate;
		private bool _selectEventsDisabled;
		public PhotoCalendarSelection() {
			PhotoArchive.QueryClear += new PhotoArchive.QueryClearHandler(PhotoArchive_QueryClear);
		}
		public bool SelectEventsDisabled { 
			get {
				return _selectEventsDisabled;
			} 
			set {
				_selectEventsDisabled = value;
			} 
		}
		public DateTime StartDate {
			get {
				// Returns the earlier of the two stored dates, so a range dragged backward (start
				// Mar 10, end Mar 2) reads as Mar 2 to Mar 10.
				if (_startDate > _endDate) {
					return _endDate;
				} else {
					return _startDate;
				}
			}
			// Raises no event; set StartDate before EndDate so that the single SelectionChanged
			// notification sees both values.
			set {
				_startDate = value;
			}
		}
		public DateTime EndDate {
			get {
				if (_startDate > _endDate) {
					return _startDate;
				} else {
					return _endDate;
				}
			}
			set {
				if (_endDate != value) {
					_endDate = value;
				}
				// Fires on every assignment, even when the value is unchanged.
				if (SelectionChanged != null) {
					SelectionChanged(this);
				}
			}
		}
		/// <summary>
		/// Example: for a range of Nov 2019 to Feb 2020, Jan 2020 fails the same-year test, matches
		/// EndDate's year, and month 1 &lt;= 2, so it returns true.
		/// </summary>
		public bool IsMonthSelected(DateTime dateTime) {
			if (IsClear) { return false; }
			if (StartDate.Year == EndDate.Year) {
				if (dateTime.Year == StartDate.Year) {
					if (dateTime.Month >= StartDate.Month) {
						if (dateTime.Month <= EndDate.Month) {
							return true;
						}
					}
					return false;
				}
			}
			if (dateTime.Year == EndDate.Year) {
				if (dateTime.Month <= EndDate.Month) {
					return true;
				}
				return false;
			}
			if (dateTime.Year == StartDate.Year) {
				if (dateTime.Month >= StartDate.Month) {
					return true;
				}
				return false;
			}
			if (dateTime.Year > StartDate.Year && dateTime.Year < EndDate.Year) {
				return true;
			} else {
				return false;
			}

		}
		public bool IsDaySelected(DateTime dateTime) {
			// Dates in years outside the selected span are rejected up front; the later branches
			// handle the partial first and last months.
			if (dateTime.Year < StartDate.Year || dateTime.Year > EndDate.Year) {
				return false;
			}

			// Comparisons here use the full DateTime value, so a time of day on EndDate or on
			// dateTime affects whether the last day counts.
			if (StartDate.Year == EndDate.Year && StartDate.Month == EndDate.Month) {
				if (dateTime >= StartDate && dateTime <= EndDate) {
					return true;
				} else {
					return false;
				}
			}
			if (dateTime.Month == EndDate.Month && dateTime.Year == EndDate.Year) {
				if (dateTime <= EndDate) {
					return true;
				} else {
					return false;
				}
			}
			if (dateTime.Month == StartDate.Month && dateTime.Year == StartDate.Year) {
				if (dateTime >= StartDate) {
					return true;
				} else {
					return false;
				}
			}
			if (dateTime > StartDate && dateTime < EndDate) {
				return true;
			} else {
				return false;
			}
		}
		public bool SingleDateSelected {
			get {
				// Compares the raw fields, so both must hold the same value, including time of
				// day.
				if (!IsClear && _startDate == _endDate) {
					return true;	
				} else {
					return false;
				}
			} 
		}
		public void Clear() {
			StartDate = new DateTime(1,1,1);
			EndDate = new DateTime(1, 1, 1);
		}
		public bool IsClear {
			get {
				// Only the start field's year is checked.
				if (_startDate.Year == 1) {
					return true;
				} else {
					return false;
				}
			}
		}
		private void PhotoArchive_QueryClear() {
			if (!SelectEventsDisabled) {
				// Writes the fields directly rather than through the setters, so no
				// SelectionChanged event is raised for this reset.
				_startDate = new DateTime(1,1,1);
				_endDate = new DateTime(1,1,1);
				App.Data.MainForm.calendarView.Refresh();
			}
		}
	}
}
