/*
 * Contract for a departure and return date picker. It holds both selected dates, read-only label
 * forms of each, a calendar row collection and flags for one-way, return mode and departure
 * selection. Other code reacts to date changes through two settable Action delegates.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using MobileAbstractions.Utilities.Enumerations;
    using ViewAbstractions.Models;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    public interface IDatePickerViewModel
    {
        bool IsOneWay { get; set; }

        bool IsReturnDateMode { get; set; }

        DateTime SelectedDepartureDate { get; set; }

        /// <summary>
        /// Read-only label; to change it, set SelectedDepartureDate instead.
        /// </summary>
        string SelectedDepartureDateLabel { get; }

        DateTime SelectedReturnDate { get; set; }

        string SelectedReturnDateLabel { get; }

        /// <summary>
        /// A settable delegate, not an event, so assigning with = replaces any handler already set.
        /// </summary>
        Action DepartureDateChanged { get; set; }

        Action ReturnDateChanged { get; set; }

        ObservableCollection<ICalendarPickerRowViewModel> CalendarPickerListViewItems { get; set; }

        bool IsDepartureSelected { get; set; }

        DayCell DepartureDayCell { get; set; }

        DateTime DateToday { get; set; }

        void AddMonth();

        void Init();

        void OnCleanUp();

        void OnAppearing();

        void SetDepartureDate(DateTime date);

        void SetReturnDate(DateTime date);
    }
}
