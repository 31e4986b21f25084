/*
 * Holds one journey segment's stations, segment key and per-passenger paid-lounge view models,
 * together with a count of lounge units still available. The constructor starts the passenger list
 * empty.
 */
using System.Collections.ObjectModel;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class PassengerPaidLoungeJourneyViewModel : BindableBase
    {
        #region Private Members
        private ObservableCollection<PassengerPaidLoungeViewModel> _passengerPaidLounge;
        private int _availablePaidLounge;
        private bool _hasAvailablePaidLounge;
        #endregion

        #region Public Properties
        public string ArrivalStation { get; set; }
        public string DepartureStation { get; set; }
        private bool HasPaidLounge { get; set; }
        public ObservableCollection<PassengerPaidLoungeViewModel> PassengerPaidLounge
        {
            get { return _passengerPaidLounge; }
            set { SetProperty(ref _passengerPaidLounge, value); }
        }

        public string SegmentKey { get; set; }
        /// <summary>
        /// Each set recomputes HasAvailablePaidLounge as "count above zero", so the flag follows
        /// the count; zero and negative values read as false. The flag raises its own change
        /// notification through SetProperty.
        /// </summary>
        public int AvailablePaidLounge
        {
            get { return _availablePaidLounge; }
            set
            {
                SetProperty(ref _availablePaidLounge, value);
                HasAvailablePaidLounge = _availablePaidLounge > 0;
            }
        }

        public bool HasAvailablePaidLounge
        {
            get { return _hasAvailablePaidLounge; }
            set { SetProperty(ref _hasAvailablePaidLounge, value); }
        }
        #endregion

        #region Constructor

        public PassengerPaidLoungeJourneyViewModel()
        {
            PassengerPaidLounge = new ObservableCollection<PassengerPaidLoungeViewModel>();
        }

        #endregion
    }
}
