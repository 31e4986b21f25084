/*
 * Calendar page for picking an outbound date and, unless the trip is one-way, a return date, with
 * its layout built in code rather than XAML. The constructor only fetches resources and a new view
 * model. BuildIt must then be called, after IsReturnDateMode is set, to create the header and
 * calendar list and hook the view model's date callbacks. On platforms other than iOS, reaching
 * the end of the list asks the view model for another month. When a date is picked, the callbacks
 * update the header or close the modal page after a short delay.
 */
using System;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Components;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{
    public class DatePickerPage : BaseContentPage, global::MelnoRia.Services.DllCode.ViewAbstractions.Pages.IDatePickerPage
    {
        IDatePickerViewModel _vm;

        Label labelDeparture, labelDepartureDate;
        Label labelReturn, labelReturnDate;

        ScrollView scrollView;

        public bool IsReturnDateMode { get; set; }

        readonly IResources _goResources;

        /// <summary>
        /// Builds no UI here; the content and both labels exist only once BuildIt has run.
        /// </summary>
        public DatePickerPage() : base(false)
        {
            _goResources = DependencyService.Get<IResources>();

            _vm = DependencyService.Get<IDatePickerViewModel>(DependencyFetchTarget.NewInstance);
            BindingContext = _vm;
        }

        /// <summary>
        /// Copies the return-date mode into the view model before the calendar list is created from
        /// it.
        /// </summary>
        public void BuildIt()
        {
            _vm.IsReturnDateMode = IsReturnDateMode;

            // Two rows: an auto-height header, and a star row that gives the calendar all
            // remaining height.
            var tp = new Xamarin.Forms.Grid();
            tp.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            tp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            tp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            tp.ColumnSpacing = 0;
            tp.RowSpacing = 20;
            tp.BackgroundColor = Color.White;

            var header = new StackLayout { Padding = new Thickness(0, 5, 0, 5), Spacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand, BackgroundColor = (Color)Application.Current.Resources["ReallyLightGrey"] };

            labelDeparture = new Label();
            labelDeparture.FontSize = 19;
            labelDeparture.Text = _goResources.GetString("OutboundText");
            labelDeparture.TextColor = (Color)Application.Current.Resources["InfoText"];
            labelDeparture.HorizontalOptions = LayoutOptions.CenterAndExpand;
            labelDeparture.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center;

            labelDepartureDate = new Label();
            labelDepartureDate.HorizontalOptions = LayoutOptions.CenterAndExpand;
            labelDepartureDate.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center;
            labelDepartureDate.FontSize = 20;
            labelDepartureDate.Text = _goResources.GetString("ChooseDateText");
            labelDepartureDate.TextColor = (Color)Application.Current.Resources["BrandSecondary"];

            header.Children.Add(labelDeparture);
            header.Children.Add(labelDepartureDate);
            tp.AddChild(header, 0, 0, 1, 2);

            var calListView = new CalendarPickerListView(_vm);

            // The end-of-list paging handler is attached only on non-iOS platforms, so on iOS no
            // month is added from here.
            if (Device.RuntimePlatform != "iOS") {
                calListView.ItemAppearing += (sender, e) =>
                {
                    var itemAppList = _vm.CalendarPickerListViewItems;
                    var item = e.Item as ICalendarPickerRowViewModel;
                    // Triggers when the row about 5% from the end appears, e.g. with 40 rows,
                    // Math.Round(2.0) gives index 38. With few rows the offset is kept at
                    // least 1, so the last row triggers.
                    if (item != null && item == itemAppList[itemAppList.Count - Math.Max(1, int.Parse(Math.Round(itemAppList.Count * 0.05).ToString()))])
                    {
                        _vm.AddMonth();
                    }
                };
            }

            tp.AddChild(calListView, 1, 0, 1, 2);
            Content = tp;

            // The callbacks are assigned after Content is set, so the labels they change already
            // exist when they fire.
            _vm.DepartureDateChanged = onDepartureDateChanged;
            _vm.ReturnDateChanged = onReturnDateChanged;

            // In return mode, the view model's already selected departure date is applied again
            // through SetDepartureDate before a return date is picked.
            if (IsReturnDateMode)
            {
                _vm.SetDepartureDate(_vm.SelectedDepartureDate);
            }
        }

        /// <summary>
        /// Runs when a departure date is picked: for a round trip the header switches to the
        /// inbound text and the page stays open for the return date, while for one-way it closes.
        /// </summary>
        async void onDepartureDateChanged()
        {
            if (!_vm.IsOneWay)
            {
                labelDeparture.Text = _goResources.GetString("InboundText");
            }

            await Task.Delay(150);
            // Closing is skipped when the modal stack is empty.
            if (_vm.IsOneWay && Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync();
            }
        }

        /// <summary>
        /// Runs when a return date is picked and closes the modal page after the same 150 ms delay
        /// whenever one is open.
        /// </summary>
        async void onReturnDateChanged()
        {
            await Task.Delay(150);
            if(Navigation.ModalStack.Count > 0)
                await Navigation.PopModalAsync();
        }
        /// <summary>
        /// Forwards the appearing event to the view model after the base handling.
        /// </summary>
        protected override void OnAppearing()
        {

            base.OnAppearing();
            _vm.OnAppearing();
        }
    }
}
