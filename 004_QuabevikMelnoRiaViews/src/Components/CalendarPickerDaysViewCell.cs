/*
 * Draws one week of day labels for the date picker and handles taps on them. The view is rebuilt
 * whenever the cell's binding context becomes a row view model, because one cell can be given
 * different rows. A tap sets a date on the picker view model and then tells listeners through
 * MessagingCenter.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Models;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// One week of the date picker. Tapping a selectable day sets the departure date, or the
    /// return date in return mode, and sends "DateSelected" with that date.
    /// </summary>
    public class CalendarPickerDaysViewCell : ViewCell
    {
        readonly IDatePickerViewModel _vm;

        public CalendarPickerDaysViewCell(IDatePickerViewModel vm)
        {
            _vm = vm;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // A binding context of any other type leaves the previous View in place.
            if (BindingContext is ICalendarPickerRowViewModel row)
                View = buildRow(row);
        }

        View buildRow(ICalendarPickerRowViewModel row)
        {
            var layout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
            foreach (var day in row.DayCells)
            {
                var label = new Label
                {
                    Text = day.Date.Day.ToString(),
                    FontSize = 18,
                    HeightRequest = 40,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    TextColor = day.IsSelectable ? Color.Black : Color.LightGray
                };
                // Days that are not selectable get grey text and no tap handler, so they cannot be
                // chosen.
                if (day.IsSelectable)
                    label.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => selectDay(day)) });
                layout.Children.Add(label);
            }
            return layout;
        }

        void selectDay(DayCell day)
        {
            // The picker's mode decides which date a tap sets, and the message is sent in both
            // cases with the cell itself as the sender.
            if (_vm.IsReturnDateMode)
                _vm.SetReturnDate(day.Date);
            else
                _vm.SetDepartureDate(day.Date);
            MessagingCenter.Send(this, "DateSelected", day.Date);
        }
    }
}
