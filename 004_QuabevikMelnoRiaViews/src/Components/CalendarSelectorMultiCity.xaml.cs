/*
 * Shows a selected date as three labels (day number, month and year, weekday) and, when tapped,
 * passes navigation to a view model that opens a date picker. The picked date comes back as a
 * "DateSelected" message from CalendarPickerDaysViewCell, which this control subscribes to only
 * for one tap. The message handler writes SelectedDate, whose change handler refreshes the labels,
 * and then calls the optional DateSelectionSetter callback. A static field shared by every
 * instance records which selector is subscribed, so a new tap removes the previous selector's
 * subscription first.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quabevik.MelnoRia.Views;
using System;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarSelectorMultiCity : ContentView
    {
        /// <summary>
        /// The default DateTime.Now is read once, when the static field is initialised. It is
        /// therefore the time the type was first used, not the time each control is created. The
        /// value is passed to the view model on each tap.
        /// </summary>
        public static readonly BindableProperty MinimumDateProperty =
           BindableProperty.Create("MinimumDate", typeof(DateTime), typeof(CalendarSelectorMultiCity),
               DateTime.Now, BindingMode.OneWay, propertyChanged: (bindable,oldValue,newValue) => 
               {
               });

        public static readonly BindableProperty MonthYearFormatProperty =
           BindableProperty.Create("MonthYearFormat", typeof(string), typeof(CalendarSelectorMultiCity),
               "MMMMM, yyyy");

        public static readonly BindableProperty DayOfWeekFormatProperty =
           BindableProperty.Create("DayOfWeekFormat", typeof(string), typeof(CalendarSelectorMultiCity),
               "dddd");

        /// <summary>
        /// Two-way so a date picked here flows back to the bound source. The change handler fires
        /// only when the value differs, so re-picking the current date does not refresh the labels.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty =
           BindableProperty.Create("SelectedDate", typeof(DateTime), typeof(CalendarSelectorMultiCity),
               DateTime.Now,BindingMode.TwoWay , propertyChanged: (bindable, oldValue, newValue) =>
               {
                   var selector = (CalendarSelectorMultiCity)bindable;
                   var DateVal = (DateTime)newValue;
                   selector.SetSelectedDate(DateVal);
               });

        /// <summary>
        /// Passed unchanged to the view model on each tap; this control does not read it otherwise.
        /// </summary>
        public static readonly BindableProperty ReturnDateModeProperty =
           BindableProperty.Create("ReturnDateMode", typeof(bool),
       typeof(CalendarSelectorMultiCity), false, BindingMode.OneWay);

        /// <summary>
        /// Optional callback that receives the picked date after SelectedDate is set; when it is
        /// null, the call is skipped.
        /// </summary>
        public static readonly BindableProperty DateSelectionSetterProperty =
           BindableProperty.Create("DateSelectionSetter", typeof(Action<DateTime>),
       typeof(CalendarSelectorMultiCity), null, BindingMode.OneWay);

        public DateTime MinimumDate
        {
            get { return (DateTime)GetValue(MinimumDateProperty); }
            set { SetValue(MinimumDateProperty, value); }
        }


        public DateTime SelectedDate
        {
            get { return (DateTime)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }


        public bool ReturnDateMode
        {
            get { return (bool)GetValue(ReturnDateModeProperty); }
            set { SetValue(ReturnDateModeProperty, value); }
        }

        public string MonthYearFormat
        {
            get { return (string)GetValue(MonthYearFormatProperty); }
            set { SetValue(MonthYearFormatProperty, value); }
        }

        public string DayOfWeekFormat
        {
            get { return (string)GetValue(DayOfWeekFormatProperty); }
            set { SetValue(DayOfWeekFormatProperty, value); }
        }

        public Action<DateTime> DateSelectionSetter
        {
            get { return (Action<DateTime>)GetValue(DateSelectionSetterProperty); }
            set { SetValue(DateSelectionSetterProperty, value); }
        }

        /// <summary>
        /// True while the awaited view model call runs; a tap during that time does nothing.
        /// </summary>
        bool _hasClickedDatePicker = false;
        /// <summary>
        /// Static, so all instances share it: it holds the selector whose subscription is live, so
        /// a tap on another selector can remove that subscription.
        /// </summary>
        static CalendarSelectorMultiCity _listeningSelector;
        ICalendarSelectorViewModel vm;
        IGoCalendarSelectorViewModel  _vm;
        public CalendarSelectorMultiCity()
        {
            InitializeComponent();

            // NewInstance gives each control its own view model rather than a shared one.
            _vm = DependencyService.Get<IGoCalendarSelectorViewModel>(DependencyFetchTarget.NewInstance);

            DatePickerTapRecogniser.Tapped += async (sender, e) =>
            {
                if (!_hasClickedDatePicker)
                {
                    // The subscription is added on each tap and removed when a date is picked or
                    // when any selector is tapped next, so only one selector listens at a time; the
                    // guard stops a second subscription while the picker is open.
                    if (_listeningSelector != null)
                        MessagingCenter.Unsubscribe<CalendarPickerDaysViewCell, DateTime>(_listeningSelector, "DateSelected");
                    _listeningSelector = this;
                    MessagingCenter.Subscribe<CalendarPickerDaysViewCell, DateTime>(this, "DateSelected", (sen, args) =>
                            {
                                MessagingCenter.Unsubscribe<CalendarPickerDaysViewCell, DateTime>(this, "DateSelected");
                                if (_listeningSelector == this)
                                    _listeningSelector = null;
                                // Goes through SetValue, so the labels update only if the date
                                // differs. Through the two-way binding it also updates the source.
                                SelectedDate = args;
                                if (DateSelectionSetter != null)
                                    DateSelectionSetter(args);                             
                            });

                    _hasClickedDatePicker = true;
                    // Receives this view's Navigation together with ReturnDateMode and
                    // MinimumDate. The tap guard stays set until this awaited call finishes.
                    await _vm.DatePickerTapped(Navigation, ReturnDateMode, MinimumDate);
                    _hasClickedDatePicker = false;
                }
            };
        }

        /// <summary>
        /// Runs from the SelectedDate change handler. The day always uses "dd", so day 5 shows as
        /// "05". The other two labels use the current format properties, so changing a format alone
        /// does not reformat them until the date changes.
        /// </summary>
        private void SetSelectedDate(DateTime value)
        {
            DayLabel.Text = value.ToString("dd");
            MonthYearLabel.Text = value.ToString(MonthYearFormat);
            DayOfWeekLabel.Text = value.ToString(DayOfWeekFormat);
            // Also removes this control's DateSelected subscription when the date arrives from the
            // bound source rather than from the picker.
            MessagingCenter.Unsubscribe<CalendarPickerDaysViewCell, DateTime>(this, "DateSelected");
        }
    }
}
