/*
 * Holds one journey's data for a passenger list: station names, a journey key, an observable
 * collection of passenger view models that starts empty, and an available count. Setting the count
 * also sets a yes/no flag, and both raise change notifications through SetProperty for bound
 * views.
 */
using System.Collections.ObjectModel;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Plugin.Vibrate;
using Prism.Mvvm;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class PassengerPBJourneyViewModel : BindableBase
    {
        private ObservableCollection<PassengerPBViewModel> _passengerPB;
        private int _availablePB;
        private bool _hasAvailablePB;

        public string ArrivalStation { get; set; }
        public string DepartureStation { get; set; }
        private bool   HasPB     { get; set; }
        public ObservableCollection<PassengerPBViewModel> PassengerPB
        {
            get => _passengerPB;
            set => SetProperty(ref _passengerPB, value, nameof(PassengerPB));
        }

        public string JourneyKey { get; set; }

        public int AvailablePB
        {
            get => _availablePB;
            set
            {
                SetProperty(ref _availablePB, value, nameof(AvailablePB));
                // The flag is recomputed on every set, even when SetProperty found the count
                // unchanged: 0 makes it false and 3 makes it true.
                HasAvailablePB = value > 0;
            }
        }

        public bool                      HasAvailablePB
        {
            get => _hasAvailablePB;
            set => SetProperty(ref _hasAvailablePB, value, nameof(HasAvailablePB));
        }

        public PassengerPBJourneyViewModel()
        {
            PassengerPB = new ObservableCollection<PassengerPBViewModel>();
        }
    }
}
