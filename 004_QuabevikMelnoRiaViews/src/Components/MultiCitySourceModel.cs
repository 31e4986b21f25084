/*
 * Holds one leg's origin, destination, departure date and earliest allowed date, and raises
 * PropertyChanged through setProperty only when a value really changes. Each of the three Setter
 * properties returns a new delegate on every read. Calling it stores the value first and then
 * invokes the matching External callback with this whole leg, so the callback already sees the new
 * value. Id and CanRemove are plain properties that raise no change notice.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// One leg of a multi-city search as the multi-city selector shows it. The setters that the
    /// station and date selectors call store the choice and then run the matching External
    /// handler with this leg.
    /// </summary>
    public class MultiCitySourceModel : INotifyPropertyChanged
    {
        IStationViewModel _selectedOriginStation;
        IStationViewModel _selectedDestinationStation;
        DateTime _searchDepartureDate;
        DateTime _minimumAllowedSearchDepartureDate;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }

        public bool CanRemove { get; set; }

        public IStationViewModel SelectedOriginStation
        {
            get => _selectedOriginStation;
            set => setProperty(ref _selectedOriginStation, value);
        }

        public IStationViewModel SelectedDestinationStation
        {
            get => _selectedDestinationStation;
            set => setProperty(ref _selectedDestinationStation, value);
        }

        public DateTime SearchDepartureDate
        {
            get => _searchDepartureDate;
            set => setProperty(ref _searchDepartureDate, value);
        }

        public DateTime MinimumAllowedSearchDepartureDate
        {
            get => _minimumAllowedSearchDepartureDate;
            set => setProperty(ref _minimumAllowedSearchDepartureDate, value);
        }

        /// <summary>
        /// Left null, the matching Setter still stores the value and simply skips the callback.
        /// </summary>
        public Action<MultiCitySourceModel> ExternalSelectedOriginStationSetter { get; set; }

        public Action<MultiCitySourceModel> ExternalSelectedDestinationStationSetter { get; set; }

        public Action<MultiCitySourceModel> ExternalDepartureDateSetter { get; set; }

        /// <summary>
        /// The callback runs even when the station equals the current one and no PropertyChanged
        /// fires.
        /// </summary>
        public Action<IStationViewModel> SelectedOriginStationSetter => station =>
        {
            SelectedOriginStation = station;
            ExternalSelectedOriginStationSetter?.Invoke(this);
        };

        public Action<IStationViewModel> SelectedDestinationStationSetter => station =>
        {
            SelectedDestinationStation = station;
            ExternalSelectedDestinationStationSetter?.Invoke(this);
        };

        public Action<DateTime> DepartureDateSetter => date =>
        {
            SearchDepartureDate = date;
            ExternalDepartureDateSetter?.Invoke(this);
        };

        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, e.g.
        /// "SearchDepartureDate"; Equals compares DateTime values by value and station view models
        /// by reference unless their type overrides Equals.
        /// </summary>
        void setProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
