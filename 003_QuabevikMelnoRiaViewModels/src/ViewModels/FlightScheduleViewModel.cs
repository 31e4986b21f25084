/*
 * Drives a flight-schedule search between an origin and a destination station. The constructor
 * builds two setter delegates that map a picked station view model to a Station through
 * IClassMapping, hand it to FlightStatusManager and fill the Origin or Destination text. Init then
 * picks a starting origin, either the nearest station from LocationManager or the station with
 * IATA code "BOM", and creates CheckFlightScheduleCommand, so Init must run before the command is
 * bound. The command runs CheckFlightSchedule, which checks both texts, fetches schedules through
 * IGoResourceService in FlightSchedule, and either fills FlightScheduleList or shows a toast.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Models;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Plugin.Toasts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class FlightScheduleViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.BaseViewModel, IFlightScheduleViewModel
    {
        /// <summary>
        /// Resolved again on every FlightSchedule call and kept here; it stays null until the first
        /// search.
        /// </summary>
        IGoResourceService _goResourceService;

        public ICommand CheckFlightScheduleCommand { get; set; }

        public virtual IFlightSchedulePage View { get; set; }

        private bool _isListViewShow;

        public virtual bool IsListViewShow
        {
            get { return _isListViewShow; }
            set { SetObservableProperty(ref _isListViewShow, value); }
        }

        private bool _isSearchByCities;
        public virtual bool IsSearchByCities
        {
            get { return _isSearchByCities; }
            // The onChanged callback copies the flag onto the shared FlightStatusManager instance,
            // so other users of that singleton see the same search mode.
            set { SetObservableProperty(ref _isSearchByCities, value, onChanged: () => FlightStatusManager.Instance.IsSearchByCities = value); }
        }
        /// <summary>
        /// Setting a selected station property directly changes only the view model, while calling
        /// the matching setter delegate also updates FlightStatusManager and the display text.
        /// </summary>
        IStationViewModel _selectedDestinationStation;
        Action<IStationViewModel> _selectedDestinationStationSetter;
        IStationViewModel _selectedOriginStation;
        Action<IStationViewModel> _selectedOriginStationSetter;

        private string _origin;
        public string Origin
        {
            get { return _origin; }
            set { SetObservableProperty(ref _origin, value); }
        }

        private string _destination;
        public string Destination
        {
            get { return _destination; }
            set { SetObservableProperty(ref _destination, value); }
        }

        public virtual Action<IStationViewModel> SelectedOriginStationSetter
        {
            get { return _selectedOriginStationSetter; }
            set
            {
                SetObservableProperty(ref _selectedOriginStationSetter, value);
            }
        }

        public virtual Action<IStationViewModel> SelectedDestinationStationSetter
        {
            get { return _selectedDestinationStationSetter; }
            set { SetObservableProperty(ref _selectedDestinationStationSetter, value); }
        }

        public virtual IStationViewModel SelectedOriginStation
        {
            get { return _selectedOriginStation; }
            set
            {
                SetObservableProperty(ref _selectedOriginStation, value);
            }
        }

        public virtual IStationViewModel SelectedDestinationStation
        {
            get { return _selectedDestinationStation; }
            set { SetObservableProperty(ref _selectedDestinationStation, value); }
        }

        /// <summary>
        /// Replaced as a whole on each successful non-empty search; on empty or failed searches the
        /// previous list stays while IsListViewShow turns false.
        /// </summary>
        private List<FLightSchedule> _flightScheduleList;
        public List<FLightSchedule> FlightScheduleList
        {
            get { return _flightScheduleList; }
            set
            {
                SetObservableProperty(ref _flightScheduleList, value);
            }
        }

        public FlightScheduleViewModel() : base(false, false)
        {
            var dataMapper = DependencyService.Get<IClassMapping>();
            // The origin setter clears both selections and both texts first, so picking a new
            // origin also drops any chosen destination, then maps the argument and records it. The
            // cast throws InvalidCastException for any IStationViewModel that is not a
            // StationViewModel; like any other error here it is reported to GoAppCenter and
            // rethrown to the caller.
            SelectedOriginStationSetter = (stationViewModel) =>
            {
                try {
                    SelectedOriginStation = null;
                    SelectedDestinationStation = null;

                    Destination = null;
                    Origin = null;

                    var mappedStation = dataMapper.Map<StationViewModel, Station>((StationViewModel)stationViewModel);
                    Origin = mappedStation.DisplayName;
                    FlightStatusManager.Instance.SetSelectedOriginStation(mappedStation);

                    // Reset Selected Destination Station if different Origin Station is selected
                    if (SelectedOriginStation != null && SelectedOriginStation.IATACode != mappedStation.IATACode)
                    {
                      SelectedDestinationStationSetter(null);
                    }

                    // Restoring the selection last leaves SelectedOriginStation as the exact
                    // object passed in, after the manager and the Origin text already hold the
                    // mapped station.
                    SelectedOriginStation = stationViewModel;
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);

                    throw;
                }
            };
            // Leaves the origin untouched and records the destination in FlightStatusManager, the
            // Destination text and SelectedDestinationStation, in that order.
            SelectedDestinationStationSetter = (stationViewModel) =>
            {
                try {
                    var mappedStation = dataMapper.Map<StationViewModel, Station>((StationViewModel)stationViewModel);
                    FlightStatusManager.Instance.SetSelectedDestinationStation(mappedStation);
                    Destination = mappedStation.DisplayName;

                    SelectedDestinationStation = stationViewModel;
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);

                    throw;
                }
            };
        }

        /// <summary>
        /// Resets to city search with the list hidden. An origin already chosen is remapped through
        /// IClassMapping and kept as is if the mapping returns null; without one, the nearest
        /// station is used, which sets only the property and the text, not FlightStatusManager.
        /// </summary>
        public override void Init()
        {
            IsSearchByCities = true;
            IsListViewShow = false;

            var dataMapper = DependencyService.Get<IClassMapping>();

            if (SelectedOriginStation == null)
            {
                var nearestStation = LocationManager.Instance?.GetNearestStation();

                if (nearestStation != null)
                {
                    SelectedOriginStation = dataMapper.Map<IStationViewModel>(nearestStation);
                    Origin = nearestStation.DisplayName;
                }
                else
                {
                    // Falls back to the station with IATA code "BOM"; if ResourcesManager has no
                    // such station, no origin is set at all.
                    SetDefaultStation("BOM");
                }
            }
            else
            {
                var mappedStation = dataMapper.Map<IStationViewModel>((IStationViewModel)SelectedOriginStation);
                if (mappedStation != null)
                {
                    SelectedOriginStation = mappedStation;
                    Origin = mappedStation.DisplayName;
                }
            }

            // Any earlier destination view model is cleared on each Init.
            SelectedDestinationStation = null;

            // The command is recreated on every Init call.
            CheckFlightScheduleCommand = new Command(async () =>
            {
                await CheckFlightSchedule();
            });
        }

        /// <summary>
        /// Any exception from resolving or calling the analytics service is reported and swallowed,
        /// so CheckFlightSchedule still goes on to clear IsBusy when analytics fails.
        /// </summary>
        public void SendNetCoreAnalytics(string from, string to)
        {
            try
            {
                DependencyService.Get<Quabevik.MelnoRia.ViewModels.Interfaces.INetCoreAnalytics>().FlightSchedule(from, to);
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
        }

        /// <summary>
        /// The null-conditional chain makes a missing manager or station list behave like an
        /// unknown code, which leaves the selection unchanged.
        /// </summary>
        public virtual void SetDefaultStation(string iataCode = "")
        {
            var dataMapper = DependencyService.Get<IClassMapping>();
            var station = ResourcesManager.Instance?.Stations?.FirstOrDefault(x => x.IATACode == iataCode);
            if (station != null)
            {
                SelectedOriginStation = dataMapper.Map<IStationViewModel>(station);
                Origin = SelectedOriginStation.DisplayName;
                // Passing the new view model through the origin setter pushes it to
                // FlightStatusManager and clears any destination; the setter ends by putting the
                // same object back in SelectedOriginStation.
                SelectedOriginStationSetter?.Invoke(SelectedOriginStation);
            }
        }
        public virtual async Task CheckFlightSchedule()
        {
            try
            {
                // Validation looks only at the Origin and Destination texts; the selected view
                // models may still be null, which is why the analytics calls use ?. on them.
                if (!string.IsNullOrEmpty(Destination) && !string.IsNullOrEmpty(Origin))
                {
                    IsBusy = true;

                    var result = await FlightSchedule();

                    if (result.DidSucceed)
                    {
                        // If ResponseObject is not a List<FLightSchedule>, the as-cast gives null
                        // and the Count access throws, landing in the catch below with the generic
                        // error toast.
                        var resultObjectUnserialized = result.ResponseObject as List<FLightSchedule>;
                        if (resultObjectUnserialized.Count > 0)
                        {
                            // Serializing and deserializing with Json.NET gives FlightScheduleList
                            // a new list of new FLightSchedule objects rather than the ones held
                            // in the service result.
                            var resultObject = JsonConvert.SerializeObject(resultObjectUnserialized);
                            IsListViewShow = true;
                            FlightScheduleList = JsonConvert.DeserializeObject<List<FLightSchedule>>(resultObject);

                            SendNetCoreAnalytics(SelectedOriginStation?.IATACode, SelectedDestinationStation?.IATACode);

                            IsBusy = false;
                        }
                        else
                        {
                            IsListViewShow = false;
                            // Analytics is sent for both non-empty and empty results, but not when
                            // the service call fails.
                            SendNetCoreAnalytics(SelectedOriginStation?.IATACode, SelectedDestinationStation?.IATACode);
                            IsBusy = false;

                            ToastManager.Instance.ShowToast(new Toast { Title = "Flight Schedule", Description = "No flights found", Type = ToastNotificationType.Info });
                        }
                    }
                    else
                    {
                        IsListViewShow = false;
                        IsBusy = false;
                        // FlightSchedule returns a bare failed Result, so this toast is built
                        // without the service's own error details.
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
                    }
                }
                else
                {
                    // Missing input shows a warning and leaves IsBusy untouched, since it was
                    // never set on this path.
                    IsListViewShow = false;
                    ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Warning, Title = GoHelper.GetResourceString("RequiredFields"), Description = GoHelper.GetResourceString("RequiredFieldsErrorText") });
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from FlightSchedule or the toasts above, is
                // reported, hides the list, clears IsBusy and shows a generic error toast; nothing
                // is rethrown, so the command's async delegate never faults.
                GoAppCenter.Instance.SendException(ex);
                IsListViewShow = false;
                IsBusy = false;
                ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = GoHelper.GetResourceString("Error"), Description = "Something went wrong please try again after sometime" });
            }
        }

        /// <summary>
        /// The IATA codes are read straight from the selected station view models. When not
        /// searching by cities, this returns an empty string.
        /// </summary>
        public virtual string CreateNotFoundMessage()
        {
            string message = string.Empty;
            if (IsSearchByCities)
            {
                // Throws NullReferenceException if either selected station is null. The origin
                // code fills the first format slot and the destination code the second.
                message = string.Format(GoHelper.GetResourceString("NoAvailableFlights"), SelectedOriginStation.IATACode, SelectedDestinationStation.IATACode);
            }

            return message;
        }

        public virtual async Task<Result> FlightSchedule()
        {
            _goResourceService = DependencyService.Get<IGoResourceService>();

            var result = await _goResourceService.GetFlightSchedule(Origin, Destination);

            if (result.DidSucceed)
            {
                return result;
            }
            else
            {
                // The service's own failed Result is replaced with a new one carrying DidSucceed
                // false and no ResponseObject, so callers only learn that the call failed.
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }
    }
}
