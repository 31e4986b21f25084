/*
 * Builds a scrolling month calendar for choosing departure and return dates, and copies the chosen
 * dates into the booking held by BookingManager. The constructor works out today's date for the
 * origin station and builds months from the first day of the current month: 24 months on iOS and 3
 * on other platforms. AddMonth appends one more month after the last one built. Each month build
 * creates DayCell objects through makeDay into the shared DayCells list, flagged IsNew.
 * convertDayCellsToRow then turns only the new cells into month-header, weekday-header and
 * seven-day rows and appends them to CalendarPickerListViewItems. Init loads the trip type and
 * both dates from the booking, and SetDepartureDate moves the return date forward when it would
 * fall before departure.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Models;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using System.Globalization;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class DatePickerViewModel : BaseViewModel, IDatePickerViewModel
    {
        private DateTime _dateToday;
        private bool isOneWay;
        /// <summary>
        /// First-of-month date most recently passed to BuildViewModels; AddMonth builds the month
        /// after it.
        /// </summary>
        private DateTime lastMonthBuilt;
        /// <summary>
        /// Grid row counter; BuildViewModels resets it to 0 for each month, so row numbers restart
        /// within every month.
        /// </summary>
        private int row;
        private DateTime selectedDeparture;
        private DateTime selectedReturn;
        private bool _isReturnDateMode;
        /// <summary>
        /// Holds every cell built so far, across all months. IsNew marks the cells not yet placed
        /// into a row, so repeated builds never add a cell to CalendarPickerListViewItems twice.
        /// </summary>
        private List<DayCell> DayCells { get; set; }
        public virtual Action DepartureDateChanged { get; set; }
        public virtual Action ReturnDateChanged { get; set; }
        /// <summary>
        /// MinValue means no date has been chosen and shows a placeholder. Otherwise the date shows
        /// as a two-digit day, abbreviated month and two-digit year. This property raises no change
        /// event of its own; SetReturnDate and setReturnDate raise it.
        /// </summary>
        public virtual string SelectedReturnDateLabel
        {
            get
            {
                if (SelectedReturnDate == DateTime.MinValue)
                {
                    return "Select a date";
                }
                else
                {
                    return SelectedReturnDate.ToString("dd MMM yy");
                }
                
            }
        }

        public virtual DateTime SelectedReturnDate
        {
            get { return selectedReturn; }
            set
            {
                // The callback writes the new value into the booking's SearchReturnDate, which
                // keeps the booking and the picker in step.
                SetObservableProperty(ref selectedReturn, value, nameof(SelectedReturnDate),
                    () => { BookingManager.Instance.Booking.SearchReturnDate = SelectedReturnDate; });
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
                else
                {
                    return SelectedDepartureDate.ToString("dd MMM yy");
                }
            }
        }


        public virtual DateTime SelectedDepartureDate
        {
            get { return selectedDeparture; }
            set
            {
                // Mirrors the value into the booking's SearchDepartureDate, in the same way as
                // SelectedReturnDate.
                SetObservableProperty(ref selectedDeparture, value, nameof(SelectedDepartureDate),
                    () => { BookingManager.Instance.Booking.SearchDepartureDate = SelectedDepartureDate; });
            }
        }

        private bool _isDepartureSelected;

        public virtual bool IsDepartureSelected
        {
            get { return _isDepartureSelected; }
            set
            {
                SetObservableProperty(ref _isDepartureSelected, value, nameof(IsDepartureSelected));
            }
        }

        private DayCell _departureDayCell;

        public virtual DayCell DepartureDayCell
        {
            get { return _departureDayCell; }
            set
            {
                SetObservableProperty(ref _departureDayCell, value, nameof(DepartureDayCell));
            }
        }

        public virtual bool IsOneWay
        {
            get { return isOneWay; }
            set { SetObservableProperty(ref isOneWay, value, nameof(IsOneWay)); }
        }

        public virtual bool IsReturnDateMode
        {
            get { return _isReturnDateMode; }
            set { SetObservableProperty(ref _isReturnDateMode, value, nameof(IsReturnDateMode)); }
        }

        private ObservableCollection<ICalendarPickerRowViewModel> _calendarPickerListViewItems =
            new ObservableCollection<ICalendarPickerRowViewModel>();
        public virtual ObservableCollection<ICalendarPickerRowViewModel> CalendarPickerListViewItems
        {
            get { return _calendarPickerListViewItems; }
            set { SetObservableProperty(ref _calendarPickerListViewItems, value, nameof(CalendarPickerListViewItems)); }
        }

        public DateTime DateToday
        {
            get
            {
                return _dateToday;
            }
            set
            {
                SetObservableProperty(ref _dateToday, value, nameof(DateToday));
            }
        }

        public DatePickerViewModel() : base(false, false)
        {
            DayCells = new List<DayCell>();

            // Today is taken in the origin station's time zone. When there is no booking or no
            // origin station, an empty code is passed instead.
            var today = TimeZoneHelper.GetDateToday(
                BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode ?? String.Empty);

            DateToday = today;

            //start with the first month
            var startDate = today.AddDays(-(today.Day - 1));

            var mNumberOfMonths = "iOS" == Device.RuntimePlatform ? 24 : 3;

            //create and add days to calendar
            for (var start = 0; start < mNumberOfMonths; start++)
                BuildViewModels(startDate.AddMonths(start));


            Title = "Choose a Date";
        }

        public override void Init()
        {
            // Must run after the constructor. It overwrites the constructor's defaults with the
            // trip type and dates already stored in the booking.
            IsOneWay = !BookingManager.Instance.Booking.IsRoundTrip;
            SelectedDepartureDate = BookingManager.Instance.Booking.SearchDepartureDate;
            SelectedReturnDate = BookingManager.Instance.Booking.SearchReturnDate;
        }

        public virtual void AddMonth()
        {
            BuildViewModels(lastMonthBuilt.AddMonths(1));
        }

        /// <summary>
        /// Order matters here: the departure date is stored first, then the return date is
        /// corrected against it, and only then is the callback invoked. A handler therefore sees a
        /// return date that is never earlier than departure.
        /// </summary>
        public virtual void SetDepartureDate(DateTime date)
        {
            SelectedDepartureDate = date;
            OnPropertyChanged(nameof(SelectedDepartureDateLabel));
            setReturnDate();
            DepartureDateChanged?.Invoke();
        }

        public virtual void SetReturnDate(DateTime date)
        {
            SelectedReturnDate = date;
            OnPropertyChanged(nameof(SelectedReturnDateLabel));
            ReturnDateChanged?.Invoke();
        }

        public virtual void OnAppearing()
        {

        }

        #region Calendar

        /// <summary>
        /// Builds one month from its first day: a title cell, seven weekday-name cells, and then
        /// whole weeks. The weeks start at the Sunday on or before day 1 and stop at the first
        /// Sunday on or after the first of the next month. For example, when day 1 is a Wednesday,
        /// the first week begins three days earlier, and those three prior-month cells are marked
        /// unavailable.
        /// </summary>
        private void BuildViewModels(DateTime dt)
        {
            try
            {
                row = 0;
                lastMonthBuilt = dt;
                var originalDate = dt; // make it a copy, because we will re-assign dt further down below
                var thisMonth = dt.Month;
                // Zero is DayOfWeek.Sunday. It is used both to align the first week and to order
                // the weekday header.
                var dayOfWeekStartDay = 0; //weeks start on Sunday

                //get the correct first day of the week based on the start day
                dt = getFirstDayOfWeek(dt, (DayOfWeek)dayOfWeekStartDay);

                //make the Title of the month
                makeDay(dt, 0, row, 0, thisMonth, originalDate.Date);
                row++;

                //make the day of the week header columns
                for (var colNum = 0; colNum < 7; colNum++)
                {
                    var day = dayOfWeekStartDay + colNum;
                    var d = day > 6 ? day - 7 : day;

                    // With Sunday as the start, d equals colNum, so the seven cells carry the
                    // dates of the first week from Sunday to Saturday and take their weekday names
                    // from those dates.
                    makeDay(dt.AddDays(d - dayOfWeekStartDay), colNum, row, 1, thisMonth, originalDate.Date);
                }

                //make the dates
                while (true)
                {
                    row++;
                    // start on sunday.
                    for (var colNum = 0; colNum < 7; colNum++)
                    {
                        makeDay(dt.Date, colNum, row, 3, thisMonth, originalDate.Date.Date);
                        dt = dt.AddDays(1);

                        // dt started on a Sunday, so it only reaches the next Sunday after the
                        // seventh cell. Every week row therefore holds exactly seven cells, which
                        // convertDayCellsToRow needs.
                        if (dt.Date.DayOfWeek == DayOfWeek.Sunday && dt >= originalDate.AddMonths(1).Date)
                            break;
                    }

                    if (dt.Date.DayOfWeek == DayOfWeek.Sunday && dt >= originalDate.AddMonths(1).Date)
                        break;
                }

                convertDayCellsToRow();
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed. If one occurs before rows are built, the
                // cells already made stay IsNew and are picked up by the next month's conversion.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Walks only the new cells in build order. A header cell becomes its own row. Weekday and
        /// date cells are gathered in groups of seven, and each full group becomes a row. The count
        /// resets after the seven weekday cells, so date rows line up with weeks.
        /// </summary>
        private void convertDayCellsToRow()
        {
            //Only add days that are new to prevent duplicate info being added
            var newDays = DayCells.Where(c => c.IsNew);
            var availRowViewModels = new List<ICalendarPickerRowViewModel>();
            var currentRow = new CalendarPickerRowViewModel();
            var listOfDayCells = new List<DayCell>();
            var count = 0;

            foreach (var dayCell in newDays)
            {
                //Creates a month header
                if (dayCell.Type == CalendarDayStyle.Header)
                {
                    //add as month header
                    currentRow.RowType = CalendarPickerRowType.MonthHeaderRow;
                    currentRow.DayCells = new List<DayCell> { dayCell };
                    availRowViewModels.Add(currentRow);
                    dayCell.IsNew = false;
                    currentRow = new CalendarPickerRowViewModel();
                }
                //every 7 days build day labels header (S M T W T F S)
                else if (dayCell.Type == CalendarDayStyle.DayOfWeek)
                {
                    count++;
                    listOfDayCells.Add(dayCell);
                    dayCell.IsNew = false;

                    //if we have enough for 7 day with days of the week, create a new row for header (S M T W T F S)
                    if (count == 7)
                    {
                        //add as week header
                        currentRow.RowType = CalendarPickerRowType.WeekHeaderRow;
                        currentRow.DayCells = listOfDayCells;
                        availRowViewModels.Add(currentRow);
                        currentRow = new CalendarPickerRowViewModel();
                        listOfDayCells = new List<DayCell>();
                        count = 0;
                    }
                }
                else
                {
                    //else add as continuing a month row
                    count++;
                    listOfDayCells.Add(dayCell);
                    dayCell.IsNew = false;

                    if (count == 7)
                    {
                        //add as days row
                        currentRow.RowType = CalendarPickerRowType.DaysRow;
                        currentRow.DayCells = listOfDayCells;
                        availRowViewModels.Add(currentRow);
                        currentRow = new CalendarPickerRowViewModel();
                        listOfDayCells = new List<DayCell>();
                        count = 0;
                    }
                }
            }

            // Rows are collected first and then appended in order, so each month shows its header,
            // then its weekday row, then its weeks.
            foreach (var item in availRowViewModels)
            {
                CalendarPickerListViewItems.Add(item);
            }
        }

        /// <summary>
        /// Finds how many days to step back to reach the week's start day. With a Sunday start (0)
        /// and a Wednesday date (3), the difference is 0 - 3 = -3. The other branch steps back
        /// across the week boundary when the date's weekday number is lower than the start day's.
        /// </summary>
        private DateTime getFirstDayOfWeek(DateTime startDate, DayOfWeek calendarWeekStartDay)
        {
            var startValue = (int)calendarWeekStartDay;
            var endValue = (int)startDate.DayOfWeek;
            int difference;

            if (endValue == startValue)
                difference = 0;
            else
                difference = endValue > startValue ? startValue - endValue : startValue - (7 + endValue);

            return startDate.AddDays(difference);
        }

        /// <summary>
        /// monthRow chooses the cell kind: 0 is the month title spanning seven columns, 1 is a
        /// weekday label, and any other value is a date cell. groupDate is the first of the month
        /// being built and is stored as its abbreviated month name.
        /// </summary>
        private DayCell makeDay(DateTime date, int col, int gridRow, int monthRow, int thisMonth, DateTime groupDate)
        {
            var day = new DayCell();

            try
            {
                var d = date;
                day.IsNew = true;
                day.gridcol = col;
                day.gridrow = gridRow;
                day.Date = date;
                day.GroupedMonth = groupDate.ToString("MMM");

                //appropriately set the grid row and column
                if (monthRow == 0)
                {
                    // For the title, date is the aligned Sunday. That Sunday lies in the previous
                    // month unless day 1 is itself a Sunday, so adding a month gives the name of
                    // the month being built.
                    day.DayName = d.Day == 1 ? d.ToString("MMMM yyyy") : d.AddMonths(1).ToString("MMMM yyyy");
                    //Set Header to be month header layout
                    day.Type = CalendarDayStyle.Header;
                    day.colspan = 7;
                    day.IsSelectable = false;
                }
                else
                {
                    day.colspan = 1;

                    if (monthRow == 1)
                    {
                        day.Type = CalendarDayStyle.DayOfWeek;
                        // Keeps the first two letters of the abbreviated weekday name, for example
                        // "Su".
                        day.DayName = d.ToString("ddd").Substring(0, 2);
                        day.IsSelectable = false;
                    }
                    else
                    {
                        
                        day.DayName = d.Day.ToString();

                        // Formatting DateToday as a short date and parsing it back removes its
                        // time of day. Days before today, and days outside the built month (the
                        // padding at either end), cannot be picked.
                        if (date < Convert.ToDateTime(DateToday.ToString("d")) || date.Month != thisMonth)
                        {
                            day.Type = CalendarDayStyle.Unavailable;
                            day.IsSelectable = false;
                        }
                        else
                        {
                            day.Type = CalendarDayStyle.Available;
                            day.IsSelectable = true;
                        }
                    }
                }

                //only set current date
                if (date.Date == DateToday.Date && day.IsSelectable)
                    day.Type = CalendarDayStyle.Today;

                //make the layout control that will display on the page for the day cell
                var dayCircleComponent = new CalendarDayCircle();
                dayCircleComponent.Text = day.DayName;
                dayCircleComponent.SetStyleType(day.Type);
                day.Layout = dayCircleComponent;


                // Added with IsNew set, so the next convertDayCellsToRow places it. If an
                // exception occurs first, the cell is returned but never added.
                DayCells.Add(day);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return day;
        }

        private void setReturnDate()
        {
            // An unset return date (MinValue) also counts as earlier. For example, choosing a
            // departure with no return date set makes the return date the day after departure.
            // This runs in one-way mode too.
            if (SelectedReturnDate < SelectedDepartureDate)
            {
                SelectedReturnDate = SelectedDepartureDate.AddDays(1);
                OnPropertyChanged(nameof(SelectedReturnDateLabel));
            }
        }

        #endregion
    }
}
