/*
 * Drives a flight-availability screen that shows one day page per low-fare entry in a carousel,
 * for the outbound leg, the return leg or one multi-city leg chosen by Direction. Init sets
 * Direction and the title, builds the day pages from BookingManager's low-fare and trip data
 * through PopulateDays, and hooks a handler that searches when a day without flight data becomes
 * current. SetDayAndFare picks the starting day from the booking's dates, and each change of
 * CurrentPage regroups that day's flights by journey type and may show a promo-code toast. The
 * select-flight button posts the trip or moves on to another availability screen, depending on
 * trip type and how many fares are chosen. The trip type is read from
 * Application.Current.Properties["SelectedTrip"] in several places, and booking state is shared
 * through the BookingManager, GoBookingModel and GoBinPromoManager singletons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

using Plugin.Toasts;


using Xamarin.Forms;

using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart;
using Prism.Navigation;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using System.Threading.Tasks;

namespace Quabevik.MelnoRia.ViewModels
{
    public class GoAvailabilityViewModel : AvailabilityViewModel
    {
        /// <summary>
        /// Mapper fetched once in the constructor as the global instance; it converts availability
        /// models into low-fare item view models in PopulateDays and into flight-date view models
        /// after a day's search.
        /// </summary>
        private readonly IClassMapping _dataMapper;
        /// <summary>
        /// Backing field for HideHeader, which SetDayAndFare sets from CheckListCFEENotAvailable.
        /// </summary>
        public bool _HideHeader;
      
        /// <summary>
        /// Bound by name to the select-flight button's Command; it is assigned only in Init, so it
        /// is null until Init has run.
        /// </summary>
        public ICommand GoSellFlight { get; set; }
        /// <summary>
        /// Bound by name to the sort toolbar item's Command; like GoSellFlight it is assigned only
        /// in Init.
        /// </summary>
        public ICommand GoCanSortFlights { get; set; }

        /// <summary>
        /// Tabs view created in CreatePage; the carousel's height constraint is computed from its
        /// measured height.
        /// </summary>
        IPagerIndicatorTabs _tabs { get; set; }

        public GoAvailabilityViewModel()
        {

            _dataMapper = DependencyService.Get<IClassMapping>(DependencyFetchTarget.GlobalInstance);
        }

        /// <summary>
        /// Setting the page stores it in the base, mirrors it into GoBookingModel for multi-city
        /// trips, and regroups a DayViewModel's flights by journey type when it has any. A null
        /// value, or one that is not a DayViewModel, makes the flight check throw; the exception is
        /// reported to GoAppCenter and the base value stays set.
        /// </summary>
        public override IDayViewModel CurrentPage
        {
            get => base.CurrentPage;
            set
            {
                try
                {
                    base.CurrentPage = value;

                    // Keeps track of the current page
                    if ((Application.Current.Properties["SelectedTrip"] as string) == "MultiCity")
                    {
                        GoBookingModel.Instance.CurrentPage = base.CurrentPage;
                    }


                    var page = CurrentPage as DayViewModel;

                    if (page.FlightDate != null && page.FlightDate.Flights.Count > 0)
                    {
                        // ApplySort replaces the day's list with the grouped order and raises a
                        // change on FlightDate, so the day shows that order each time it becomes
                        // current.
                        ApplySort(page, FlightFilterBasedOnJourneyType(page));
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);                   
                }
            }
        }


        public bool HideHeader
        {
            get => _HideHeader;
            set =>
                SetObservableProperty(ref _HideHeader, value);
        }
        /// <summary>
        /// Builds the day view model through the base, then fills in the low-fare date text and
        /// cost for the day from the same low-fare item.
        /// </summary>
        public override IDayViewModel CreateDayViewModel(ILowFareItemViewModel item, FlightDate flightDate, int direction)
        {
            IDayViewModel dayViewModel = base.CreateDayViewModel(item, flightDate, direction);
             dayViewModel.LowFareDate = GetFormattedDepartureDate(item);
             dayViewModel.LowFareCost = GetFare(item);
            return dayViewModel;
        }
        public override void PageAppearing(INavigation navigation)
        {          
            // Only iOS and Android set the day and fare here; on any other platform the current
            // page is left as it is.
            if (Device.RuntimePlatform == "iOS")
            {
                SetDayAndFare();
            }
            else if (Device.RuntimePlatform == "Android")
            {
                // On Android the day and fare are set after a 5 ms delay on a continuation rather
                // than directly as on iOS. The continuation runs on the calling (main) thread, where
                // the carousel's binding sets the same day and sorts the same flight list.
                Task.Delay(5).ContinueWith((d) =>
                {
                    SetDayAndFare();
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }
        /// <summary>
        /// Chooses the day page whose date matches the booking's date for this leg, assigns it to
        /// CurrentPage, which runs the sorting setter, and sets HideHeader from
        /// CheckListCFEENotAvailable with the leg's stations and the pages' dates. The deeplink
        /// instance is cleared before any of this. If no page matches, FirstOrDefault gives null,
        /// CurrentPage becomes null and the sort icon update at the end is skipped.
        /// </summary>
        public override void SetDayAndFare()
        {
            var SelectedTripType = (Application.Current.Properties["SelectedTrip"] as string);
            GoResourceManager.GoInstance.clearDeeplinkInstance();
            if (SelectedTripType == "MultiCity")
            {



                // For a multi-city trip Direction indexes the leg in ListofMultiCity, so it must
                // be within that list's range.
                var da = Pages.FirstOrDefault(p => p.Date.Date == GoBookingModel.Instance.ListofMultiCity[Direction].DepartureDate.Date);
                CurrentPage = da;

                // Multi-city legs pass false as the round-trip flag and use the leg's own origin
                // and destination codes.
                HideHeader = GoShoppingCartViewModel.CFEEMode.CheckListCFEENotAvailable(GoShoppingCartViewModel.CFEEMode.CFeeWavierAvaliableList, GoBookingModel.Instance.ListofMultiCity[Direction].OriginStation.IATACode,
                                                                        GoBookingModel.Instance.ListofMultiCity[Direction].DestinationStation.IATACode,
                                                                        false, Direction, Pages?.Select(x => x.Date)?.ToList());
            }

            else if (Direction == Constants.Direction.OUTBOUND)
            {
                               
                var day = Pages.FirstOrDefault(p => p.Date.Date == BookingManager.Instance.Booking.DepartureDate.Date);
                CurrentPage = day;

               HideHeader= GoShoppingCartViewModel.CFEEMode.CheckListCFEENotAvailable(GoShoppingCartViewModel.CFEEMode.CFeeWavierAvaliableList, BookingManager.Instance.Booking.SelectedOriginStation.IATACode, BookingManager.Instance.Booking.SelectedDestinationStation.IATACode, BookingManager.Instance.Booking.IsRoundTrip, Direction, Pages?.Select(x => x.Date)?.ToList());
                // Clearing the fare selections when the outbound page is set up means
                // showRoundTripMessages and SellFlightAction count selections from zero for this
                // search.
                BookingManager.Instance.Booking.FlightFares.Clear();

            }

            else if (Direction == Constants.Direction.RETURN)
            {
                var day = Pages.FirstOrDefault(p => p.Date.Date == BookingManager.Instance.Booking.ReturnDate.Date);

                HideHeader = GoShoppingCartViewModel.CFEEMode.CheckListCFEENotAvailable(GoShoppingCartViewModel.CFEEMode.CFeeWavierAvaliableList, BookingManager.Instance.Booking.SelectedOriginStation.IATACode, BookingManager.Instance.Booking.SelectedDestinationStation.IATACode, BookingManager.Instance.Booking.IsRoundTrip, Direction, Pages?.Select(x => x.Date)?.ToList());

                CurrentPage = day;
            }

            // SetSortFlightsIcon runs only when a page was found, because a null CurrentPage
            // leaves nothing to sort.
            if (CurrentPage != null)

                SetSortFlightsIcon();
        }

        /// <summary>
        /// Regroups a day's flights by journey type; flights whose type is none of the three listed
        /// are left out of the result. Example: StreamLine at 06:00, OnlyPribeNia at 09:00 and
        /// FareSelect at 07:00 come out as 09:00, 07:00, 06:00. The day's own list is emptied, so
        /// the caller has to assign the result back, as ApplySort does.
        /// </summary>
        private List<IFlightViewModel> FlightFilterBasedOnJourneyType(IDayViewModel currentpage)
        {
            var list = new List<IFlightViewModel>();
            try
            {
                var FirstList = currentpage.FlightDate.Flights.Where(e => (e.JourneyFlightType == FlightType.OnlyPribeNia)).ToList().OrderBy(r => r.StandardTimeOfDeparture);
                var streamLine = currentpage.FlightDate.Flights.Where(e => (e.JourneyFlightType == FlightType.StreamLine)).ToList().OrderBy(r => r.StandardTimeOfDeparture);
                var fareSellect = currentpage.FlightDate.Flights.Where(e => (e.JourneyFlightType == FlightType.FareSelect)).ToList().OrderBy(r => r.StandardTimeOfDeparture);
                // Each group was copied into its own list with ToList() before OrderBy, so
                // clearing the source here leaves the groups intact. The result order is
                // OnlyPribeNia, then FareSelect, then StreamLine, each by departure time.
                currentpage.FlightDate.Flights.Clear();
                if (FirstList.Count() >= 1)
                {
                    list.AddRange(FirstList);
                }
                if (fareSellect.Count() >= 1)
                {
                    list.AddRange(fareSellect);
                }
                if (streamLine.Count() >= 1)
                {
                    list.AddRange(streamLine);
                }
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // The caller receives the groups added before the exception, possibly none.
                return list;
            }
            return list;
        }

        /// <summary>
        /// Sorts each flight's fares ascending by FareAmount and stores that order back on the
        /// flight, then orders the flights by their first, now cheapest, fare. Example: flight A
        /// with fares 120 and 80 becomes [80, 120]; flight B with 100 stays [100]; the flights come
        /// out A (80) then B (100).
        /// </summary>
        public override List<IFlightViewModel> SortByFare(List<IFlightViewModel> flightViewModels)
        {
            try
            {
                foreach (IFlightViewModel f in flightViewModels)
                {
                    var fare = f.Fares.OrderBy(o => o.Fare.FareAmount).ToList();
                    f.Fares = fare;
                }
                


                // A flight with no fares makes Fares[0] throw; the catch then falls back to the
                // base sort, and the per-flight fare reordering has already been applied.
                return flightViewModels.OrderBy(x => x.Fares[0].Fare.FareAmount).ToList();
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return base.SortByFare(flightViewModels);
            }
        }

        public override List<IFlightViewModel> SortByArrivalTime(List<IFlightViewModel> flightViewModels)
        {
            return base.SortByArrivalTime(flightViewModels);
        }

        public override List<IFlightViewModel> SortByDepartureTime(List<IFlightViewModel> flightViewModels)
        {
            return base.SortByDepartureTime(flightViewModels);
        }

        /// <summary>
        /// Replaces the day's flight list outright and raises PropertyChanged for FlightDate on the
        /// day view model, so views bound through FlightDate read the new list even though the
        /// FlightDate object itself is unchanged.
        /// </summary>
        public override void ApplySort(IDayViewModel dayViewModel, List<IFlightViewModel> sortedViewModels)
        {
            dayViewModel.FlightDate.Flights = sortedViewModels;

            dayViewModel.FirePropertyChangedEvent(nameof(IDayViewModel.FlightDate));
        }

        /// <summary>
        /// Returns false for a null sequence and for an empty one, and true when any passenger fare
        /// carries a promotion discount. The sequence passed in from OnCurrentPageChanged is a lazy
        /// query, so it is evaluated here.
        /// </summary>
        private bool hasPromotionDiscount(IEnumerable<IPassengerFareViewModel> passengerFares)
        {
            if (passengerFares == null)
                return false;

            return passengerFares.Any(x => x.HasPromotionDiscount);
        }

        /// <summary>
        /// Shows exactly one toast. When BinPromo is set, the card-restricted notice wins
        /// regardless of the other flags. Otherwise round trips get leg-specific text from
        /// showRoundTripMessages, and one-way trips get a success toast when a discount is present
        /// or a warning when it is not.
        /// </summary>
        private void showPromotionMessage(bool hasPromotion, bool isRoundTrip, bool BinPromo = false)
        {
            if (BinPromo)
            {
                // The card-restricted notice uses fixed text rather than a resource string, and
                // the return skips the remaining checks.
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = GoHelper.GetResourceString("FlightSearchTitle"),
                    Description = "Promo code applied successfully. Applied promo is restricted to specific cards. You are requested to use promo specific bank credit/debit card as mentioned in promotional terms to avail discount.",
                    Duration = 6,
                    Type = ToastNotificationType.Info
                });
                return;
            }

            if (hasPromotion)
            {
                if (isRoundTrip)
                {
                    showRoundTripMessages(hasPromotion);
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = GoHelper.GetResourceString("FlightSearchTitle"),
                        Description = AppResources.PromoCodeAppliedText,
                        Type = ToastNotificationType.Success
                    });
                }
            }
            else
            {
                if (isRoundTrip)
                {
                    showRoundTripMessages(hasPromotion);
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = GoHelper.GetResourceString("FlightSearchTitle"),
                        Description = AppResources.PromoCodeNotAppliedText,
                        Type = ToastNotificationType.Warning
                    });
                }
            }
        }
        /// <summary>
        /// Runs only when the price summary holds a non-empty promotion code. It asks
        /// IBinPromoService whether the code is card-restricted, records the code in
        /// GoBinPromoManager's tracking, then gathers every passenger fare of every flight on the
        /// new page. The card-restricted toast appears only when the service call succeeded and
        /// GoBinPromoManager reports a card-restricted promo. In every other case the toast
        /// reflects whether any fare has a promotion discount. Because it is async void, callers
        /// cannot await it, and its exceptions are reported to GoAppCenter.
        /// </summary>
        protected override async void OnCurrentPageChanged(IDayViewModel currentPage)
        {
            try
            {
                if (BookingManager.Instance.PriceSummary?.PromotionCode is string promo && !string.IsNullOrEmpty(promo))
                {
                    var result = await Xamarin.Forms.DependencyService.Get<IBinPromoService>().IsCardRestrictedPromoCode(BookingManager.Instance.PriceSummary?.PromotionCode);

                    GoBinPromoManager.Instance.TrackPromo.promoCode = promo;
                    GoBinPromoManager.Instance.updateTrackPromo();

                    // Each null-conditional step gives null when the page, its FlightDate or its
                    // Flights is null, and hasPromotionDiscount treats that null as no discount.
                    var passengerFares = currentPage?.FlightDate?.Flights?.SelectMany(x => x.Fares)?.SelectMany(x => x.PassengerFares);

                    if (result != null && result.DidSucceed)
                    {
                        if (GoBinPromoManager.Instance?.IsCardRestrictedPromo ?? false)
                        {
                            showPromotionMessage(hasPromotionDiscount(passengerFares), BookingManager.Instance.Booking.IsRoundTrip, true);
                        }
                        else
                        {
                            showPromotionMessage(hasPromotionDiscount(passengerFares), BookingManager.Instance.Booking.IsRoundTrip);
                        }
                    }
                    else
                    {
                        showPromotionMessage(hasPromotionDiscount(passengerFares), BookingManager.Instance.Booking.IsRoundTrip);
                    }
                }
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
        }

        /// <summary>
        /// Picks the leg-specific text by how many fare selections the booking holds: zero gives
        /// the outbound text and one gives the return text. Example: with one stored selection and
        /// a discount present, the toast shows ReturnPromoCodeApplicable. With two or more
        /// selections the description stays empty. A missing BookingManager, Booking or FlightFares
        /// counts as zero selections.
        /// </summary>
        private void showRoundTripMessages(bool hasPromotion)
        {
            var fareSelections = BookingManager.Instance?.Booking?.FlightFares ?? new Dictionary<int, FlightFareSelection>();

            if (hasPromotion)
            {
                var description = string.Empty;

                if (fareSelections.Count == 0)
                {
                    description = AppResources.OutboundPromoCodeApplicable;
                }
                else if (fareSelections.Count == 1)
                {
                    description = AppResources.ReturnPromoCodeApplicable;
                }

                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = GoHelper.GetResourceString("FlightSearchTitle"),
                    Description = description,
                    Type = ToastNotificationType.Success
                });
            }
            else
            {
                var description = string.Empty;

                if (fareSelections.Count == 0)
                {
                    description = AppResources.OutboundPromoCodeNotApplicable;
                }
                else if (fareSelections.Count == 1)
                {
                    description = AppResources.ReturnPromoCodeNotApplicable;
                }

                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = GoHelper.GetResourceString("FlightSearchTitle"),
                    Description = description,
                    Type = ToastNotificationType.Warning
                });
            }
        }

        /// <summary>
        /// Rebuilds Pages from the low-fare list for this leg. Multi-city uses index Direction;
        /// otherwise outbound uses index 0 and return uses index 1. When that list is absent or too
        /// short, items stays empty and Pages ends up empty. Each low-fare item becomes one day
        /// page, paired with the trip's flight date for the same calendar day.
        /// </summary>
        public override void PopulateDays()
        {
            var availability = BookingManager.Instance.Availability;

            var items = new List<ILowFareItemViewModel>();
             
            if ((Application.Current.Properties["SelectedTrip"] as string) == "MultiCity")
            {
                // The Count check guards ElementAt, so a leg without low fares leaves the day list
                // empty instead of throwing.
                if (availability?.LowFareAvailability?.Count > Direction)
                {
                    items =
                        _dataMapper.Map<List<ILowFareItemViewModel>>(availability?.LowFareAvailability.ElementAt(Direction));
                }
            }
            else
            {

                if (Direction == Constants.Direction.OUTBOUND && availability != null)
                {

                    if (availability.LowFareAvailability?.Count > 0)
                    {
                        items =
                       _dataMapper.Map<List<ILowFareItemViewModel>>(availability.LowFareAvailability.ElementAt(0));
                    }
                }


                if (Direction == Constants.Direction.RETURN && availability != null)
                {

                    if (availability.LowFareAvailability?.Count > 1)
                    {
                        items =
                        _dataMapper.Map<List<ILowFareItemViewModel>>(availability.LowFareAvailability.ElementAt(1));
                    }
                }

            }

            Pages = new List<IDayViewModel>();

            foreach (var item in items)
            {
                var direction = Direction;

                // Placeholder holding only the date, used when the availability has no trip at
                // index Direction.
                var flightDate = new FlightDate { DepartureDate = item.DepartureDate };

                if (BookingManager.Instance.Availability?.Trips?.Count > Direction)
                {
                    // FirstOrDefault returns null when the trip has no flight date for this day,
                    // and that null replaces the placeholder passed to CreateDayViewModel.
                    flightDate = BookingManager.Instance.Availability?.Trips.ElementAt(Direction).FlightDates.FirstOrDefault(fd => fd.DepartureDate.Date == item.DepartureDate.Date);

                    if (flightDate != null)
                    {
                        if (flightDate.Flights?.Count > 0)
                        {
                            // Keeps only flights whose departure, converted to UTC by the origin
                            // station's time zone, is later than the server's UTC time. The result
                            // is written back into the shared availability model, so the removed
                            // flights are gone for later readers too. Example: a 09:00 departure
                            // at a station five hours ahead of UTC is 04:00 UTC, and with server
                            // time 04:30 UTC it is dropped.
                            flightDate.Flights = flightDate.Flights.Where(f => TimeZoneHelper.ConvertToUtcByStationCode(f.StandardTimeOfDeparture, f.Origin) > BookingManager.Instance.ServerInfo.ServerTimeUtc).ToList();

                        }
                    }
                }
                Pages.Add(CreateDayViewModel(item, flightDate, direction));
            }
        }

        /// <summary>
        /// Sets Direction, which PopulateDays, SetDayAndFare, the sell action and the handler below
        /// all read. It then builds Pages, creates both commands and attaches the CurrentPage
        /// handler. For multi-city the title is the leg's station codes. Otherwise it is the
        /// outbound text for the first leg of a round trip, the return text for the return leg, and
        /// the plain results text for a one-way trip.
        /// </summary>
        public override void Init(int direction)
        {
            Direction = direction;

            if ((Application.Current.Properties["SelectedTrip"] as string) == "MultiCity")
            {
                Title = "Result(" + GoBookingModel.Instance.ListofMultiCity[Direction].OriginStation.IATACode + " - " + GoBookingModel.Instance.ListofMultiCity[Direction].DestinationStation.IATACode +")";
            }
            else
            {
                if (Direction == Constants.Direction.OUTBOUND && BookingManager.Instance.Booking.IsRoundTrip)
                {
                    Title = GoHelper.GetResourceString("ResultsOutboundTxt");
                }
                else if (Direction == Constants.Direction.RETURN)
                {
                    Title = GoHelper.GetResourceString("ResultsReturnTxt");
                }
                else
                {
                    Title = GoHelper.GetResourceString("ResultsTxt");
                }
            }
            PopulateDays();

            // ProceedEnabled is turned on when a BOOKING-topic message flagged Fare_Selected
            // arrives; SellFlightAction turns it off again.
            MessagingCenter.Subscribe<Message>(this, Constants.Topics.BOOKING, (args) =>
            {
                if (args.Flag == "Fare_Selected")
                {
                    ProceedEnabled = true;
                }
            });

            GoCanSortFlights = new Command(() => canSortFlightsAction());

            GoSellFlight = new Command(parameter => SellFlightAction(parameter));

            // Handles CurrentPage changes. For a day that has no flight data and has not been
            // searched, it writes the day into the booking, runs a search, and on success maps the
            // matching flight date from Trips onto every page with that date. HasAttemptedSearch
            // is set only when a matching flight date is mapped, so a failed or empty search lets
            // the same day search again when it is revisited. Afterwards it updates the sort icon
            // and starts the promo check.
            this.PropertyChanged += async (sender, e) =>
            {
                if (e.PropertyName == nameof(CurrentPage))
                {
                    try //for when page value is null
                    {
                        var page = CurrentPage;

                        if ((Application.Current.Properties["SelectedTrip"] as string) == "MultiCity")
                        {
                            // For multi-city, an unsearched day's date becomes the leg's departure
                            // date in GoBookingModel before the shared search path below runs.
                            if ((!page.HasFlightDate) && (!page.HasAttemptedSearch))
                            {
                                GoBookingModel.Instance.ListofMultiCity[Direction].DepartureDate = CurrentPage.Date;
                            }
                            IsBusy = false;
                        }


                        if ((!page.HasFlightDate) && (!page.HasAttemptedSearch))
                        {
                            IsBusy = true;

                            // The chosen day is written to the booking's departure date for
                            // OUTBOUND and to its return date for any other Direction.
                            if (Direction == Constants.Direction.OUTBOUND)
                            {
                                BookingManager.Instance.Booking.DepartureDate = page.Date;
                            }
                            else
                            {
                                BookingManager.Instance.Booking.ReturnDate = page.Date;
                            }

                            BookingManager.Instance.Booking.ShouldFetchMultiDayView = false;

                            var result = await global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.SearchService.Instance.Search();

                            if (result.DidSucceed)
                            {
                                foreach (var p in Pages)
                                {
                                    if (p.Date.Date == page.Date.Date)
                                    {
                                        // direction is Init's parameter, which holds the value
                                        // Init assigned to Direction. If the search returned fewer
                                        // trips than that index, Trips[direction] throws and
                                        // control lands in the catch.
                                        foreach (var flightDate in BookingManager.Instance.Availability.Trips[direction].FlightDates)
                                        {
                                            if (flightDate.DepartureDate.Date == page.Date.Date)
                                            {
                                                p.FlightDate = _dataMapper.Map<IFlightDateViewModel>(flightDate);
                                                p.HasAttemptedSearch = true;
                                            }

                                        }  
                                    }
                                }
                            }

                            IsBusy = false;
                        }


                        SetSortFlightsIcon();
                        // Not awaited: OnCurrentPageChanged is async void and reports its own
                        // exceptions.
                        OnCurrentPageChanged(page);
                    }
                    catch
                    {
                        // Any exception in the handler, including one from a null CurrentPage,
                        // ends here with IsBusy cleared, so the busy state is not left on.
                        IsBusy = false;
                        var resultLabel = new Label
                        {
                            Text = "Sorry! No flights available on this day",
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            FontAttributes = FontAttributes.Bold
                        };
                        var grid = new Grid();
                        grid.Children.Add(resultLabel, 0, 0);
                    }
                }
            };
        }

        /// <summary>
        /// Sell step behind the select-flight button. On the return leg of a round trip it needs
        /// exactly two fare selections, then posts the trip, reloads the in-state journeys, resets
        /// FareRules to an empty list and navigates to review. On the outbound leg of a round trip
        /// it needs at least one selection and only navigates to availability again. A one-way trip
        /// needs at least one selection and then takes the same post-and-review path. A missing
        /// selection or a failed post shows an error toast.
        /// </summary>
        private async void SellFlightAction(object o)
        {
            IsBusy = true;
            // ProceedEnabled stays false after this method returns; in this class only a later
            // Fare_Selected message turns it on again.
            ProceedEnabled = false;

            if (BookingManager.Instance.Booking.IsRoundTrip)
            {
                if (Direction == Constants.Direction.RETURN)
                {
                    // Example: a count of 2 posts the trip, while a count of 1 or 3 shows the
                    // select-all-fares error.
                    if (BookingManager.Instance.Booking.FlightFares.Count == 2)
                    {

                        var trip = await global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.TripService.Instance.Post();

                        if (trip.DidSucceed)
                        {
                            var journeyResult = await global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.BookingService.Instance.RetrieveAndUseInStateJourneys();

                            BookingManager.Instance.FareRules = new List<FareRule>();

                            // Navigation is requested by a message sent on the main thread, not
                            // performed by the view model itself.
                            MessagingCenterWrapper.SendOnMainThread<GoAvailabilityViewModel>(this, "NavigateTo_ReviewAndConfirm");
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(trip));
                        }
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(new Result
                        {
                            ErrorMessage = GoHelper.GetResourceString("SelectAllFaresErrorMsg"),
                            ErrorCode = GoHelper.GetResourceString("UnableToProceedErrorMsg")
                        }));
                    }
                }
                else
                {
                    if (BookingManager.Instance.Booking.FlightFares.Count >= 1)
                    {
                        MessagingCenterWrapper.SendOnMainThread<GoAvailabilityViewModel>(this, "NavigateTo_Availability");
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(new Result
                        {
                            ErrorMessage = GoHelper.GetResourceString("NoFareSelectedErrorMsg"),
                            ErrorCode = GoHelper.GetResourceString("UnableToProceedErrorMsg")
                        }));
                    }
                }
            }
            else
            {
                if (BookingManager.Instance.Booking.FlightFares.Count >= 1)
                {
                    var trip = await global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.TripService.Instance.Post();

                    if (trip.DidSucceed)
                    {
                        var journeyResult = await global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.BookingService.Instance.RetrieveAndUseInStateJourneys();

                        BookingManager.Instance.FareRules = new List<FareRule>();

                        MessagingCenterWrapper.SendOnMainThread<GoAvailabilityViewModel>(this, "NavigateTo_ReviewAndConfirm");
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(trip));
                    }
                }
                else
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(new Result
                    {
                        ErrorMessage = GoHelper.GetResourceString("NoFareSelectedErrorMsg"),
                        ErrorCode = GoHelper.GetResourceString("UnableToProceedErrorMsg")
                    }));
                }
            }
            // Reached on every path that does not throw, so IsBusy is cleared after success and
            // after each error toast.
            IsBusy = false;
        }
        
        /// <summary>
        /// Does nothing when the current page is not a DayViewModel, has no flight list or has
        /// fewer than two flights, since there is nothing to order. Otherwise it hands three sort
        /// option labels to OnSortingOptionsReady.
        /// </summary>
        private void canSortFlightsAction()
        {
            var page = CurrentPage as DayViewModel;

            if (page?.FlightDate?.Flights == null || page.FlightDate.Flights.Count < 2)
            {
                return;
            }

           
            string[] SortOptionsItemSource = { "Fare", "Departure Time/Day", "Arrival Time/Day" };
            OnSortingOptionsReady(SortOptionsItemSource);
        }
        
        #region Page UI
        /// <summary>
        /// Lays out three rows in a RelativeLayout: tabs across the top at a fixed height of 50,
        /// the day carousel below them, and the select-flight button in a 70-high strip at the
        /// bottom. The carousel's height is the parent height minus the tabs' measured height minus
        /// the button height. Example: with a parent 800 high and tabs at 50, the carousel spans y
        /// 50 to 730 and the button spans 730 to 800. The sort toolbar item is added to
        /// toolbarItems first.
        /// </summary>
        public override RelativeLayout CreatePage(IList<ToolbarItem> toolbarItems)
        {
            int tabsHeight = 50;
            int buttonHeight = 70;

            CreateSortToolbarItem(toolbarItems);

            RelativeLayout mainLayout = new RelativeLayout
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            ICarouselLayout carouselLayout = View.CreatePagesCarousel();
            _tabs = View.CreateTabs();

            mainLayout.Children.Add((Xamarin.Forms.View)_tabs,
            xConstraint: Constraint.Constant(0),
            yConstraint: Constraint.RelativeToParent((parent) => { return (double)0; }),
            widthConstraint: Constraint.RelativeToParent((parent) => { return parent.Width; }),
            heightConstraint: Constraint.Constant(tabsHeight));

            mainLayout.Children.Add((Xamarin.Forms.View)carouselLayout,
            xConstraint: Constraint.RelativeToParent((parent) => { return parent.X; }),
            yConstraint: Constraint.RelativeToParent((parent) => { return tabsHeight; }),
            widthConstraint: Constraint.RelativeToParent((parent) => { return parent.Width; }),
            heightConstraint: Constraint.RelativeToView((Xamarin.Forms.View)_tabs, (parent, sibling) => { return parent.Height - sibling.Height - (buttonHeight); }));

            mainLayout.Children.Add(CreateSelectFlightButton(),
            xConstraint: Constraint.Constant(0),
            yConstraint: Constraint.RelativeToParent((parent) => { return parent.Height - buttonHeight; }),
            widthConstraint: Constraint.RelativeToParent((parent) => { return parent.Width; }),
            heightConstraint: Constraint.Constant(buttonHeight));

            return mainLayout;
        }

        private StackLayout CreateSelectFlightButton()
        {
            var sellFlightButton = new Button
            {
                Text = GoHelper.GetResourceString("SelectFlightBtnTxt")
            };
            // The command and enabled state are bound by property name to GoSellFlight and
            // ProceedEnabled on the binding context. The style and background come from
            // application resources under the keys shown, cast to Style and Color.
            sellFlightButton.SetBinding(Button.CommandProperty, nameof(GoSellFlight), BindingMode.Default);
            sellFlightButton.SetBinding(VisualElement.IsEnabledProperty, nameof(ProceedEnabled), BindingMode.Default);
            sellFlightButton.Style = (Style)(Application.Current.Resources["PrimaryButtonStyle"]);

            var stackLayout = new StackLayout
            {
                Padding = new Thickness(10, 10, 10, 10)
            };
            stackLayout.Children.Add(sellFlightButton);
            stackLayout.BackgroundColor = (Color)(Application.Current.Resources["ReallyLightGrey"]);

            return stackLayout;
        }

        /// <summary>
        /// Adds one primary toolbar item whose icon is bound to SortIcon and whose command is bound
        /// to GoCanSortFlights, both through the binding context.
        /// </summary>
        public override void CreateSortToolbarItem(IList<ToolbarItem> ToolbarItems)
        {
            var sortIcon = new ToolbarItem
            {
                Order = ToolbarItemOrder.Primary,
            };
            sortIcon.SetBinding(ToolbarItem.IconProperty, nameof(SortIcon));
            sortIcon.SetBinding(ToolbarItem.CommandProperty, nameof(GoCanSortFlights));

            ToolbarItems.Add(sortIcon);
        }

        #endregion

    }
}
