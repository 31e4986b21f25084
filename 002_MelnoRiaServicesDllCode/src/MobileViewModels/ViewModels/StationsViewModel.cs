/*
 * Supplies the list of stations a user picks from when choosing an origin or a destination. Init
 * records the mode and the origin station and sets the title. InitStationsList then builds
 * Stations from the resource stations. In origin mode it keeps every station that has a market; in
 * destination mode it keeps only the stations whose codes match the origin's markets. In origin
 * mode the station nearest the device location is moved to the front. FilterStations narrows
 * FilteredStationList by search text, and a null text rebuilds the full list.
 */
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Market = MelnoRia.Services.DllCode.MobileServices.Models.Resources.Market;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// Stations view model
    /// </summary>
    public class StationsViewModel : BaseViewModel,IStationsViewModel
    {
        #region Fields
        /// <summary>
        /// Set by Init. False means the list is for picking an origin; true means it is limited by
        /// the markets of _originStation.
        /// </summary>
        private bool _isDestinationMode;
        private IStationViewModel _originStation;
        /// <summary>
        /// List of all selectable stations
        /// </summary>
        List<IStationViewModel> _stations;
        /// <summary>
        /// Create list of StationViewModel for Filtered station list
        /// </summary>
        List<IStationViewModel> _filteredStationList;
        #endregion

        /// <summary>
        /// virtual for mocking
        /// </summary>
        public virtual List<IStationViewModel> FilteredStationList
        {
            get { return _filteredStationList; }
            set
            {
                SetObservableProperty(ref  _filteredStationList, value);
            }
        }

        /// <summary>
        /// virtual for mocking
        /// </summary>
        public virtual List<IStationViewModel> Stations
        {
            get { return _stations; }
            set
            {
                SetObservableProperty(ref _stations, value);
            }
        }

        /// <summary>
        /// virtual for mocking
        /// </summary>
        public virtual IStationViewModel NearestStation
        {
            get;
            set;
        }

        /// <summary>
        /// virtual for mocking
        /// </summary>
        public virtual bool IsNearestStationSet
        {
            get;
            set;
        }

        #region Constructor  
        /// <summary>
        /// Leaves the mode false and the origin null, so Init must be called before
        /// InitStationsList for destination mode to take effect.
        /// </summary>
        public StationsViewModel() : base(false, false)
        {
            
        }

        public StationsViewModel(bool isDestinationMode, IStationViewModel originStation) : base(false, false)
        {
            // Init runs first because InitStationsList reads the mode and origin fields it sets.
            Init(isDestinationMode, originStation);
            InitStationsList();
        }
        
        /// <summary>
        /// Initializes StationsViewModel.
        /// </summary>
        /// <param name="isDestinationMode">If set to <c>true</c> is destination mode.</param>
        /// <param name="originStation">Origin station.</param>
        public virtual void Init(bool isDestinationMode, IStationViewModel originStation)
        {
            _isDestinationMode = isDestinationMode;
            _originStation = originStation;

            if (_isDestinationMode)
            {
                Title = "Destination";   
            }
            else
            {
                Title = "Origin";
            }
        }
        #endregion        


        public virtual void AddMetrics()
        {
        }
        /// <summary>
        /// Inits the stations list.
        /// </summary>
        /// <returns>The stations list.</returns>
        public virtual List<IStationViewModel> InitStationsList()
        {
            if (_isDestinationMode)
            {
                // With no origin markets an empty list is returned without assigning Stations or
                // FilteredStationList, so any earlier values remain.
                if (_originStation?.Markets == null)
                {
                    return new List<IStationViewModel>();
                }
                Stations = FilterValidMarkets(_originStation.Markets);
            }
            else
            {
                IClassMapping classMapper = DependencyService.Get<IClassMapping>();
                List<Station> stationsResource = ResourcesManager.Instance.Stations;
                if (stationsResource == null)
                {
                    return new List<IStationViewModel>();
                }

                // Only stations with at least one market are kept in the origin list.
                Stations = classMapper.Map<List<IStationViewModel>>(stationsResource).Where(station => station.Markets.Count > 0).ToList();
            }

            if (!_isDestinationMode)
            {

                IClassMapping classMapper = DependencyService.Get<IClassMapping>();
                // Only the origin list is reordered by location. When no nearest station is found,
                // the mapped order is kept.
                Station NearestStationFromLocation = LocationManager.Instance.GetNearestStation();
                if (NearestStationFromLocation != null)
                {
                    NearestStation = classMapper.Map<StationViewModel>(NearestStationFromLocation);
                    setNearestStationPosition();
                }
                else {
                    FilteredStationList = Stations;
                    return Stations;
                }
               
            }
            // Both modes end with FilteredStationList pointing at the same list instance as
            // Stations.
            FilteredStationList = Stations;
            return Stations;
        }

        /// <summary>
        /// Returns each resource station whose IATA code equals a market Code, at most once, sorted
        /// by StationIndex, so the order of the markets does not change the result. Every element
        /// of markets is cast to Market. For markets with codes A, B, A, the second A adds nothing.
        /// </summary>
        public virtual List<IStationViewModel> FilterValidMarkets(List<object> markets)
        {
            List<IStationViewModel> stations = new List<IStationViewModel>();
            List<Station> stationsResource = ResourcesManager.Instance.Stations;
            if(stationsResource == null)
            {
                return stations;
            }
            foreach (object market in markets)
            {
                foreach (Station st in stationsResource)
                {
                    if (st.IATACode == ((Market)market).Code && !(stations.Exists(o => o.IATACode == st.IATACode)))
                    {
                        StationViewModel skyStation = DependencyService.Get<IClassMapping>().Map<StationViewModel>(st);
                        stations.Add(skyStation);
                    }
                }
            }
            return stations.OrderBy(o => o.StationIndex).ToList();
        }

        public virtual void FilterStations(string filter)
        {
            // Any filtering clears the nearest-station flag, including a null filter that restores
            // the full list.
            IsNearestStationSet = false;
            if (filter != null)
            {
                // Surrounding spaces are removed, so " abc " matches the same stations as "abc".
                filter = filter.Trim();
                if (Stations != null)
                {
                    // A station is kept when any of its five text fields contains the filter
                    // according to ContainsIgnoreCase. Stations itself is left unchanged.
                    FilteredStationList = Stations.Where(x =>
                      x.Name.ContainsIgnoreCase(filter) ||
                      x.DisplayName.ContainsIgnoreCase(filter) ||
                      x.IATACode.ContainsIgnoreCase(filter) ||
                      x.CountryName.ContainsIgnoreCase(filter) ||
                      x.CityName.ContainsIgnoreCase(filter)).ToList();
                }
                else
                {
                    FilteredStationList = new List<IStationViewModel> { };
                }
            }
            else
            {
                // A null filter rebuilds the whole list from the resources, which in origin mode
                // also reapplies the nearest-station move.
                FilteredStationList = InitStationsList();
            }
        }
        private void setNearestStationPosition()
        {
            if(NearestStation != null)
            {
                // NearestStation is a separately mapped object, so the match is made on name, IATA
                // code and country code rather than by reference. The first match is used.
                IStationViewModel StationToMove = Stations.Find(s => s.Name == NearestStation.Name && s.IATACode == NearestStation.IATACode && s.CountryCode == NearestStation.CountryCode);
                if(StationToMove != null)
                {
                    // The list is changed in place without going through the Stations setter, so
                    // Stations keeps the same instance.
                    Stations.Remove(StationToMove);
                    Stations.Insert(0, StationToMove);
                }
            }
          
        }        

    }
}
