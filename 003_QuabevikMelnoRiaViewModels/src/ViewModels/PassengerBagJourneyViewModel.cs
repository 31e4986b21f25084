/*
 * Groups the per-passenger bag view models of one journey with its key and station names.
 * PassengerBags starts as an empty collection, and replacing it raises a change notice.
 */
using System.Collections.ObjectModel;
using Prism.Mvvm;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class PassengerBagJourneyViewModel : BindableBase
	{
		public string ArrivalStation { get; set; }

		public string DepartureStation { get; set; }

		/// <summary>
		/// GoBagsViewModel compares this with a journey's SellKey when it looks up SSR keys.
		/// </summary>
		public string JourneyKey { get; set; }

		private ObservableCollection<PassengerBagsViewModel> _passengerBags;
		public ObservableCollection<PassengerBagsViewModel> PassengerBags
		{
			get
			{
				return _passengerBags;
			}
			set
			{
				SetProperty(ref _passengerBags, value);
			}
		}

		public PassengerBagJourneyViewModel()
		{
			PassengerBags = new ObservableCollection<PassengerBagsViewModel>();
		}
	}
}
