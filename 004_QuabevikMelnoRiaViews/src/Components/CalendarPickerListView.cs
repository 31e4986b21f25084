/*
 * Lists the calendar rows of the date picker, bound to the view model's row collection. A nested
 * template selector picks one of three cell types for each row from its row type. The days
 * template passes the view model on, so taps in a day row can set dates.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// The date picker's month list: one cell per calendar row of the view model, drawn by the
    /// month header, week header or days cell that the row type asks for.
    /// </summary>
    public class CalendarPickerListView : ListView
    {
        /// <summary>
        /// RetainElement keeps each cell it creates instead of recycling it for other rows.
        /// </summary>
        public CalendarPickerListView(IDatePickerViewModel vm) : base(ListViewCachingStrategy.RetainElement)
        {
            // Uneven rows are needed because header rows and day rows differ in height.
            HasUnevenRows = true;
            SeparatorVisibility = SeparatorVisibility.None;
            ItemTemplate = new CalendarRowTemplateSelector(vm);
            ItemsSource = vm.CalendarPickerListViewItems;
        }

        class CalendarRowTemplateSelector : DataTemplateSelector
        {
            readonly DataTemplate _monthHeader = new DataTemplate(typeof(CalendarPickerMonthHeaderViewCell));
            readonly DataTemplate _weekHeader = new DataTemplate(typeof(CalendarPickerWeekHeaderViewCell));
            readonly DataTemplate _days;

            public CalendarRowTemplateSelector(IDatePickerViewModel vm)
            {
                // Built with a factory so that each days cell gets the view model, which a
                // type-only DataTemplate cannot pass.
                _days = new DataTemplate(() => new CalendarPickerDaysViewCell(vm));
            }

            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                // Items that are not row view models, or that have no row type, fall through to
                // the days template.
                switch ((item as ICalendarPickerRowViewModel)?.RowType)
                {
                    case CalendarPickerRowType.MonthHeaderRow:
                        return _monthHeader;
                    case CalendarPickerRowType.WeekHeaderRow:
                        return _weekHeader;
                    default:
                        return _days;
                }
            }
        }
    }
}
