/*
 * Collects the input for a flight-status search: either origin and destination stations or a
 * flight number, plus a departure date. Each value is mirrored into the FlightStatusManager
 * singleton through the change callbacks of its property. The station setters map the chosen
 * station view model to a Station model before storing it in the manager and in the view model.
 * CheckFlightStatus validates the input and calls FlightStatusService; on success it pushes a
 * newly created results page, and otherwise it shows a warning or error toast. Init must run
 * first, since it sets the defaults and creates CheckFlightStatusCommand.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Station = MelnoRia.Services.DllCode.MobileServices.Models.Station;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class FlightStatusSearchViewModel : BaseViewModel, IFlightStatusSearchViewModel
    {
        private string _flightNumber;
        private bool _isSearchByCities;
        private DateTime _selectedDate;
        private IStationViewModel _selectedDestinationStation;
        private Action<IStationViewModel> _selectedDestinationStationSetter;
        private IStationViewModel _selectedOriginStation;
        private Action<IStationViewModel> _selectedOriginStationSetter;

        public FlightStatusSearchViewModel() : base(false, false)
        {
            // Both station setter lambdas below capture this mapper and use it every time they
            // run.
            var dataMapper = Xamarin.Forms.DependencyService.Get<IClassMapping>();
            HandleSearchMethodSelectionCommand = new Command(HandleSearchMethodSelection);
            HandleDateSelectionCommand = new Command(HandleDateSelection);

            // An origin with a different IATA code from the current one clears the destination
            // through its own setter, so a destination picked for the old origin is not kept. The
            // comparison reads the old SelectedOriginStation, so the check must come before the
            // assignment.
            SelectedOriginStationSetter = stationViewModel =>
            {
                try
                {
                    var station = dataMapper.Map<StationViewModel, Station>((StationViewModel) stationViewModel);
                    FlightStatusManager.Instance.SetSelectedOriginStation(station);
                    
                    if (SelectedOriginStation != null && SelectedOriginStation.IATACode != station.IATACode)
                        SelectedDestinationStationSetter(null);
                    SelectedOriginStation = stationViewModel;
                }
                catch (Exception e)
                {
                    // Failures are reported to GoAppCenter and then rethrown, so the caller still
                    // sees the exception.
                    GoAppCenter.Instance.SendException(e);
                    throw;
                }
            };
            SelectedDestinationStationSetter = stationViewModel =>
            {
                try
                {
                    var station = dataMapper.Map<StationViewModel, Station>((StationViewModel) stationViewModel);
                    FlightStatusManager.Instance.SetSelectedDestinationStation(station);
                    SelectedDestinationStation = stationViewModel;
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                    throw;
                }
            };

            Title = AppResources.FlightStatusTxt;
        }

        public override void Init()
        {
            // Setting these properties also runs their callbacks, so Init resets the manager's
            // search mode, flight number and date too.
            IsSearchByCities = true;
            FlightNumber = string.Empty;
            DepartureDate = DateTime.Now;
            // Until Init runs, CheckFlightStatusCommand is null.
            CheckFlightStatusCommand = new Command(async () => { await CheckFlightStatus(); });
        }

        /// <summary>
        /// In city mode this reads both stations' IATA codes, so both must be set, which
        /// ValidateViewModel requires before the service is called.
        /// </summary>
        public virtual string CreateNotFoundMessage()
        {
            var message = string.Empty;
            if (IsSearchByCities)
                message = string.Format(AppResources.NoAvailableFlights,
                    SelectedOriginStation.IATACode, SelectedDestinationStation.IATACode);
            else
                message = string.Format(AppResources.FlightNumberNotAvailable, FlightNumber);
            return message;
        }

        /// <summary>
        /// City mode needs both stations and ignores the flight number. Flight-number mode needs a
        /// non-empty number and ignores the stations.
        /// </summary>
        public override bool ValidateViewModel()
        {
            var result = true;
            if (IsSearchByCities)
            {
                if (SelectedOriginStation == null) 
                    result = false;
                else if (SelectedDestinationStation == null) 
                    result = false;
            }
            else if (string.IsNullOrEmpty(FlightNumber))
            {
                result = false;
            }

            return result;
        }

        

        /// <summary>
        /// On success, the results page is pushed onto the Detail navigation stack of the main
        /// page, which must be a MasterDetailPage for the cast to hold. ErrorCode "NotFound" shows
        /// a warning built by CreateNotFoundMessage, and any other failure shows the standard error
        /// toast built from the result.
        /// </summary>
        public virtual async Task CheckFlightStatus()
        {
            var result = await GetFlightStatus();
            
            if (result.DidSucceed)
            {
                // NewInstance gives each successful search its own page and view model instead of
                // reusing shared ones.
                var flightStatusResultsPage = Xamarin.Forms.DependencyService.Get<IFlightStatusResultsPage>(DependencyFetchTarget.NewInstance);
                ((Page) flightStatusResultsPage).BindingContext =
                    Xamarin.Forms.DependencyService.Get<IFlightStatusResultsViewModel>(DependencyFetchTarget.NewInstance);
                await ((MasterDetailPage) Xamarin.Forms.Application.Current.MainPage).Detail.Navigation.PushAsync(
                    (Page) flightStatusResultsPage);
            }
            else if(result.ErrorCode == "NotFound")
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.FlightSearchTitle,
                    Description = CreateNotFoundMessage(),
                    Type = Plugin.Toasts.ToastNotificationType.Warning
                });
            }
            else
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
        }

        public virtual ICommand HandleSearchMethodSelectionCommand { get; private set; }

        public virtual ICommand HandleDateSelectionCommand { get; private set; }

        public ICommand CheckFlightStatusCommand { get; set; }

        public virtual IFlightStatusPage View { get; set; }

        public virtual string FlightNumber
        {
            get => _flightNumber;
            // Each change is also copied into FlightStatusManager so the manager holds the current
            // search input.
            set => SetObservableProperty(ref _flightNumber, value,
                () => { FlightStatusManager.Instance.FlightNumber = value; });
        }

        public virtual DateTime DepartureDate
        {
            get => _selectedDate;
            // Passes "SelectedDate" rather than this property's own name to SetObservableProperty.
            // The manager is updated the same way as for FlightNumber.
            set => SetObservableProperty(ref _selectedDate, value, "SelectedDate",
                () => { FlightStatusManager.Instance.DepartureDate = value; });
        }


        public virtual bool IsSearchByCities
        {
            get => _isSearchByCities;
            set => SetObservableProperty(ref _isSearchByCities, value,
                () => { FlightStatusManager.Instance.IsSearchByCities = value; });
        }

        public virtual Action<IStationViewModel> SelectedOriginStationSetter
        {
            get => _selectedOriginStationSetter;
            set => SetObservableProperty(ref _selectedOriginStationSetter, value);
        }

        public virtual Action<IStationViewModel> SelectedDestinationStationSetter
        {
            get => _selectedDestinationStationSetter;
            set => SetObservableProperty(ref _selectedDestinationStationSetter, value);
        }

        

        public virtual IStationViewModel SelectedOriginStation
        {
            get => _selectedOriginStation;
            set => SetObservableProperty(ref _selectedOriginStation, value);
        }

        public virtual IStationViewModel SelectedDestinationStation
        {
            get => _selectedDestinationStation;
            set => SetObservableProperty(ref _selectedDestinationStation, value);
        }
        
        /// <summary>
        /// The string "0" selects search by cities and any other string selects search by flight
        /// number. Non-string parameters are ignored.
        /// </summary>
        private void HandleSearchMethodSelection(object o)
        {
            if (o is string option)
                if (o.ToString() == "0")
                {
                    IsSearchByCities = true;
                }
                else
                {
                    IsSearchByCities = false;
                }
        }

        /// <summary>
        /// Options "0", "1" and "2" set yesterday, today and tomorrow relative to DateTime.Now,
        /// time of day included. Any other value leaves the date unchanged.
        /// </summary>
        private void HandleDateSelection(object o)
        {
            if (o is string option)
                switch (o.ToString())
                {
                    case "0":
                        DepartureDate = DateTime.Now.Subtract(TimeSpan.FromDays(1));
                        break;
                    case "1":
                        DepartureDate = DateTime.Now;
                        break;
                    case "2":
                        DepartureDate = DateTime.Now.AddDays(1);
                        break;
                }
        }

        /// <summary>
        /// When validation fails, the service is never called: a required-fields warning is shown
        /// and a Result with DidSucceed false is returned. An exception from the service still
        /// propagates to the caller once the finally block has run.
        /// </summary>
        public virtual async Task<Result> GetFlightStatus()
        {
            // IsBusy is cleared on both paths, including when the service throws.
            IsBusy = true;
            var result = new Result();
            
            if (ValidateViewModel())
            {
                try
                {
                    result = await FlightStatusService.Instance.GetFlightStatus();
                }
                finally
                {
                    IsBusy = false;
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Warning,
                    Title = AppResources.RequiredFields,
                    Description = AppResources.RequiredFieldsErrorText
                });
                IsBusy = false;
                return new Result() {DidSucceed = false};
            }

            IsBusy = false;
            return result;
        }
    }
}
