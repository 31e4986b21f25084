/*
 * Builds one day of flight and fare choices for the booking flow, with a net low-fare label and a
 * scrollable flight list. Assigning FlightDate regroups its flights by journey type. For a later
 * leg, it also drops flights that depart too soon after the outbound arrival. An empty result sets
 * a no-flights title and a zero low fare. UpdateView then either puts in the list from
 * CreateListView or shows a fallback label grid, switching to the UI thread to do so.
 * CreateListView links each fare back to its flight and direction, adds placeholder fares through
 * AddSoldOutFare and orders them with SortFare before binding the list to FlightDate.Flights.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Interfaces.Interfaces;
using Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace Quabevik.MelnoRia.ViewModels
{
    /// <summary>
    /// Extends DayViewModel by overriding the low fare text, the flight date setter, list creation
    /// and view updating.
    /// </summary>
    public class GoDayViewModel : DayViewModel
    {
        #region Members
        private IFlightFareSelectionViewModel _selectedFare;
        private IClassMapping _dataMapper;
        /// <summary>
        /// Backing field for FlightDate; the setter's callback rewrites this object's flight list
        /// in place after it is stored.
        /// </summary>
        private IFlightDateViewModel _flightDateViewModel;
        #endregion Members

        #region Properties

        /// <summary>
        /// Selected Flight Fare
        /// </summary>
        public IFlightFareSelectionViewModel SelectedFare
        {
            get => _selectedFare;
            set
            {
                SetObservableProperty(ref _selectedFare, value);
            }
        }
        
        /// <summary>
        /// Gets the low fare without the convenience fee.
        /// </summary>
        /// <value>
        /// The low fare as a formatted number.
        /// </value>
        public override string LowFareCostWholeNumber
        {
            get
            {
                // LowFareCost is text; Convert.ToDecimal turns null into 0, parses with the
                // current culture and throws on non-numeric text.
                decimal _lowFareCost = Convert.ToDecimal(this.LowFareCost);
                decimal balance = 0;
                string modifedFare = "0";
                // The fee counts as 0 when no convenience fee details are loaded.
                decimal cfee = GoShoppingCartViewModel.ConvenienceFeeDetails?.AmountDecimal ?? 0;

                var _bookingInstance = BookingManager.Instance.Booking;
                // A waiver that matches the route, trip type, direction and date also sets the fee
                // to 0.
                if (GoShoppingCartViewModel.CFEEMode.CheckCFEENotAvailable(GoShoppingCartViewModel.CFEEMode.CFeeWavierAvaliableList, _bookingInstance.SelectedOriginStation.IATACode,
                    _bookingInstance.SelectedDestinationStation.IATACode,
                    _bookingInstance.IsRoundTrip,
                    Direction, Date.Date))
                    cfee = 0;
                
                // A net value is formatted only when fee details exist and the cost is strictly
                // above the fee. For example, a cost of 3500 and a fee of 250 give a balance of
                // 3250, shown as "3,250". A cost equal to the fee, or missing fee details, leaves
                // the text at "0".
                if (GoShoppingCartViewModel.ConvenienceFeeDetails != null && _lowFareCost >= cfee && _lowFareCost - cfee > 0)
                {
                    balance = _lowFareCost - cfee;
                    modifedFare = string.Format(CultureInfo.InvariantCulture, "{0:#,##0.##}", balance) ?? "";
                }
                // "--" is shown when no net fare was produced and the day has no flight date;
                // otherwise "0" or the formatted value is returned.
                if (modifedFare == "0" && !HasFlightDate)
                    return "--";
                if (modifedFare == "0")
                    return "0";
                else
                    return modifedFare;
            }
        }


        /// <summary>
        /// Gets or sets the flight date.
        /// </summary>
        /// <value>
        /// The flight date.
        /// </value>
        public override IFlightDateViewModel FlightDate
        {
            get => _flightDateViewModel;
            set
            {
                SetObservableProperty(ref _flightDateViewModel, value, onChanged: () =>
                {
                    if (_flightDateViewModel != null)
                    {
                        // Reorders the flights by journey type before any connection filtering.
                        _flightDateViewModel = FlightFilterBasedOnJourneyType(_flightDateViewModel);
                    }

                    // A direction above OUTBOUND means a later leg, so its flights are checked
                    // against the outbound fare stored in FlightFares under the outbound key.
                    if (_flightDateViewModel != null && BookingManager.Instance.Booking.Direction > Constants.Direction.OUTBOUND)
                    {
                        // If there is no outbound entry, FirstOrDefault gives a default pair with
                        // a null Value, and no flight is removed.
                        var firstFlight = BookingManager.Instance.Booking.FlightFares.Where(x => x.Key == (int)Constants.Direction.OUTBOUND).FirstOrDefault().Value;

                        // Iterates over a copy so that removing items from the live Flights list
                        // is allowed.
                        foreach (var flight in _flightDateViewModel.Flights.ToList())
                        {
                            if (firstFlight != null)
                            {
                                // Both times go to local time before subtracting, so the
                                // difference in minutes is the same as between the raw values. For
                                // example, an arrival at 10:00 and a departure at 11:00 give 60,
                                // and the flight is dropped if 60 is below the restriction
                                // constant.
                                DateTime firstFlightArrivalTimeUTC = firstFlight.Flight.StandardTimeOfArrival.ToLocalTime();
                                DateTime secondFlightDepartureTimeUTC = flight.StandardTimeOfDeparture.ToLocalTime();
                                double timeDifference = (secondFlightDepartureTimeUTC.Subtract(firstFlightArrivalTimeUTC).TotalMinutes);
                                if (timeDifference < Constants.AvailabilityConnectionTimeRestriction)
                                {
                                    _flightDateViewModel.Flights.Remove(flight);
                                }

                            }
                        }
                    }

                    // When the flight date is null, the null-conditional comparison is false and
                    // this block is skipped.
                    if (_flightDateViewModel?.Flights.Count == 0)
                    {
                        // The title joins a shortened weekday and month name with the day number,
                        // then adds the localized no-flights text on a new line.
                        string monthName = TruncateLongString(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(_flightDateViewModel.DepartureDate.Month), 3);
                        string day = TruncateLongString(_flightDateViewModel.DepartureDate.DayOfWeek.ToString(), 3) + ", " + monthName + " " + _flightDateViewModel.DepartureDate.Day.ToString();
                        this.Title = day + "\n" + GoHelper.GetResourceString("NoFlights");
                        // Setting LowFareCost to "0" makes LowFareCostWholeNumber show "0" or
                        // "--".
                        LowFareCost = "0";
                    }
                });
            }
        }

        /// <summary>
        /// ListView with flight details
        /// </summary>
        /// <returns></returns>
        public override View CreateListView()
        {
            // Runs over a snapshot of the flights; each non-null flight has its fares completed
            // and sorted before the list is bound.
            foreach (var record in FlightDate.Flights.ToList())
            {
                if (record != null)
                {
                    if (record.Fares?.Count() > 0)
                    {
                        // Every fare must be a GoFareViewModel, because the result of the as-cast
                        // is used without a null check.
                        foreach (var fare in record.Fares.ToList())
                        {
                            (fare as GoFareViewModel).FlightViewModel = record;
                            (fare as GoFareViewModel).Direction = Direction;
                        }
                        // Flights that have fares but no "GF" fare go through AddSoldOutFare with
                        // isSoldOut false, which adds the "GF" entry only on international routes.
                        if (record?.Fares?.Any(x => x.ProductClass == "GF") != true)
                        {
                            AddSoldOutFare(record, false);
                        }
                    }
                    else
                    {
                        // A flight with null or empty fares gets the sold-out placeholder, plus
                        // the "GF" entry on international routes.
                        AddSoldOutFare(record, true);
                    }

                    // Sorting comes after padding so the placeholders take their ordered
                    // positions.
                    SortFare(record);
                }
                else
                {
                    AddSoldOutFare(record, true);
                }
            }

            // Each call resolves a new scroll view instance, so every rebuild starts from a fresh
            // layout.
            var flightLayout = Xamarin.Forms.DependencyService.Get<ICustomScrollView>(Xamarin.Forms.DependencyFetchTarget.NewInstance);
            // The template runs once for each item cell, and each cell gets its own flight
            // component.
            flightLayout.ItemTemplate = new DataTemplate(() =>
            {
                var flightComponent = DependencyService.Get<IFlightLayoutComponent>(DependencyFetchTarget.NewInstance);
                flightComponent.AreFareButtonsVisible = true;
                // The cast requires SelectedFareCommand to be a Xamarin.Forms Command.
                flightComponent.SelectedFlightCommand = (Command)SelectedFareCommand;
                StackLayout stack = new StackLayout();
                stack.Children.Add(flightComponent as View);
                // Only the first cell created in this instance's lifetime goes into this block,
                // because the flag is cleared and never set back to true in this class.
                if (_isFirstFlight)
                {
                    var component = Xamarin.Forms.DependencyService.Get<IFareDetailsComponent>(Xamarin.Forms.DependencyFetchTarget.NewInstance);
                    component.NavigationCommand = new Command(() =>
                    {
                        navigateToFareCompare();
                    });
                    _isFirstFlight = false;
                }
                return new ViewCell { View = stack };
            });
            flightLayout.Padding = new Thickness(10);
            // The items come from the binding path FlightDate.Flights, resolved against the view's
            // binding context, rather than from a fixed collection.
            flightLayout.SetItemSourceBinding("FlightDate.Flights");

            return flightLayout as View;
        }

        /// <summary>
        /// Shared between calls to the item template; it starts true for each new view model.
        /// </summary>
        bool _isFirstFlight = true;

        private async void  navigateToFareCompare()
        {
            await Task.CompletedTask;

        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        public override void UpdateView(IDayView dayView)
        {
            // A null view is ignored; no content is built.
            if (dayView == null)
                return;

            // All content changes run on the main thread; the inner calls queue the assignment as
            // a further main-thread step.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (FlightDate != null && FlightDate.Flights.Count > 0)
                {
                    // The list is built only when the view is empty or still shows the fallback
                    // grid, so an existing list is not rebuilt.
                    if (dayView.Content == null || dayView.Content is Grid)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            dayView.Content = CreateListView();
                        });
                    }

                }
                else
                {
                    // Only the selected day shows the fallback message; unselected empty days keep
                    // their current content.
                    if (IsSelected)
                    {
                        var label = new Label
                        {
                            Text = "Sorry! No flights available on this day",
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            FontAttributes = FontAttributes.Bold
                        };

                        var grid = new Grid();
                        grid.Children.Add(label, 0, 0);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            dayView.Content = grid;
                        });

                    }
                }
            });
        }
        #endregion Properties

        #region Dubai Flights

        private IFlightDateViewModel FlightFilterBasedOnJourneyType(IFlightDateViewModel currentpage)
        {
            try
            {
                // ToList takes a snapshot of each group before OrderBy, so the Clear below does
                // not empty these sequences.
                var directFlights = currentpage.Flights.Where(e => e.JourneyFlightType == FlightType.Direct).ToList().OrderBy(r => r.StandardTimeOfDeparture);
                var connectingFlights = currentpage.Flights.Where(e => e.JourneyFlightType == FlightType.Connecting).ToList().OrderBy(r => r.StandardTimeOfDeparture);
                var nonStopFlights = currentpage.Flights.Where(e => e.JourneyFlightType == FlightType.NonStop).ToList().OrderBy(r => r.StandardTimeOfDeparture);

                // Flights is refilled in place in the order direct, connecting, non-stop, each
                // group by departure time; flights of any other type are left out.
                currentpage.Flights.Clear();
                if (directFlights.Count() >= 1)
                {
                    currentpage.Flights.AddRange(directFlights);
                }
                if (connectingFlights.Count() >= 1)
                {
                    currentpage.Flights.AddRange(connectingFlights);
                }
                if (nonStopFlights.Count() >= 1)
                {
                    currentpage.Flights.AddRange(nonStopFlights);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // On any error, the exception is reported and the same object is returned in
                // whatever state it reached.
                return currentpage;
            }
            return currentpage;
        }

        // Based on FareClass Add Sold Fare View Model.
        public void AddSoldOutFare(IFlightViewModel flightViewModel, bool isSoldOut = false)
        {

            try
            {
                // The placeholder is marked sold out but stays enabled, and it carries the view
                // model's current direction.
                if (isSoldOut)
                {
                    flightViewModel.Fares?.Add(new GoFareViewModel()
                    {
                        IsSoldOut = true,
                        DisableFare = false,
                        Direction = Direction,
                        FareName = "PribeNia",
                        FareWholeNumber = "Sold out",
                        ProductClass = "GS"
                    });
                }
                // The nullable result is compared with true, so an unknown (null) answer adds
                // nothing.
                if (GoHelper.CheckIsInternational(flightViewModel?.Origin, flightViewModel?.Destination) == true)
                {
                    flightViewModel.Fares.Add(new GoFareViewModel()
                    {
                        IsSoldOut = true,
                        DisableFare = false,
                        Direction = Direction,
                        FareName = "GoFlexi",
                        FareWholeNumber = "NA",
                        ProductClass = "GF"
                    });
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        // Based on FareClass Sort in order of product classes GL, GS, GF and GM.
        public void SortFare(IFlightViewModel flightViewModel)
        {
            try
            {
                if (flightViewModel != null)
                {
                    // OrderByDescending on a bool puts true first, and the sort is stable. For
                    // example, [GM, X, GL, GF] becomes [GL, GF, GM, X], and other classes keep
                    // their relative order at the end.
                    if (flightViewModel?.Fares?.Any() == true)
                    {
                        // Fares is replaced with a new sorted list rather than sorted in place.
                        flightViewModel.Fares =
                            flightViewModel?.Fares?
                             .OrderByDescending(x => x.ProductClass == "GL")
                             .ThenByDescending(x => x.ProductClass == "GS")
                             .ThenByDescending(x => x.ProductClass == "GF")
                             .ThenByDescending(x => x.ProductClass == "GM")
                             .ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown, so list creation carries on with the fares
                // unsorted.
                GoAppCenter.Instance.SendException(ex);
            }
        }
        #endregion
    }
}
