/*
 * Groups the meal view models of every passenger for one flight between two stations;
 * GoMealsViewModel matches purchased segments to these by departure and arrival station.
 */
using System.Collections.ObjectModel;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Prism.Mvvm;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class PassengerMealsSegmentViewModel : BindableBase
    {
        ObservableCollection<PassengerMealsViewModel> _passengerMeals;
        public string ArrivalStation { get; set; }
        public string DepartureStation { get; set; }
        public ObservableCollection<PassengerMealsViewModel> PassengerMeals
        {
            get => _passengerMeals;
            set => SetProperty(ref _passengerMeals, value);
        }
        public string LegKey { get; set; }
        public MarketInformation MarketInfo { get; set; }

        /// <summary>
        /// Starts with an empty collection so callers can add passengers without a null check.
        /// </summary>
        public PassengerMealsSegmentViewModel()
        {
            PassengerMeals = new ObservableCollection<PassengerMealsViewModel>();
        }
    }

}
