/*
 * Turns the FlightInfo entries held by the FlightStatusManager singleton into FlightViewModel rows
 * when Init runs. Each row gets its times, stop count, status text, designators and mapped legs.
 * FilteredFlights is the bound list, and the filter command switches it between all of Flights and
 * a non-stop subset without rebuilding any row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Input;
using Acr.UserDialogs;
using Microsoft.Rest;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Helpers;
using Prism.Mvvm;
using Xamarin.Essentials;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Extensions;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class FlightStatusResultsViewModel : BaseViewModel, IFlightStatusResultsViewModel
    {
        private List<FlightViewModel> _filteredFlights;
        private FlightViewModel _selectedFlight;
        private bool _isAllFlights = true;

        public FlightStatusResultsViewModel() : base(false, false)
        {
            HandleFlightsFilterCommand = new Command(HandleFlightsFilter);
            Title = AppResources.ResultsTxt;
        }
        

        public override void Init()
        {
            base.Init();
            // Rebuilt on each Init, so repeated calls replace rows rather than appending to them.
            Flights = new List<FlightViewModel>();
            
            
            

            foreach (FlightInfo currentFlight in FlightStatusManager.Instance.FlightInfoData)
            {
                var requestedJourney = currentFlight.RequestedJourney;
                
                // Flattens the legs of every segment into one sequence for the leg mapping below.
                var stops = requestedJourney.SegmentItems?.Segments
                    ?.SelectMany(s => s.LegItems?.Items);

                // The first segment backs up the departure time and the last segment supplies the
                // arrival time.
                var firstSegment = requestedJourney.SegmentItems?.Segments?.First();
                var lastSegment = requestedJourney.SegmentItems?.Segments?.Last();

                var flightStatus = AppResources.ResourceManager.GetEnumString(
                    currentFlight.FlightInformationList.First().LegStatus);
                // When the first leg's status text equals the name Normal, the departure status of
                // the first flight-information entry is shown instead.
                if (flightStatus.Equals(LegStatus.Normal.ToString()))
                    flightStatus =
                        AppResources.ResourceManager.GetEnumString(currentFlight.FlightInformationList?.FirstOrDefault()
                            ?.DepartureStatus);
                
                var classMapping = Xamarin.Forms.DependencyService.Get<IClassMapping>();
            
                // Uses the first entry's estimated departure, or else the first segment's
                // scheduled departure. Below, a missing departure becomes DateTime.MinValue and a
                // missing arrival becomes DateTime.MaxValue.
                var  estimatedDepartureTime = currentFlight.FlightInformationList?.FirstOrDefault()?.DepartureTimes.Estimated ?? firstSegment?.Std;
            
                // Stops is one less than the number of flight-information entries; for example,
                // three entries give two stops.
                var viewModel = new FlightViewModel
                {
                    Destination = requestedJourney.TAArrivalStation,
                    JourneyFlightType = requestedJourney.JourneyFlightType,
                    Origin = requestedJourney.TADepartureStation,
                    StandardTimeOfArrival = lastSegment?.Sta ?? DateTime.MaxValue,
                    StandardTimeOfDeparture = estimatedDepartureTime ?? DateTime.MinValue,
                    Stops = currentFlight.FlightInformationList.Count - 1,
                    FlightStatus = flightStatus,
                    FlightDesignators = BuildFlightDesignatorsString(currentFlight)
                };
                
                // Passes the flattened legs and the row's Legs collection to the class mapping
                // service resolved above.
                classMapping.Map(stops, viewModel.Legs);    
                Flights.Add(viewModel);
            }

            // Starts as the same list instance as Flights, so the unfiltered view needs no copy.
            FilteredFlights = Flights;
        }


        /// <summary>
        /// Concatenates carrier code, flight number and suffix for each entry, removes exact
        /// duplicates and joins the rest with a comma and space. For example, AB123, AB123 and CD45
        /// give "AB123, CD45". A null argument or a null or empty list gives an empty string.
        /// </summary>
        protected virtual string BuildFlightDesignatorsString(FlightInfo flightInfo)
        {
            if (flightInfo == null)
                return String.Empty;

            var designators = flightInfo.FlightInformationList?
                .Select(flifo =>
                    $"{flifo.FlightDesignator?.CarrierCode}{flifo.FlightDesignator?.FlightNumber}{flifo.FlightDesignator?.OpSuffix}")
                .Distinct().ToList();

            if (designators == null || !designators.Any())
                return String.Empty;
            return string.Join(", ", designators);
        }

        public virtual ICommand HandleFlightsFilterCommand { get; private set; }

        /// <summary>
        /// The string "0" restores the full list. Any other string keeps only NonStop rows in a new
        /// list from FindAll, leaving Flights intact, and non-string parameters change nothing.
        /// </summary>
        protected virtual void HandleFlightsFilter(object o)
        {
            if (o is string option)
            {
                if (o.ToString() == "0")
                {
                    FilteredFlights = Flights;
                    return;
                }
                FilteredFlights = Flights.FindAll(f => f.JourneyFlightType == FlightType.NonStop);
            }
        }
        
        
        public virtual List<FlightViewModel> FilteredFlights
        {
            get => _filteredFlights;
            set => SetObservableProperty(ref _filteredFlights, value);
        }
        
        public virtual List<FlightViewModel> Flights { get; set; }
        
        public virtual bool IsAllFlights
        {
            get => _isAllFlights;
            set => SetObservableProperty(ref _isAllFlights, value);
        }
        
        public FlightViewModel SelectedFlight
        {
            get => _selectedFlight;
            set => SetObservableProperty(ref _selectedFlight, value);
        }
    }
}
