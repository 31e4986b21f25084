/*
 * Shows a date as separate day-number, month-year and weekday labels, and opens a date picker
 * through a view model when tapped. SelectedDate is two-way, and its change callback rewrites the
 * three labels using the format strings held in MonthYearFormat and DayOfWeekFormat. A tap hands
 * the control's Navigation and ReturnDateMode to the view model. A flag drops further taps until
 * that call completes.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class CalendarSelector : ContentView
    {
        /// <summary>
        /// This flag is set before the view model call is awaited and cleared after it, so taps
        /// that arrive while the picker call is pending are ignored.
        /// </summary>
        private bool _hasClickedDatePicker;
        private ICalendarSelectorViewModel vm;

        public DateTime MinimumDate
        {
            get => (DateTime)GetValue(MinimumDateProperty);
            set => SetValue(MinimumDateProperty, value);
        }

        public DateTime SelectedDate
        {
            get => (DateTime)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        public bool ReturnDateMode
        {
            get => (bool)GetValue(ReturnDateModeProperty);
            set => SetValue(ReturnDateModeProperty, value);
        }

        public string MonthYearFormat
        {
            get => (string)GetValue(MonthYearFormatProperty);
            set => SetValue(MonthYearFormatProperty, value);
        }

        public string DayOfWeekFormat
        {
            get => (string)GetValue(DayOfWeekFormatProperty);
            set => SetValue(DayOfWeekFormatProperty, value);
        }

        public CalendarSelector()
        {
            InitializeComponent();
            // NewInstance gives each control its own view model rather than the single global
            // instance DependencyService returns by default.
            this.vm = DependencyService.Get<ICalendarSelectorViewModel>(DependencyFetchTarget.NewInstance);

            DatePickerTapRecogniser.Tapped += async (sender, e) =>
            {
                if (this._hasClickedDatePicker == false)
                {
                    this._hasClickedDatePicker = true;
                    await vm.DatePickerTapped(Navigation, this.ReturnDateMode);
                    // If DatePickerTapped throws, this reset never runs and all later taps are
                    // ignored.
                    this._hasClickedDatePicker = false;
                }
            };
        }

        /// <summary>
        /// The DateTime.Now defaults here and on SelectedDate are evaluated once, when the static
        /// fields initialise, not per control.
        /// </summary>
        public static readonly BindableProperty MinimumDateProperty =
            BindableProperty.Create(nameof(MinimumDate), typeof(DateTime), typeof(CalendarSelector), defaultValue: DateTime.Now, defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty MonthYearFormatProperty =
            BindableProperty.Create(nameof(MonthYearFormat), typeof(string), typeof(CalendarSelector), defaultValue: "MMMMM, yyyy", defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty DayOfWeekFormatProperty =
            BindableProperty.Create(nameof(DayOfWeekFormat), typeof(string), typeof(CalendarSelector), defaultValue: "dddd", defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The callback runs only when the value actually changes. A control that never receives a
        /// new SelectedDate keeps the label text from its XAML instead of showing the default date.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty =
            BindableProperty.Create("SelectedDate", typeof(DateTime), typeof(CalendarSelector), defaultValue: DateTime.Now, defaultBindingMode: BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((CalendarSelector)bindable).SetSelectedDate((DateTime)newValue);
            });

        public static readonly BindableProperty ReturnDateModeProperty =
            BindableProperty.Create(nameof(ReturnDateMode), typeof(bool), typeof(CalendarSelector), defaultValue: false, defaultBindingMode: BindingMode.OneWay);

        void SetSelectedDate(DateTime value)
        {
            // "dd" pads single-digit days, so the 5th shows as "05".
            this.DayLabel.Text = value.ToString("dd");
            // The formats are read at the moment of the date change, so changing a format later
            // does not redraw labels already set. The default pattern gives the full month name, a
            // comma and a four-digit year.
            this.MonthYearLabel.Text = value.ToString(this.MonthYearFormat);
            this.DayOfWeekLabel.Text = value.ToString(this.DayOfWeekFormat);
        }
    }
}
