/*
 * Groups the weapon view models of each passenger for one journey, together with its stations and
 * key.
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
	public class PassengerWeaponJourneyViewModel : BindableBase
	{
		ObservableCollection<PassengerWeaponsViewModel> _passengerWeapons;

		public string ArrivalStation { get; set; }
		public string DepartureStation { get; set; }
		public ObservableCollection<PassengerWeaponsViewModel> PassengerWeapons
		{
			get { return _passengerWeapons; }
			set { SetProperty(ref _passengerWeapons, value); }
		}
		public string JourneyKey { get; set; }

		/// <summary>
		/// The pair is built on each read, so departure AAA and arrival BBB give "AAA-BBB". The
		/// stations are plain properties, so changing them raises no change notice for this value.
		/// </summary>
		public string JourneyMarketPair
		{
			get
			{
				return $"{DepartureStation}-{ArrivalStation}";
			}
		}

		public PassengerWeaponJourneyViewModel()
		{
			PassengerWeapons = new ObservableCollection<PassengerWeaponsViewModel>();
		}
	}
}
