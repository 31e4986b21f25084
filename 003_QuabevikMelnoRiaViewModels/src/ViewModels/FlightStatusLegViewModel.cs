/*
 * Holds a flight's leg view models and builds the leg information page from them. `LoadLegs` (or
 * the one-argument constructor) sets the title and the list. `BuildIt` then needs `View` to be
 * set; it wires the continue button and appends each leg's header and summary to `View.Root`, with
 * a connection-time grid between consecutive legs. `BuildIt` only adds and never clears, so a
 * second call duplicates content and click handlers. Each of its two phases has its own catch, so
 * a failure in one still lets the other run.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
    using global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Pages;
    using Quabevik.MelnoRia.Services.Helpers;
    using Quabevik.MelnoRia.Views.Interfaces.Components;
    using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
    using Quabevik.MelnoRia.Views.Interfaces.Views;
    using Plugin.Toasts;
    using Xamarin.Forms;

    public class FlightStatusLegViewModel : BaseViewModel, IFlightStatusLegViewModel
    {
        private List<IGoLegViewModel> legs;
        public virtual List<IGoLegViewModel> Legs
        {
            get => this.legs;
            // Assignment goes through `SetObservableProperty` rather than writing the field
            // directly.
            set => this.SetObservableProperty(ref this.legs, value);
        }

        public virtual IFlightStatusLegInfoPage View { get; set; }

        public virtual void LoadLegs(object legs)
        {
            this.Title = GoHelper.GetResourceString("FlightInfoTxt");
            // This is a hard cast: anything other than a `List<IGoLegViewModel>` throws here. A
            // null argument leaves `Legs` null, and `BuildIt` then adds no legs.
            this.Legs = (List<IGoLegViewModel>)legs;
        }

        public FlightStatusLegViewModel() : base(false)
        {

        }

        /// <summary>
        /// Title and legs are ready after construction, but `View` must still be set before
        /// `BuildIt`.
        /// </summary>
        public FlightStatusLegViewModel(object legs) : base(false)
        {
            this.LoadLegs(legs);
        }

        public void BuildIt()
        {
            try
            {
                // A new handler is added on every `BuildIt` call, and none is ever removed.
                this.View.ContinueButton.Clicked += (sender, e) =>
                {
                    // The click does nothing unless the page's parent is a `BaseNavigationPage`.
                    if (((IBaseContentPage)this.View).Parent is BaseNavigationPage)
                    {
                        // The modal pop runs on the main thread, and its task is not awaited.
                        Device.BeginInvokeOnMainThread(() =>
                            {
                                (((IBaseContentPage)this.View).Parent as BaseNavigationPage).Navigation.PopModalAsync();
                            });
                    }
                };
            }
            catch (Exception ex)
            {
                // The error is sent to `GoAppCenter`, and the user sees an info toast in place of
                // a crash.
                GoAppCenter.Instance.SendException(ex);
                global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                {
                    Description = "Sorry couldn't process your request Please try again",
                    Type = ToastNotificationType.Info,
                });
            }
            // This phase is kept in its own try, so the legs are still laid out even if the button
            // wiring threw.
            try
            {
                if (this.Legs != null)
                {
                    // Holds the previous leg, so a gap grid goes between legs but never before the
                    // first one.
                    IGoLegViewModel lastLeg = null;
                    foreach (var leg in this.Legs)
                    {
                        StackLayout legStackLayout = new StackLayout
                        {
                            Spacing = 0
                        };
                        var iFlightStatusLegLayoutHeaderComponent = DependencyService.Get<IFlightStatusLegLayoutHeaderComponent>(DependencyFetchTarget.NewInstance);
                        iFlightStatusLegLayoutHeaderComponent.BindingContext = leg;
                        legStackLayout.Children.Add(iFlightStatusLegLayoutHeaderComponent as View);

                        var iFlightStatusSummaryComponent = DependencyService.Get<IFlightStatusSummaryComponent>(DependencyFetchTarget.NewInstance);
                        iFlightStatusSummaryComponent.BindingContext = leg;
                        iFlightStatusSummaryComponent.BackgroundColor = Color.White;
                        iFlightStatusSummaryComponent.IsJourneyTypeVisible(false);
                        // This is null on the first pass, so only the second and later legs get a
                        // connection-time grid.
                        if (lastLeg != null)
                        {
                            // `FirstOrDefault` yields null for a code that is not in `Stations`.
                            // The next line then throws, the catch below reports it, and legs
                            // already added stay on the page.
                            var StationAirport = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == leg.DepartureStation);
                            var lastStationAirport = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == lastLeg.ArrivalStation);

                            // Each time is converted to UTC with its own station's zone before
                            // subtracting, so layovers across zones come out right. For example,
                            // an arrival at 09:00 UTC and a departure at 11:30 UTC give a span of
                            // 2:30.
                            TimeSpan timeSpan = TimeZoneHelper.ConvertToUtc(leg.Std, StationAirport.TimeZoneCode) - TimeZoneHelper.ConvertToUtc(lastLeg.Sta, lastStationAirport.TimeZoneCode);
                            Grid grid = new Grid();
                            grid.ColumnSpacing = 0;
                            grid.HorizontalOptions = LayoutOptions.Center;
                            // Three columns (40, star, 40) and three rows (10, 18, 10) hold an
                            // arrow image above and below the centred time label.
                            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 40 });
                            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 40 });

                            grid.RowDefinitions.Add(new RowDefinition { Height = 10 });
                            grid.RowDefinitions.Add(new RowDefinition { Height = 18 });
                            grid.RowDefinitions.Add(new RowDefinition { Height = 10 });

                            var image = new Image { Source = ImageSource.FromFile("search_result_popup_bwt_arrow_1"), WidthRequest = 40, VerticalOptions = LayoutOptions.End };
                            grid.AddChild(image, 1, 0);

                            // Only the `Hours` and `Minutes` components are shown, so the 2:30
                            // above reads "2h 30m". A gap of 1 day 1:10 reads "1h 10m", because
                            // `Days` is not included.
                            var timelabel = new Label
                            {
                                HorizontalTextAlignment = TextAlignment.Center,
                                Text = GoHelper.GetResourceString("TimeBetweenFlights") + " " + timeSpan.Hours.ToString() + "h " + timeSpan.Minutes.ToString() + "m",
                                FontSize = 14,
                                VerticalTextAlignment = TextAlignment.Center
                            };
                            grid.AddChild(timelabel, 1, 1);

                            var image2 = new Image { Source = ImageSource.FromFile("search_result_popup_bwt_arrow_2"), WidthRequest = 40, VerticalOptions = LayoutOptions.Start };
                            grid.AddChild(image2, 1, 2);
                            // The grid is added to `Root` before this leg's stack, so it sits
                            // between the previous leg and this one.
                            this.View.Root.Children.Add(grid);
                        }

                        // The summary is added after the header, so each leg shows its header
                        // first.
                        legStackLayout.Children.Add(iFlightStatusSummaryComponent as View);
                        this.View.Root.Children.Add(legStackLayout);
                        // With a single leg there is no next pass, so this condition only matters
                        // for lists of two or more.
                        if (Legs.Count > 1)
                        {
                            lastLeg = leg;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                {
                    Description = "Sorry couldn't process your request Please try again",
                    Type = ToastNotificationType.Info,
                });
            }
        }
    }
}
