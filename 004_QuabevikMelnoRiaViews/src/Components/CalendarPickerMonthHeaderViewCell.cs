/*
 * Builds a horizontal row of centred grey day-name labels for a calendar picker list cell, one
 * label per entry in the bound row's DayCells. The constructor creates a single padded
 * StackLayout, and every binding change refills it and assigns it as the cell's View.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public class CalendarPickerMonthHeaderViewCell : ViewCell
    {
        StackLayout _viewLayout;

        public CalendarPickerMonthHeaderViewCell()
        {
            this._viewLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0,
                Padding = new Thickness(0, 20, 0, 5)
            };
        }

        protected override void OnBindingContextChanged()
        {
            // Casts without a check, so a binding context that is not an
            // ICalendarPickerRowViewModel throws here; the layout is reused and its labels are
            // rebuilt per binding change.
            this.bindViewCell((ICalendarPickerRowViewModel)this.BindingContext);
            base.OnBindingContextChanged();
        }

        void bindViewCell(ICalendarPickerRowViewModel item)
        {
            // A null row leaves the layout empty, and on a cell that has never had a row, View is
            // never set.
            this._viewLayout.Children.Clear();
            if (item == null)
                return;

            foreach (var day in item.DayCells)
            {
                // FillAndExpand gives every label an equal share of the row width. The colour is
                // read from application resources by key, so a missing key throws.
                Label d = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = day.DayName,
                    TextColor = (Color)Xamarin.Forms.Application.Current.Resources["CalAnotherGrey"],
                    FontSize = 20
                };

                this._viewLayout.Children.Add(d);
            }

            View = _viewLayout;
        }
    }
}
