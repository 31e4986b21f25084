/*
 * Turns the journeys held in GoResourceManager.GoInstance.GoFlightStatusJourneys into flight
 * status rows, one per journey, each holding one leg row for every leg of every segment. Init
 * builds GoFlights and starts GoFilteredFlights as that same list. HandleFlightsFilter later
 * points GoFilteredFlights either back at the full list or at the subset whose flight type is
 * FromCache. BuildFlightDesignatorsString formats a FlightInfo's carrier and flight-number pairs
 * as one comma-separated line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class GoFlightStatusResultsViewModel : FlightStatusResultsViewModel
	{
		public virtual List<GoFlightStatusViewModelViewModel> GoFilteredFlights
		{
			get { return _goFilteredFlights; }
			set { SetObservableProperty(ref _goFilteredFlights, value); }
		}
		private List<GoFlightStatusViewModelViewModel> _goFilteredFlights;

		/// <summary>
		/// The property that represents a collection of journeys.  Will be used for journey info.
		/// </summary>
		public virtual List<GoFlightStatusViewModelViewModel> GoFlights { get; set; }

        public override void Init()
		{
		    // A new list is made on each call, so calling Init again replaces the rows rather than
		    // appending to them.
		    this.GoFlights = new List<GoFlightStatusViewModelViewModel>();

		    foreach (var journey in GoResourceManager.GoInstance.GoFlightStatusJourneys)
            {
                var legs = journey.Segments.SelectMany(s => s.Legs);
                var segment = journey?.Segments?.First();
                // Departure estimates and actuals come from the first segment's earliest leg by
                // STD; arrival ones come from the last segment's latest leg by STA.
                var leg = segment?.Legs.OrderBy(u => u.STD)?.First();
                var lastSegment = journey?.Segments?.Last();
                var lastLeg = lastSegment?.Legs.OrderBy(u => u.STA)?.Last();

                // Unlike the null-conditional lookups above, this needs at least one segment with
                // at least one leg, because First and Last throw InvalidOperationException on an
                // empty list, and this line is outside the try.
                var flightStatus = GoHelper.GetResourceString(journey.Segments.First().Legs.Last().Status);

                try
                {
                    // RESCHEDULED outranks DELAYED: if one leg is DELAYED and another is
                    // RESCHEDULED, the row shows RESCHEDULED; if neither occurs, the first
                    // segment's last-leg status stays.
                    if (journey.Segments.Any(x => x.Legs?.Any(y => y?.Status == "RESCHEDULED") == true))
                    {
                        flightStatus = GoHelper.GetResourceString("RESCHEDULED");
                    }
                    else
                    if (journey.Segments.Any(x => x.Legs?.Any(y => y?.Status == "DELAYED") == true))
                    {
                        flightStatus = GoHelper.GetResourceString("DELAYED");
                    }
                }
                catch (System.Exception e)
                {
                    // On an exception the error is reported and flightStatus keeps the value set
                    // above.
                    GoAppCenter.Instance.SendException(e);
                }

                var classMapping = DependencyService.Get<IClassMapping>();

                // A missing arrival becomes DateTime.MaxValue and a missing departure becomes
                // DateTime.MinValue; an empty status, here and for each leg, becomes a single
                // space.
                var newColl = new GoFlightStatusViewModelViewModel
                {
                    FlightDesignators = journey.FlightDesignator,
                    StandardTimeOfArrival = lastSegment?.Designator.Arrival ?? DateTime.MaxValue,
                    StandardTimeOfDeparture = journey.Designator.Departure ?? DateTime.MinValue,
                    EstimatedTimeOfArrival = lastLeg?.ETA,
                    EstimatedTimeOfDeparture = leg?.ETD,
                    ActualTimeOfArrival = lastLeg?.ATA,
                    ActualTimeOfDeparture = leg?.ATD,
                    JourneyFlightType = journey.FlightType,
                    Destination = journey.Designator.Destination,
                    Origin = journey.Designator.Origin,
                    Stops = journey.Stops,
                    FlightStatus = !string.IsNullOrEmpty(flightStatus) ? flightStatus : " "
                };

                // Legs are added in segment order and are not sorted by time.
                foreach (var l in legs)
                {
                    newColl.GoLegs.Add(
                        new GoLegViewModel
                        {
                            ArrivalStation = l.Destination,
                            DepartureStation = l.Origin,
                            Sta = l.Arrival,
                            Std = l.Departure,
                            ETA = l.ETA,
                            ETD = l.ETD,
                            ATA = l.ATA,
                            ATD = l.ATD,
                            FlightStatus = !string.IsNullOrEmpty(l.Status) ? l.Status : " ",
                            GoFlightDesignators = l.FlightDesignator

                        }
                    );
                }
                this.GoFlights.Add(newColl);
            }

		    // This assigns the same list instance, so the unfiltered view shares its rows with
		    // GoFlights.
		    this.GoFilteredFlights = this.GoFlights;
		}

		protected override string BuildFlightDesignatorsString(FlightInfo flightInfo)
		{
			if (flightInfo == null)
				return string.Empty;

			// A null FlightDesignator yields the entry " ". Duplicates are dropped, so entries "G3
			// 1234", "G3 1234" and "G3 55" give "G3 1234, G3 55".
			var flightDesignations = flightInfo.FlightInformationList?.Select(flifo => flifo.FlightDesignator?.CarrierCode + " " + flifo.FlightDesignator?.FlightNumber).Distinct().ToList();

			if (flightDesignations == null || !flightDesignations.Any())
				return string.Empty;

			return string.Join(", ", flightDesignations);
		}

        /// <inheritdoc />
        protected override void HandleFlightsFilter(object o)
		{
			// Only string arguments change the filter: "0" shows every journey, and any other
			// string keeps just the FromCache ones. Any other argument leaves GoFilteredFlights
			// unchanged.
			if (o is string)
			{
				if (o.ToString() == "0")
				{
					GoFilteredFlights = GoFlights;

				}
			    else
				{
					// FindAll returns a new list, so this filtered view does not share its list
					// with GoFlights.
					GoFilteredFlights = GoFlights.FindAll(f => f.JourneyFlightType == 
                        global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.FlightType.FromCache);
                }
			}
		}
	}
}
