/*
 * Renders a full-width row of bold day-name labels for a calendar picker week header cell, one
 * label per entry in the bound row's DayCells. A single StackLayout is built in the constructor
 * and is refilled and set as the cell's View whenever the binding context changes.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public class CalendarPickerWeekHeaderViewCell : ViewCell
    {
        StackLayout _viewLayout;

        public CalendarPickerWeekHeaderViewCell()
        {
            this._viewLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };
        }

        protected override void OnBindingContextChanged()
        {
            // Each binding change replaces the labels in the same layout, so a recycled
            // cell shows only the current ones.
            this.bindViewCell((ICalendarPickerRowViewModel)this.BindingContext);
            base.OnBindingContextChanged();
        }

        void bindViewCell(ICalendarPickerRowViewModel item)
        {
            this._viewLayout.Children.Clear();
            if (item == null)
                return;

            foreach (var day in item.DayCells)
            {
                // A fixed width of 30 with CenterAndExpand centres each name in an equal slice of
                // the row. NoWrap keeps a longer name on one line, so it is cut off instead of
                // wrapping.
                Label d = new Label
                {
                    WidthRequest = 30,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = 15,
                    TextColor = (Color)Xamarin.Forms.Application.Current.Resources["CalAnotherGrey"],
                    LineBreakMode = LineBreakMode.NoWrap,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    Text = day.DayName
                };

                this._viewLayout.Children.Add(d);
            }
            // This is skipped for a null row, so an already-bound cell keeps its View with an
            // empty layout.
            View = _viewLayout;
        }
    }
}
