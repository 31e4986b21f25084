using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Quabevik.MelnoRia.Views.Pages;
using Xamarin.Forms;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// The search page's rules a flight search rests on: the passenger counts its popup allows, the order of the
    /// multi-city legs' dates; and the results' day pages that keep the fare chosen for each direction.
    /// </summary>
    [Collection("app")]
    public class SearchRulesTests
    {
        readonly InProcessApp app;

        public SearchRulesTests(InProcessApp app) => this.app = app;

        /// <summary>
        /// Taps a count's "+" (a positive number of times) or "-" on the passenger popup.
        /// </summary>
        static void Tap(PaxSelectPopUpPage popup, string count, int times)
        {
            var spinner = popup.FindByName<NumericInputSpinner>(count);
            var buttons = ((StackLayout)spinner.Content).Children.OfType<Button>().ToList();
            var button = times > 0 ? buttons.Last() : buttons.First();
            for (var i = 0; i < System.Math.Abs(times); i++)
                ((IButtonController)button).SendClicked();
        }

        [Theory]
        // infants: not more than the adults
        [InlineData(1, 0, 0, "CalculateInfant", 3, 1, 0, 1)]
        [InlineData(3, 0, 0, "CalculateInfant", 3, 3, 0, 3)]
        // infants: not more than the infant limit (4) however many adults
        [InlineData(6, 0, 0, "CalculateInfant", 6, 6, 0, 4)]
        // adults: not fewer than the infants they hold
        [InlineData(2, 0, 2, "CalculateAdult", -1, 2, 0, 2)]
        // adults: at least one
        [InlineData(1, 2, 0, "CalculateAdult", -1, 1, 2, 0)]
        // children: not more than the child limit (4)
        [InlineData(1, 0, 0, "CalculateChild", 6, 1, 4, 0)]
        // children and adults share the total of 9
        [InlineData(7, 0, 0, "CalculateChild", 4, 7, 2, 0)]
        [InlineData(2, 4, 0, "CalculateAdult", 6, 5, 4, 0)]
        public void ThePassengerPopupKeepsTheCountsWithinTheLimits(int adults, int children, int infants, string count, int taps, int adultsAfter, int childrenAfter, int infantsAfter)
        {
            var (a, c, i) = app.Run(() =>
            {
                BookingManager.Instance.Booking.AdultCount = adults;
                BookingManager.Instance.Booking.ChildCount = children;
                BookingManager.Instance.Booking.InfantCount = infants;
                var popup = new PaxSelectPopUpPage(true, true, true);
                Tap(popup, count, taps);
                var spinner = new[] { "CalculateAdult", "CalculateChild", "CalculateInfant" }.Select(n => popup.FindByName<NumericInputSpinner>(n).Value).ToArray();
                return (spinner[0], spinner[1], spinner[2]);
            });

            Assert.Equal((adultsAfter, childrenAfter, infantsAfter), (a, c, i));
        }

        [Theory]
        // a leg moved later pushes the later legs that would fall before it; moved earlier, it pulls back the
        // earlier legs that would fall after it ("n:+d": the leg at position n to today + d days)
        [InlineData("1:+10", "10 10 10")]
        [InlineData("1:+10 3:+15 2:+12", "10 12 15")]
        [InlineData("1:+10 3:+15 2:+12 1:+13", "13 13 15")]
        [InlineData("1:+10 3:+15 2:+12 3:+11", "10 11 11")]
        // also after a leg is taken out of the middle
        [InlineData("add del:3 2:+20", "0 20 20")]
        [InlineData("add del:3 1:+5 3:+4", "4 4 4")]
        public void TheMultiCityLegsKeepTheirDatesInOrder(string steps, string days)
        {
            app.WaitFor(() => ResourcesManager.Instance.Stations?.Any(s => s.IATACode == "BOM") == true, "the stations loaded at start");
            var search = app.Run(() => (GoSearchViewModel)new SearchPage().BindingContext);
            app.WaitFor(() => search.MultiCitySourceV?.Count == 2, "the search page's legs");

            var dates = app.Run(() =>
            {
                var today = DateTime.Today;
                search.AddRouteCommand.Execute(null);
                foreach (var step in steps.Split(' '))
                {
                    if (step == "add")
                        search.AddRouteCommand.Execute(null);
                    else if (step.StartsWith("del:"))
                        search.DeleteRouteCommand.Execute(search.MultiCitySourceV[int.Parse(step.Substring(4)) - 1]);
                    else
                        search.MultiCitySourceV[int.Parse(step.Split(':')[0]) - 1].DepartureDateSetter(today.AddDays(int.Parse(step.Split(':')[1])));
                }
                return string.Join(" ", search.MultiCitySourceV.Select(leg => (leg.SearchDepartureDate.Date - today).Days));
            });

            Assert.Equal(days, dates);
        }

        static IFlightViewModel FlightWithAFare()
        {
            var flight = DependencyService.Get<IFlightViewModel>(DependencyFetchTarget.NewInstance);
            flight.Fares = new List<IFareViewModel> { DependencyService.Get<IFareViewModel>(DependencyFetchTarget.NewInstance) };
            return flight;
        }

        [Fact]
        public void AReturnDayPageKeepsTheFareStoredForTheReturn()
        {
            var (stored, kept) = app.Run(() =>
            {
                var day = new DayViewModel { FlightDate = new FlightDateViewModel { Flights = new List<IFlightViewModel> { FlightWithAFare() } } };
                day.Setup(1);
                var fares = BookingManager.Instance.Booking.FlightFares = new Dictionary<int, FlightFareSelection> { { 1, new FlightFareSelection() } };
                var selection = fares[1];
                day.SelectFirstFareOrSelectedFare();
                return (selection, fares[1]);
            });

            Assert.Same(stored, kept);
        }

        [Fact]
        public void AFareWithoutItsFlightIsNotTakenAsTheDaysChoice()
        {
            var taken = app.Run(() =>
            {
                var fares = BookingManager.Instance.Booking.FlightFares = new Dictionary<int, FlightFareSelection>();
                var day = DependencyService.Get<IDayViewModel>(DependencyFetchTarget.NewInstance);
                day.Setup(0);
                day.SelectedFareCommand.Execute(new FlightFareSelectionViewModel { Fare = FlightWithAFare().Fares[0] });
                return fares.ContainsKey(0);
            });

            Assert.False(taken);
        }

        [Fact]
        public void ADayPageWhoseFlightDateIsTakenAwayHasNoFlights()
        {
            var hasFlights = app.Run(() =>
            {
                var day = DependencyService.Get<IDayViewModel>(DependencyFetchTarget.NewInstance);
                day.FlightDate = new FlightDateViewModel { DepartureDate = DateTime.Today, Flights = new List<IFlightViewModel> { FlightWithAFare() } };
                day.FlightDate = null;
                return day.HasFlightDate;
            });

            Assert.False(hasFlights);
        }
    }
}
