/*
 * Lays out a flight itinerary on top of the base FlightInfoViewModel. BuildIt makes the continue
 * button close the modal. For each leg it adds a header and summary bound to that leg, with a
 * layover line between consecutive legs. It totals flight and layover times and, for more than one
 * leg, appends a total duration line. Times are compared in UTC, using each station's time zone
 * code looked up by IATA code in ResourcesManager. AddTimeLabelToGrid appends straight to
 * View.Root, so the order of calls is the display order.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.Linq;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoFlightInfoViewModel : FlightInfoViewModel
    {
        public override void BuildIt()
        {
            try
            {
                // Only the subscription sits inside try. An exception from it is reported to
                // GoAppCenter and shown as a toast, and layout continues.
                View.ContinueButton.Clicked += (sender, e) =>
                 {
                     // Pops only when the view sits directly in a BaseNavigationPage; otherwise
                     // the click does nothing here. The pop is marshalled to the main thread.
                     if (View.Parent is BaseNavigationPage) 
                         Device.BeginInvokeOnMainThread(() =>
                         {
                             (View.Parent as BaseNavigationPage).Navigation.PopModalAsync();
                         });
                 };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Description = "Sorry couldn't process your request Please try again",
                    Type = Plugin.Toasts.ToastNotificationType.Info,
                });
            }

            
            // Every leg's arrival and departure codes must match a station in ResourcesManager.
            // Otherwise the lookup returns null and reading TimeZoneCode throws.
            if (Legs != null)
            {
                ILegViewModel previousLeg = null;
                var totalTime = new TimeSpan(0, 0, 0);
                foreach (var leg in Legs)
                {
                    StackLayout stackLayout = new StackLayout();
                    stackLayout.Spacing = 0;
                    var header = DependencyService.Get<IFlightLayoutHeaderComponent>(DependencyFetchTarget.NewInstance);
                    header.BindingContext = leg;
                    // Adds this leg's flight time, arrival minus departure in UTC. For example, a
                    // leg departing 07:00 at UTC+0 and arriving 10:00 at UTC+1 adds 2h.
                    totalTime = totalTime.Add(GetTimeSpan(leg.Sta, GetStationBasedStationCode(leg.ArrivalStation).TimeZoneCode, leg.Std, GetStationBasedStationCode(leg.DepartureStation).TimeZoneCode));
                    stackLayout.Children.Add((Xamarin.Forms.View)header);
                    var summary = DependencyService.Get<IFlightSummaryComponent>(DependencyFetchTarget.NewInstance);
                    summary.BindingContext = leg;
                    summary.BackgroundColor = Color.White;
                    summary.IsJourneyTypeVisible(false);
                    // previousLeg stays null on the first leg and whenever there is only one leg,
                    // so layovers exist only between legs two and onward.
                    if (previousLeg != null)
                    {
                        var depatureStation = GetStationBasedStationCode(leg.DepartureStation);
                        var arrivalStation = GetStationBasedStationCode(previousLeg.ArrivalStation);
                        // Layover is this leg's departure minus the previous leg's arrival, both
                        // in UTC; it is added into the total.
                        var layoverTime = GetTimeSpan(leg.Std, depatureStation.TimeZoneCode, previousLeg.Sta, arrivalStation.TimeZoneCode);
                        totalTime = totalTime.Add(layoverTime);
                        // The layover line reaches View.Root before this leg's stack, which is
                        // added a few lines later, so it sits between the two legs.
                        AddTimeLabelToGrid("Layover Time: + ", layoverTime);
                    }

                    stackLayout.Children.Add((Xamarin.Forms.View)summary);
                    View.Root.Children.Add(stackLayout);
                    if (Legs.Count > 1)
                    {
                        previousLeg = leg;
                    }
                }
                // A single leg gets no total line, since its header and summary already cover one
                // flight.
                if (Legs.Count > 1)
                {
                    AddTimeLabelToGrid("Total duration: ", totalTime, false);
                }

            }
        }

        public TimeSpan GetTimeSpan(DateTime FromTime, string FromStation, DateTime TOTime, string TOStation)
        {
            var fromTimeUtc = TimeZoneHelper.ConvertToUtc(FromTime, FromStation);
            var ToTimeUtc = TimeZoneHelper.ConvertToUtc(TOTime, TOStation);
            // The result is FromTime minus TOTime in UTC, so pass the later time first to get a
            // positive span.
            return fromTimeUtc.Subtract(ToTimeUtc);
        }

        public Station GetStationBasedStationCode(string IATACode)
        {
            return ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == IATACode);
        }

        /// <summary>
        /// Builds a centered 3×3 grid: 40-wide side columns, a star middle column, and
        /// 10/18/10-high rows. With SideImages, it puts arrow images around the text label.
        /// </summary>
        public void AddTimeLabelToGrid(string lbl, TimeSpan timeSpan, bool SideImages = true)
        {
            Grid grid = new Grid();
            grid.ColumnSpacing = 0;
            grid.HorizontalOptions = LayoutOptions.Center;

            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = 40 });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = 40 });
            grid.RowDefinitions.Add(new RowDefinition() { Height = 10 });
            grid.RowDefinitions.Add(new RowDefinition() { Height = 18 });
            grid.RowDefinitions.Add(new RowDefinition() { Height = 10 });
            // Hours and Minutes are components, not totals: a 2h 45m span prints "2h 45m", and any
            // whole days are left out of the text.
            Label label = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                Text = lbl + timeSpan.Hours.ToString() + "h " + timeSpan.Minutes.ToString() + "m",
                FontSize = 14,
                VerticalTextAlignment = TextAlignment.Center
            };
            grid.AddChild(label, 1, 1, 1, 1);
            if (SideImages)
            {
                Image images = new Image
                {
                    Source = "search_result_popup_bwt_arrow_1.png",
                    WidthRequest = 40,
                    VerticalOptions = LayoutOptions.End
                };
                grid.AddChild(images, 1, 0, 1, 1);

                Image image2 = new Image
                {
                    Source = "search_result_popup_bwt_arrow_2.png",
                    WidthRequest = 40,
                    VerticalOptions = LayoutOptions.Start
                };
                grid.AddChild(image2, 1, 2, 1, 1);
            }
            // Appended at once to View.Root, so the position follows the order of calls in
            // BuildIt.
            View.Root.Children.Add(grid);

        }
    }
}
