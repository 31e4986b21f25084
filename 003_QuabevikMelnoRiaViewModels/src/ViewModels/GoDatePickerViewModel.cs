/*
 * Builds a scrollable calendar of month grids for picking dates and writes the picked departure
 * and return dates to the shared booking. The constructor checks the "SelectedTrip" application
 * property. For "MultiCity" it starts at MinDateToSelect, raised to today if earlier; otherwise it
 * starts at today's date for the origin station. It then lays out 24 months on iOS or 3 elsewhere,
 * each as DayCells (a title, weekday headings and Sunday-first weeks), which convertDayCellsToRow
 * groups into rows appended to CalendarPickerListViewItems. Init loads the trip type and dates
 * from the booking, and SetDepartureDate and SetReturnDate store picks and fire their callbacks.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Models;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using CalendarRowTypes = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.CalendarPickerRowType;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoDatePickerViewModel : BaseViewModel, IDatePickerViewModel
    {
        /// <summary>
        /// Rows shown by the list view; convertDayCellsToRow only appends to it, so each month
        /// built is added after those already present.
        /// </summary>
        private ObservableCollection<ICalendarPickerRowViewModel> _calendarPickerListViewItems = new ObservableCollection<ICalendarPickerRowViewModel>();

        /// <summary>
        /// First selectable day: body cells before it are inactive, and a selectable cell on this
        /// date gets the Today style.
        /// </summary>
        private DateTime _dateToday;
        private DateTime _minallowedDate;

        /// <summary>
        /// Every cell built so far, across all months; IsNew marks the cells that
        /// convertDayCellsToRow has not yet placed into rows.
        /// </summary>
        private List<DayCell> DayCells { get; set; }
        /// <summary>
        /// Static, so one value is shared by all instances; in multi-city mode it sets the first
        /// month shown, and the constructor writes today into it when it is earlier than today.
        /// </summary>
        public static DateTime MinDateToSelect { get; set; }

        public DateTime DateToday
        {
            get
            {
                return _dateToday;
            }
            set
            {
                SetObservableProperty(ref _dateToday, value);
            }
        }

        public DateTime MinimumAlowedDate
        {
            get
            {
                return _minallowedDate;
            }
            set
            {
                SetObservableProperty(ref _minallowedDate, value);
            }
        }

        public virtual string SelectedReturnDateLabel
        {
            get
            {
                // DateTime.MinValue means no return date has been picked yet.
                if (SelectedReturnDate == DateTime.MinValue)
                {
                    return "Select a date";
                }

                return SelectedReturnDate.ToString("dd MMM yy");
            }
        }

        public virtual DateTime SelectedReturnDate
        {
            get { return selectedReturn; }
            set
            {
                // The callback copies the new value to the booking's SearchReturnDate, so the
                // booking follows the picker.
                SetObservableProperty(ref selectedReturn, value, () => {
                    BookingManager.Instance.Booking.SearchReturnDate = SelectedReturnDate;
                    });
            }
        }


        public virtual string SelectedDepartureDateLabel
        {
            get
            {
                if (SelectedDepartureDate == DateTime.MinValue)
                {
                    return "Select a date";
                }

                return SelectedDepartureDate.ToString("dd MMM yy");
            }
        }

        public virtual DateTime SelectedDepartureDate
        {
            get { return selectedDeparture; }
            set
            {
                // The callback copies the new value to the booking's SearchDepartureDate.
                SetObservableProperty(ref selectedDeparture, value, () => {
                    BookingManager.Instance.Booking.SearchDepartureDate = SelectedDepartureDate;
                    });
            }
        }

        public virtual bool IsDepartureSelected
        {
            get { return _isDepartureSelected; }
            set
            {
                SetObservableProperty(ref _isDepartureSelected, value);
            }
        }

        public virtual DayCell DepartureDayCell
        {
            get
            {
                return _departureDayCell;
            }
            set
            {
                SetObservableProperty(ref _departureDayCell, value);
            }
        }

        public virtual bool IsOneWay
        {
            get { return isOneWay; }
            set
            {
                SetObservableProperty(ref isOneWay, value);
            }
        }

        public virtual bool IsReturnDateMode
        {
            get { return _isReturnDateMode; }
            set
            {
                SetObservableProperty(ref _isReturnDateMode, value);
            }
        }

        public virtual ObservableCollection<ICalendarPickerRowViewModel> CalendarPickerListViewItems
        {
            get { return _calendarPickerListViewItems; }
            set
            {
                SetObservableProperty(ref _calendarPickerListViewItems, value);
            }
        }

        /// <summary>
        /// Optional callback, invoked by SetDepartureDate after the departure date and any
        /// return-date adjustment are applied; null is allowed.
        /// </summary>
        public virtual Action DepartureDateChanged
        {
            get; set;
        }

        public virtual Action ReturnDateChanged
        {
            get; set;
        }

        [Obsolete]
        public GoDatePickerViewModel() : base(false, false)
        {
            // Any value other than the string "MultiCity", including a non-string value, takes the
            // single-trip branch below.
            if (Application.Current.Properties["SelectedTrip"] as string == "MultiCity")
            {
                try
                {
                    DayCells = new List<DayCell>();
                    // A stored minimum earlier than today is replaced by today, and because the
                    // property is static later instances see that too.
                    if (MinDateToSelect.Date < (DateTime.Today.Date)) { MinDateToSelect = DateTime.Today; }
                    DateTime dateNow = MinDateToSelect;
                    DateToday = dateNow;
                    // Moves back to the 1st of the month, so every month is built from its first
                    // day; for example, the 17th moves back 16 days.
                    dateNow = dateNow.AddDays(-(dateNow.Day - 1));
                    //On iOS build 24 months, elsewhere 3 months at a time.
                    int numbersofmonltobuild = "iOS" == Device.RuntimePlatform ? 24 : 3;
                    // Month i is i months after the first of the start month, and AddMonths keeps
                    // it on the 1st.
                    for (int i = 0; i < numbersofmonltobuild; i++)
                        MultiCityBuildViewModels(dateNow.AddMonths(i));
                    Title = "Choose a Date";
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
            else
            {
                DayCells = new List<DayCell>();
                // Today's date for the origin station's IATA code; an empty code is passed when
                // there is no booking or station.
                DateTime dateNow = TimeZoneHelper.GetDateToday(BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode ?? string.Empty);
                DateToday = dateNow;
                dateNow = dateNow.AddDays(-(dateNow.Day - 1));
                //On iOS build 24 months, elsewhere 3 months at a time.
                int numbersofmonltobuild = "iOS" == Device.RuntimePlatform ? 24 : 3;
                for (int i = 0; i < numbersofmonltobuild; i++)
                    BuildViewModels(dateNow.AddMonths(i));
                Title = "Choose a Date";
            }
        }

        /// <summary>
        /// Follows the same layout steps as BuildViewModels but creates each cell with
        /// MulticitymakeDay; row restarts at 0 for each month.
        /// </summary>
        private void MultiCityBuildViewModels(DateTime dt)
        {
            try
            {
                row = 0;
                lastMonthBuilt = dt;
                DateTime origionaldate = dt;
                int thisMonth = dt.Month;
                int weekStart = (int)DayOfWeek.Sunday;
                dt = getFirstDayOfWeek(dt, (DayOfWeek)weekStart);
                //month and year title
                MulticitymakeDay(dt, 0, row, 0, thisMonth, origionaldate.Date);
                row++;
                //day of the week row
                for (int i = 0; i < 7; i++)
                {
                    int xx = weekStart + i;
                    int xday = xx > 6 ? xx - 7 : xx;
                    MulticitymakeDay(dt.AddDays(xday - weekStart), i, row, (int)CalendarRowTypes.Heading, thisMonth, origionaldate.Date);

                }
                for (; ; )
                {
                    row++;
                    for (int i = 0; i < 7; i++)
                    {
                        MulticitymakeDay(dt.Date, i, row, (int)CalendarRowTypes.Body, thisMonth, origionaldate.Date.Date);
                        dt = dt.AddDays(1);
                        //stop at the start of a week once the month is complete
                        if (dt.Date.DayOfWeek == 0)
                            if (dt >= origionaldate.AddMonths(1).Date)
                                break;
                    }
                    //stop at the start of a week once the month is complete
                    if (dt.Date.DayOfWeek == 0)
                        if (dt >= origionaldate.AddMonths(1).Date)
                            break;
                }
                convertDayCellsToRow();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Applies the same cell rules as makeDay: title, heading and body cells, with inactive,
        /// default and today styles.
        /// </summary>
        private DayCell MulticitymakeDay(DateTime date, int col, int gridRow, int monthRow, int thisMonth, DateTime groupDate)
        {
            var dayCell = new DayCell();
            try
            {
                DateTime dateToUse = date;
                dayCell.IsNew = true;
                dayCell.gridcol = col;
                dayCell.gridrow = gridRow;
                dayCell.Date = date;
                dayCell.GroupedMonth = groupDate.ToString("MMM");
                if (monthRow == (int)CalendarRowTypes.Title)
                {
                    dayCell.DayName = (dateToUse.Day == 1 ? dateToUse.ToString("MMMM yyyy") : dateToUse.AddMonths(1).ToString("MMMM yyyy"));
                    dayCell.Type = CalendarDayStyle.Title;
                    dayCell.colspan = 7;
                    dayCell.IsSelectable = false;
                }
                else
                {
                    dayCell.colspan = 1;
                    if (monthRow == (int)CalendarRowTypes.Heading)
                    {
                        dayCell.Type = CalendarDayStyle.Heading;
                        dayCell.DayName = dateToUse.ToString("ddd").Substring(0, 2);
                        dayCell.IsSelectable = false;
                    }
                    else
                    {
                        dayCell.DayName = date.Day.ToString();
                        if (date < Convert.ToDateTime(DateToday.ToString("d")) || date.Month != thisMonth)
                        {
                            dayCell.Type = CalendarDayStyle.InactiveSolid;
                            dayCell.IsSelectable = false;
                        }
                        else
                        {
                            dayCell.Type = CalendarDayStyle.Default;
                            dayCell.IsSelectable = true;
                        }
                    }
                }
                if (date.Date == DateToday.Date && dayCell.IsSelectable)
                {
                    dayCell.Type = CalendarDayStyle.Today;
                }
                var cell = new CalendarDayCircle();
                cell.Text = dayCell.DayName;
                cell.SetStyleType(dayCell.Type);
                dayCell.Layout = cell;
                DayCells.Add(dayCell);
            }
            catch (Exception Ex)
            {
                GoAppCenter.Instance.SendException(Ex);
            }
            return dayCell;
        }
        public override void Init()
        {
            // Loads the trip type and both search dates from the booking; the date setters write
            // the same values back to the booking through their callbacks.
            IsOneWay = !BookingManager.Instance.Booking.IsRoundTrip;
            SelectedDepartureDate = BookingManager.Instance.Booking.SearchDepartureDate;
            SelectedReturnDate = BookingManager.Instance.Booking.SearchReturnDate;

        }

        /// <summary>
        /// Builds the month after the last one built, through BuildViewModels whichever trip mode
        /// the constructor used, and appends its rows.
        /// </summary>
        public virtual void AddMonth()
        {
            BuildViewModels(lastMonthBuilt.AddMonths(1));
        }

        /// <summary>
        /// Sets the departure date in the model
        /// </summary>
        /// <param name="date"></param>
        public virtual void SetDepartureDate(DateTime date)
        {
            // Order matters: the departure date is stored first, then the return date is corrected
            // against it, and only then is the callback invoked, so the callback sees both final
            // dates.
            SelectedDepartureDate = date;
            OnPropertyChanged("SelectedDepartureDateLabel");
            setReturnDate();
            DepartureDateChanged?.Invoke();
        }

        /// <summary>
        /// Sets the Return date in the model
        /// </summary>
        /// <param name="date"></param>
        public virtual void SetReturnDate(DateTime date)
        {
            // No check against the departure date is made here; only setReturnDate, called after a
            // departure change, corrects the order.
            SelectedReturnDate = date;
            OnPropertyChanged("SelectedReturnDateLabel");
            ReturnDateChanged?.Invoke();
        }

        /// <summary>
        /// Grid row counter within the month being built; it is reset to 0 for each month.
        /// </summary>
        private int row;
        /// <summary>
        /// First day of the most recently built month; AddMonth builds the month after it.
        /// </summary>
        private DateTime lastMonthBuilt;
        private DateTime selectedDeparture;
        private DateTime selectedReturn;
        private bool _isReturnDateMode = false;
        private bool _isDepartureSelected = false;
        private bool isOneWay = false;
        private DayCell _departureDayCell;
        public virtual void OnAppearing()
        {
        }

        /// <summary>
        /// Lays out one month, given its 1st day. It makes one title cell, seven weekday headings
        /// from Sunday and then whole weeks until a Sunday on or after the next month's 1st is
        /// reached. Example: a 30-day month starting on a Wednesday begins 3 days earlier, on
        /// Sunday; after 35 days the next Sunday is past the next month's 1st, so it gets 5 body
        /// rows, with the last two cells taken from the following month.
        /// </summary>
        private void BuildViewModels(DateTime dt)
        {
            try
            {
                row = 0;
                lastMonthBuilt = dt;
                DateTime origionaldate = dt;
                int thisMonth = dt.Month;
                int weekStart = (int)DayOfWeek.Sunday;
                // Moves back to the Sunday on or before the 1st; the title and heading cells are
                // built from this date.
                dt = getFirstDayOfWeek(dt, (DayOfWeek)weekStart);
                //month and year title
                makeDay(dt, 0, row, 0, thisMonth, origionaldate.Date);
                row++;
                //day of the week row
                for (int i = 0; i < 7; i++)
                {
                    // With a Sunday week start xx never exceeds 6, so heading i is simply the date
                    // i days after the starting Sunday, Sunday through Saturday.
                    int xx = weekStart + i;
                    int xday = xx > 6 ? xx - 7 : xx;
                    makeDay(dt.AddDays(xday - weekStart), i, row, (int)CalendarRowTypes.Heading, thisMonth, origionaldate.Date);

                }
                for (; ; )
                {
                    row++;
                    for (int i = 0; i < 7; i++)
                    {
                        makeDay(dt.Date, i, row, (int)CalendarRowTypes.Body, thisMonth, origionaldate.Date.Date);
                        dt = dt.AddDays(1);
                        //stop at the start of a week once the month is complete
                        if (dt.Date.DayOfWeek == 0)
                            if (dt >= origionaldate.AddMonths(1).Date)
                                break;
                    }
                    //stop at the start of a week once the month is complete
                    if (dt.Date.DayOfWeek == 0)
                        if (dt >= origionaldate.AddMonths(1).Date)
                            break;
                }
                // Called once per month, so each conversion picks up only the cells built for that
                // month.
                convertDayCellsToRow();
            }
            catch (Exception ex)
            {

                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Converts DayCells to Rows
        /// </summary>
        private void convertDayCellsToRow()
        {

            // Lazy filter over DayCells; setting IsNew to false during the loop marks each cell as
            // placed so later conversions skip it.
            IEnumerable<DayCell> thisMonthDayCells = DayCells.Where(c => c.IsNew);
            List<ICalendarPickerRowViewModel> rows = new List<ICalendarPickerRowViewModel>();
            CalendarPickerRowViewModel tempRow = new CalendarPickerRowViewModel();
            var tempDayCells = new List<DayCell>();
            int daycount = 0;
            foreach (var dayCell in thisMonthDayCells)
            {
                // A title cell forms a row of its own; heading and body cells are gathered in
                // groups of seven.
                if (dayCell.Type == CalendarDayStyle.Title)
                {
                    tempRow.RowType = CalendarPickerRowType.Title;
                    tempRow.DayCells = new List<DayCell>() { dayCell };
                    rows.Add(tempRow);
                    dayCell.IsNew = false;
                    tempRow = new CalendarPickerRowViewModel();
                }
                else if (dayCell.Type == CalendarDayStyle.Heading)
                {
                    ++daycount;
                    tempDayCells.Add(dayCell);
                    dayCell.IsNew = false;
                    if (daycount == 7)
                    {
                        tempRow.RowType = CalendarPickerRowType.Heading;
                        tempRow.DayCells = tempDayCells;
                        rows.Add(tempRow);
                        tempRow = new CalendarPickerRowViewModel();
                        tempDayCells = new List<DayCell>();
                        daycount = 0;
                    }
                }
                else if (dayCell.Type != CalendarDayStyle.Title && dayCell.Type != CalendarDayStyle.Heading)
                {
                    ++daycount;
                    tempDayCells.Add(dayCell);
                    dayCell.IsNew = false;
                    if (daycount == 7)
                    {
                        tempRow.RowType = CalendarPickerRowType.Body;
                        tempRow.DayCells = tempDayCells;
                        rows.Add(tempRow);
                        tempRow = new CalendarPickerRowViewModel();
                        tempDayCells = new List<DayCell>();
                        daycount = 0;
                    }
                }
            }
            // This loop variable hides the field row; the rows are appended only after the whole
            // month has been grouped.
            foreach (var row in rows)
            {
                CalendarPickerListViewItems.Add(row);
            }
        }

        /// <summary>
        /// Returns the nearest calendarWeekStartDay on or before startDate. With Sunday (0) as the
        /// start, a Wednesday (3) gives 0 - 3 = -3 days. When the start day is later in the week
        /// than the date, for example Monday (1) and a Sunday (0), it gives 1 - (7 + 0) = -6, back
        /// to the previous Monday.
        /// </summary>
        private DateTime getFirstDayOfWeek(DateTime startDate, DayOfWeek calendarWeekStartDay)
        {
            int calStart = (int)calendarWeekStartDay;
            int dayStart = (int)startDate.DayOfWeek;
            int changeInDays;
            if (dayStart == calStart)
            {
                changeInDays = 0;
            }
            else
            {
                if (calStart < dayStart)
                {
                    changeInDays = calStart - dayStart;
                }
                else
                {
                    changeInDays = calStart - (7 + dayStart);
                }
            }

            return startDate.AddDays(changeInDays);
        }

        private DayCell makeDay(DateTime date, int col, int gridRow, int monthRow, int thisMonth, DateTime groupDate)
        {
            var dayCell = new DayCell();

            try
            {
                DateTime dateToUse = date;
                dayCell.IsNew = true;
                dayCell.gridcol = col;
                dayCell.gridrow = gridRow;
                dayCell.Date = date;
                dayCell.GroupedMonth = groupDate.ToString("MMM");
                if (monthRow == (int)CalendarRowTypes.Title)
                {
                    // The title is built from the week-start date. If that date is the 1st it
                    // names its own month; otherwise it lies in the previous month, so adding one
                    // month gives the month being built.
                    dayCell.DayName = (dateToUse.Day == 1 ? dateToUse.ToString("MMMM yyyy") : dateToUse.AddMonths(1).ToString("MMMM yyyy"));
                    dayCell.Type = CalendarDayStyle.Title;
                    dayCell.colspan = 7;
                    dayCell.IsSelectable = false;
                }
                else
                {
                    dayCell.colspan = 1;
                    if (monthRow == (int)CalendarRowTypes.Heading)
                    {
                        dayCell.Type = CalendarDayStyle.Heading;
                        // The first two letters of the abbreviated day name.
                        dayCell.DayName = dateToUse.ToString("ddd").Substring(0, 2);
                        dayCell.IsSelectable = false;
                    }
                    else
                    {
                        dayCell.DayName = date.Day.ToString();
                        // DateToday is cut to its date part by formatting it with "d" and parsing
                        // it again. Days before it, and leading or trailing days from other
                        // months, are shown as inactive and cannot be selected.
                        if (date < Convert.ToDateTime(DateToday.ToString("d")) || date.Month != thisMonth)
                        {
                            dayCell.Type = CalendarDayStyle.InactiveSolid;
                            dayCell.IsSelectable = false;
                        }
                        else
                        {
                            dayCell.Type = CalendarDayStyle.Default;
                            dayCell.IsSelectable = true;
                        }
                    }
                }
                // Today's style replaces Default only for a selectable cell, so a greyed cell from
                // another month keeps its inactive style.
                if (date.Date == DateToday.Date && dayCell.IsSelectable)
                {
                    dayCell.Type = CalendarDayStyle.Today;
                }
                // Each cell gets its own CalendarDayCircle view, with the day text and the style
                // chosen above.
                var cell = new CalendarDayCircle();
                cell.Text = dayCell.DayName;
                cell.SetStyleType(dayCell.Type);
                dayCell.Layout = cell;
                DayCells.Add(dayCell);
            }
            catch (Exception Ex)
            {
                GoAppCenter.Instance.SendException(Ex);
            }
            return dayCell;
        }

        /// <summary>
        /// Sets the return date value in the model
        /// </summary>
        private void setReturnDate()
        {
            // A return date earlier than the departure date, including an unset MinValue, is moved
            // to the day after departure. A return date equal to the departure date is kept.
            if (this.SelectedReturnDate < this.SelectedDepartureDate)
            {
                this.SelectedReturnDate = this.SelectedDepartureDate.AddDays(1);
                OnPropertyChanged("SelectedReturnDateLabel");
            }
        }
    }
}
