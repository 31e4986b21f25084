/*
 * Tracks the device position through the cross-platform geolocator and ranks stations by distance
 * from it. UpdateLocation records whether updates should continue and starts trySetLocation, which
 * seeds the coordinates from the location stored by DatabaseManager and starts listening. Each
 * position event stores the fix, recomputes NearestStations from
 * ResourcesManager.Instance.Stations and, in one-shot mode, detaches and stops. Station
 * coordinates are degree-minute-second strings that are converted before distances are computed.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class LocationManager
    {
        private bool _continueLocationUpdates;

        private static LocationManager _instance;

        private IGeolocator _locator;

        public static LocationManager Instance => _instance ?? (_instance = new LocationManager());

        public virtual List<Station> NearestStations { get; set; }

        public virtual double Latitude { get; set; }

        public virtual double Longitude { get; set; }

        public LocationManager()
        {
            _locator = CrossGeolocator.Current;
        }

        /// <summary>
        /// Runs fire-and-forget, so callers cannot await it; any exception is caught here and
        /// reported to GoAppCenter instead of escaping.
        /// </summary>
        private async void trySetLocation()
        {
            try
            {
                if (Xamarin.Forms.Device.RuntimePlatform == "Android")
                {
                    _locator.AllowsBackgroundUpdates = true;
                }

                _locator.DesiredAccuracy = 10;
                _locator.PositionChanged += positionChanged;

                // Seeding from the stored location lets GetNearestStations rank stations before a
                // fresh fix arrives.
                var lastKnownLocation = DatabaseManager.Instance.GetLastKnownLocation();
                if (lastKnownLocation != null)
                {
                    Latitude = lastKnownLocation.Latitude;
                    Longitude = lastKnownLocation.Longitude;
                }

                // Listening is started only when it is not already running.
                if (!_locator.IsListening)
                {
                    await _locator.StartListeningAsync(0, 0);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        private async void positionChanged(object sender, PositionEventArgs e)
        {
            Latitude = e.Position.Latitude;
            Longitude = e.Position.Longitude;

            DatabaseManager.Instance.SetLastKnownLocation(new DeviceLocation{Latitude = Latitude, Longitude = Longitude});

            PerformNearestStationsCalculations();

            // In one-shot mode the handler removes itself and stops listening once the first fix
            // is processed.
            if (!_continueLocationUpdates)
            {
                _locator.PositionChanged -= positionChanged;

                await _locator.StopListeningAsync();
            }
        }

        public virtual void PerformNearestStationsCalculations()
        {
            var stations = GetNearestStations();
            NearestStations = stations;
        }

        /// <summary>
        /// Returns null when there are no stations or when either coordinate is 0, which counts as
        /// no fix. Otherwise it works on the list held by ResourcesManager itself: it writes
        /// DistanceFromDevice onto each station, removes stations without coordinates or without
        /// markets from that cached list, and sorts it in place, nearest first.
        /// </summary>
        public virtual List<Station> GetNearestStations()
        {
            var stations = ResourcesManager.Instance.Stations;

            if (stations.Count > 0 && Latitude != 0 && Longitude != 0)
            {
                foreach (var station in stations)
                {
                    if (station?.Latitude != null && station.Longitude != null)
                    {
                        var stationLongitude = ConvertDegreeAngleToDouble(station.Longitude);
                        var stationLatitude = ConvertDegreeAngleToDouble(station.Latitude);
                        station.DistanceFromDevice = distanceTo(stationLatitude, stationLongitude, Latitude, Longitude, 'K');
                    }
                    else
                    {
                        station.DistanceFromDevice = -1;
                    }
                }
                stations.RemoveAll(s => s.DistanceFromDevice == -1 || s.Markets == null || s.Markets?.Count == 0);
                stations.Sort((x, y) => x.DistanceFromDevice.CompareTo(y.DistanceFromDevice));
                return stations;
            }

            return null;
        }

        /// <summary>
        /// Reads the list last stored by PerformNearestStationsCalculations; returns null until a
        /// fix and station data have produced a non-empty list.
        /// </summary>
        public virtual Station GetNearestStation()
        {
            if (NearestStations != null && NearestStations.Count > 0)
            {
                return NearestStations.FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// Spherical law of cosines: the central angle in degrees times 60 gives nautical miles,
        /// times 1.1515 statute miles, then the unit factor applies. Example: points one degree of
        /// latitude apart on one meridian give 60 × 1.1515 = 69.09 miles, so 'K' returns about
        /// 111.19 km; unknown units return miles.
        /// </summary>
        private double distanceTo(double lat1, double lon1, double lat2, double lon2, char unit = 'K')
        {
            double rlat1 = Math.PI * lat1 / 180;
            double rlat2 = Math.PI * lat2 / 180;
            double theta = lon1 - lon2;
            double rtheta = Math.PI * theta / 180;
            double dist = Math.Sin(rlat1) * Math.Sin(rlat2) + Math.Cos(rlat1) * Math.Cos(rlat2) * Math.Cos(rtheta);
            dist = Math.Acos(dist);
            dist = dist * 180 / Math.PI;
            dist = dist * 60 * 1.1515;

            switch (unit)
            {
                case 'K': //Kilometers -> default
                    return dist * 1.609344;
                case 'N': //Nautical Miles 
                    return dist * 0.8684;
                case 'M': //Miles
                    return dist;
                default:
                    return dist;
            }
        }

        /// <summary>
        /// Expects two-digit degree, minute and second groups plus a hemisphere letter, with three
        /// degree digits when the string is 8 long. Example: "403015N" is 40 + 30/60 + 15/3600 ≈
        /// 40.504167, and "0740030W" is 74 + 30/3600 ≈ 74.008333, negated because W and S give
        /// negative values. Any other length returns -1.
        /// </summary>
        public virtual double ConvertDegreeAngleToDouble(string point)
        {
            string[] EquationSubParts = new string[3];
            var cs = point.ToCharArray();

            string orientation;

            if (point.Length == 7)
            {
                EquationSubParts[0] = cs[0] + cs[1].ToString();
                EquationSubParts[1] = cs[2] + cs[3].ToString();
                EquationSubParts[2] = cs[4] + cs[5].ToString();
                orientation = cs[6].ToString();
            }
            else if (point.Length == 8)
            {
                EquationSubParts[0] = cs[0] + cs[1].ToString() + cs[2].ToString();
                EquationSubParts[1] = cs[3] + cs[4].ToString();
                EquationSubParts[2] = cs[5] + cs[6].ToString();
                orientation = cs[7].ToString();
            }
            else
            {
                return -1;
            }

            int directionMultiplier;

            var degrees = double.Parse(EquationSubParts[0]);
            var minutes = double.Parse(EquationSubParts[1]) / 60;
            var seconds = double.Parse(EquationSubParts[2]) / 3600;

            if (orientation == "S" || orientation == "W")
                directionMultiplier = -1;
            else
                directionMultiplier = 1;

            var decimalCo = degrees + minutes + seconds;

            return decimalCo * directionMultiplier;
        }


        /// <summary>
        /// The flag is set before starting because positionChanged reads it; the method returns at
        /// once without waiting for a position.
        /// </summary>
        public virtual void UpdateLocation(bool updateLocationContinously = false)
        {
            _continueLocationUpdates = updateLocationContinously;

            trySetLocation();
        }
    }
}
