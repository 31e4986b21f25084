/*
 * Holds one journey's priority check-in state: its stations, its key, a view model for each
 * passenger, and AvailablePriorityCheckIns, the remaining slot count that
 * PassengerPriorityCheckInsViewModel reads and changes through its ParentJourney.
 */
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MR.Gestures;
using Prism.Mvvm;
using System.Collections.ObjectModel;
using Prism.Events;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MobileModels = MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class PassengerPriorityCheckinJourneyViewModel : BindableBase
	{
		ObservableCollection<PassengerPriorityCheckInsViewModel> _passengerPriorityCheckIns;
		int _availablePriorityCheckIns;
		bool _hasAvailablePriorityCheckIns;

		public string ArrivalStation { get; set; }
		public string DepartureStation { get; set; }
		bool HasPriorityCheckin { get; set; }

		public ObservableCollection<PassengerPriorityCheckInsViewModel> PassengerPriorityCheckIns
		{
			get { return _passengerPriorityCheckIns; }
			set { SetProperty(ref _passengerPriorityCheckIns, value); }
		}
		public string JourneyKey { get; set; }
		/// <summary>
		/// Every set also refreshes HasAvailablePriorityCheckIns. Going from 1 to 0 turns the flag
		/// false, and any later positive value turns it back on.
		/// </summary>
		public int AvailablePriorityCheckIns
		{
			get { return _availablePriorityCheckIns; }
			set
			{
				SetProperty(ref _availablePriorityCheckIns, value);
				HasAvailablePriorityCheckIns = value > 0;
			}
		}
		public bool HasAvailablePriorityCheckIns
		{
			get => _hasAvailablePriorityCheckIns;
			set => SetProperty(ref _hasAvailablePriorityCheckIns, value);
		}

		public PassengerPriorityCheckinJourneyViewModel()
		{
			PassengerPriorityCheckIns = new ObservableCollection<PassengerPriorityCheckInsViewModel>();
		}
	}
}
