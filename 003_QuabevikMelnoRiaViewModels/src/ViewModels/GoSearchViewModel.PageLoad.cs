/*
 * Sets up and runs the flight search screen's view model. pageload wires the commands and loads
 * the currency preference if it is missing, then fills the currency picker and checks the sector
 * database version. It then sets the default passenger and visibility state and defines the origin
 * and destination setter delegates, which copy a chosen station into BookingManager and adjust the
 * search dates. SearchFlights copies the view model's dates and stations into the shared
 * BookingManager booking, validates them and either calls the search API directly or calls it
 * after a residency country popup. The remaining methods handle recent searches, passenger count
 * limits and adding multi-city legs. State is shared through the GoResourceManager, BookingManager
 * and GoDatabaseManager singletons.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Views.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Utilities;
using Quabevik.MelnoRia.ViewModels.ViewModels.Factories;
using Quabevik.MelnoRia.Views.Components;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.Toasts;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using ViewModelService = MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Interfaces;
using IStationViewModel = MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IStationViewModel;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public partial class GoSearchViewModel: ViewModelService::SearchViewModel, IGoSearchViewModel
	{
		/// <summary>
		/// This method is async void, so callers cannot await it. It returns to the caller at the
		/// first await that does not complete synchronously, and the rest of the setup runs
		/// afterwards.
		/// </summary>
		public async void pageload(ICustomPicker currencyPickerTest)
		{
			OnPaxSelectCommand = new Command(OnPaxSelectMethod);
			OnPropertyChanged(nameof(OnPaxSelectCommand));
			CalculatePaxLimitsCommand = new Command(calculatePassengerLimits);
			AddRouteCommand = new Command(AddRoute);
			DeleteRouteCommand = new Command<MultiCitySourceModel>(DeleteRoute);
			// The service must be resolved here because the currency preference fetch just below
			// uses it.
			_goResourceService = DependencyService.Get<IGoResourceService>();
			GetAndSaveAliasesFromServer();
			// The preference is fetched only when it is missing, and the fetch is awaited because
			// InitializeCurrencyPicker reads it next.
			if(GoResourceManager.GoInstance == null || GoResourceManager.GoInstance.CurrencyPreference == null)
			{
				await _goResourceService.GetCurrencyPreference();
			}
			InitializeCurrencyPicker(currencyPickerTest);
			// Passing null builds the default multi-city legs, with no recent search to prefill
			// them.
			MultiCitySourceV = new ObservableCollection<MultiCitySourceModel>(GoSearchViewModelFactory.GetDefaultMultiListSource(null));
			OnPropertyChanged(nameof(MultiCitySourceV));
			SubscribeStationSelectedAction();
			// The sector value is read before the version check so the check can compare against
			// it.
			var previousDB = GoDatabaseManager.GoInstance.GetDBSector();
			IsBusy = true;
			try
			{
				await CheckSectorDBVersion(previousDB);
			}
			catch(Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
				// When the check fails, the exception is reported and a sector of 0 is stored with
				// an update time one day in the past before navigating home.
				GoDatabaseManager.GoInstance.UpdateDBSector(new GoDBSector { DBSector = 0, DBUpdateTime = DateTime.Now.AddDays(-1) });

				NavigateHomeCommand.Execute(null);
			}
			// IsBusy is cleared on both the success path and the failure path.
			IsBusy = false;

			// The currency list stays hidden unless a non-empty currency list exists.
			IsCurrencyListVisible = false;
			if(GoResourceManager.GoInstance.CurrencyPreference != null)
			{
				if(GoResourceManager.GoInstance.CurrencyPreference.currencyList != null && GoResourceManager.GoInstance.CurrencyPreference.currencyList.Count > 0)
				{
					IsCurrencyListVisible = GoResourceManager.GoInstance.CurrencyPreference.allowCurrencySelection;
					// The index is that of the first currency flagged selected. For example, with
					// codes A, B, C and only B selected, the index is 1. If none is selected,
					// FirstOrDefault gives null, IndexOf returns -1, and the index falls back to
					// 0.
					SelectedCurrencyIndex = GoResourceManager.GoInstance.CurrencyPreference.currencyList.IndexOf(GoResourceManager.GoInstance.CurrencyPreference.currencyList.Where(u => u.selected == true).FirstOrDefault());

					if(SelectedCurrencyIndex == -1)
					{
						SelectedCurrencyIndex = 0;
					}
				}
			}
			IsDiscountTypeVisible = false;
			AdultText = AppResources.AdultsText;
			IsAdultEnabled = true;
			IsChildEnabled = true;
			IsInfantEnabled = true;
			ApplyBackgroundColor = Color.White;

			ShowMoreOptionsButtonText = AppResources.BtnShowMoreOptions;
			paxSelectCount();

			IClassMapping dataMapper = DependencyService.Get<IClassMapping>();

			// Both the booking and this view model receive the origin, then the dates are reset.
			// Without a deeplink, departure becomes today in the origin's time zone (an empty code
			// is used if the booking or origin is null). A return date on or before today moves to
			// tomorrow; for example, today the 10th and a return of the 10th gives the 11th.
			SelectedOriginStationSetter = (station) =>
			{
				BookingManager.Instance.SetSelectedOriginStation(dataMapper.Map<Station>(station), true);
				SelectedOriginStation = station;
				DateTime today;
				if(!GoResourceManager.GoInstance.IsDeeplink)
				{

					today = TimeZoneHelper.GetDateToday(BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode ?? string.Empty);
					BookingManager.Instance.Booking.SearchDepartureDate = today;

					if(BookingManager.Instance?.Booking?.SearchReturnDate.Date <= today.Date)
					{
						BookingManager.Instance.Booking.SearchReturnDate = today.AddDays(1);
					}

				}
				else
				{

					// With a deeplink, departure comes from dd1. dd2 is used only when its date is
					// strictly after today's local date; otherwise the current booking return date
					// is used. A return on or before departure becomes departure plus one day; for
					// example, dd1 on the 12th and a stale return on the 11th gives the 13th.
					this.SearchDepartureDate = GoResourceManager.GoInstance.dd1;
					DateTime d2 = GoResourceManager.GoInstance.dd2.Date > DateTime.Now.Date ? GoResourceManager.GoInstance.dd2 : BookingManager.Instance.Booking.SearchReturnDate.Date;
					if(d2.Date <= this.SearchDepartureDate.Date)
					{
						BookingManager.Instance.Booking.SearchReturnDate = this.SearchDepartureDate.AddDays(1);
					}
					else
					{
						BookingManager.Instance.Booking.SearchReturnDate = d2;
					}
				}
				// International discounts are refiltered after every origin change, and also after
				// every destination change below.
				FilterInterNationalDiscounts();
			};

			// Unlike the origin setter, the destination setter leaves the search dates unchanged.
			SelectedDestinationStationSetter = (station) =>
			{
				this.SelectedDestinationStation = station;
				BookingManager.Instance.SetSelectedDestinationStation(dataMapper.Map<Station>(station));
				FilterInterNationalDiscounts();
			};

			// DeepLink runs only after both setter delegates have been assigned.
			if(GoResourceManager.GoInstance.IsDeeplink)
			{
				DeepLink();
			}

			if(SelectedOriginStation == null)
			{
				// When no origin has been set, the booking's origin is mapped in first. A station
				// whose upper-cased IATA code equals "BOM" then overrides it through the setter,
				// which also resets the dates.
				SelectedOriginStation = dataMapper.Map<IStationViewModel>(BookingManager.Instance?.Booking?.SelectedOriginStation);

				var station = ResourcesManager.Instance?.Stations?.FirstOrDefault(x => x.IATACode.ToUpper() == "BOM");

				if(station != null)
				{
					this.SelectedOriginStation = dataMapper.Map<IStationViewModel>(station);
					SelectedOriginStationSetter?.Invoke(this.SelectedOriginStation);
				}
			}
		}
		/// <summary>
		/// Multi-city mode is chosen from the GoResourceManager flag, not from searchdata itself.
		/// The collection is replaced rather than refilled, so the message carries the new
		/// collection.
		/// </summary>
		void RecentsearchItemselectionAnsViewUpdation(GoRecentSearches searchdata)
		{
			if(GoResourceManager.GoInstance.IsrecentsearchIsMulticity)
			{
				IsMultiCitySelect = true;
				this.IsRoundTrip = false;
				MultiCitySourceV.Clear();
				MultiCitySourceV = new ObservableCollection<MultiCitySourceModel>(GoSearchViewModelFactory.GetDefaultMultiListSource(searchdata));

				MessagingCenter.Send<string, ObservableCollection<MultiCitySourceModel>>("Recentsearch", "MulticityButtonSelect", this.MultiCitySourceV);
			}
			else
			{
				IsMultiCitySelect = false;
				MessagingCenter.Send<string, bool>("Recentsearch", "ButtonSelector", this.IsRoundTrip);

			}

		}
		/// <summary>
		/// Each call clears the picker's items and binds SelectedIndex to SelectedCurrencyIndex.
		/// With a non-empty currency list, the picker holds those codes and a change handler tracks
		/// selectCurrency. Otherwise the picker holds the single item "INR" and gets no handler.
		/// </summary>
		public virtual void InitializeCurrencyPicker(ICustomPicker currencyPicker)
		{
			currencyPicker.Items.Clear();
			if(GoResourceManager.GoInstance.CurrencyPreference != null)
			{
				if(GoResourceManager.GoInstance.CurrencyPreference.currencyList != null)
				{
					if(GoResourceManager.GoInstance.CurrencyPreference.currencyList.Count() > 0)
					{
						foreach(var item in GoResourceManager.GoInstance.CurrencyPreference.currencyList)
						{
							currencyPicker.Items.Add(item.code);
						}
						((BindableObject)currencyPicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedCurrencyIndex));
						((Picker)currencyPicker).SelectedIndexChanged += (sender, e) =>
						{
							Picker picker = sender as Picker;
							// A selected index of -1 (no selection) leaves selectCurrency empty.
							if(picker != null && picker.SelectedIndex > -1)
							{
								string countryName = picker.Items[picker.SelectedIndex];
								// The code is looked up again in the preference list by matching
								// the picker's text.
								selectCurrency = GoResourceManager.GoInstance.CurrencyPreference.currencyList.FirstOrDefault(c => c.code == countryName).code;
							}
							else
							{
								selectCurrency = string.Empty;
							}
						};
					}
					else
					{
						currencyPicker.Items.Add("INR");
						((BindableObject)currencyPicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedCurrencyIndex));
					}
				}
				else
				{
					currencyPicker.Items.Add("INR");
					((BindableObject)currencyPicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedCurrencyIndex));
				}
			}
			else
			{
				currencyPicker.Items.Add("INR");
				((BindableObject)currencyPicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedCurrencyIndex));
			}
		}

		/// <summary>
		/// The bin-based flag is reset on every search. The pax count subscriptions are keyed to
		/// this instance and update the counts whenever PaxSelectPopUpViewModel sends them.
		/// </summary>
		public override async Task SearchFlights()
		{
			GoResourceManager.GoInstance.IsBinBasedApplied = false;
			MessagingCenter.Subscribe<PaxSelectPopUpViewModel, int>(this, "AdultCountSend", (sender, arg) =>
			{
				AdultCount = arg;
			});
			MessagingCenter.Subscribe<PaxSelectPopUpViewModel, int>(this, "ChildPaxCountSend", (sender, arg) =>
			{
				ChildCount = arg;
			});
			MessagingCenter.Subscribe<PaxSelectPopUpViewModel, int>(this, "InfantPaxCountSend", (sender, arg) =>
			{
				InfantCount = arg;
			});
			paxSelectCount();
			IsBusy = true;

			// The return date is copied into the booking only for round trips.
			BookingManager.Instance.Booking.DepartureDate = SearchDepartureDate;
			if(this.IsRoundTrip)
			{
				BookingManager.Instance.Booking.ReturnDate = SearchReturnDate;
			}
			BookingManager.Instance.Booking.ShouldFetchMultiDayView = true;
			// The "SelectedTrip" key must already exist in Application.Current.Properties, because
			// the dictionary indexer throws when a key is missing. For multi-city, the first leg
			// supplies the destination.
			if(Application.Current.Properties["SelectedTrip"] as string == "MultiCity")
			{
				this.SelectedDestinationStation = MultiCitySourceV[0].SelectedDestinationStation;
			}
			if(this.ValidateViewModel())
			{
				// The booking's destination is filled only if it is empty, while its origin is
				// always refreshed from ResourcesManager by IATA code.
				if(BookingManager.Instance.Booking.SelectedDestinationStation == null && this.SelectedDestinationStation != null)
				{
					BookingManager.Instance.Booking.SelectedDestinationStation = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == this.SelectedDestinationStation.IATACode);
				}

				if(this.SelectedOriginStation != null)
				{
					BookingManager.Instance.Booking.SelectedOriginStation = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == this.SelectedOriginStation.IATACode);
				}
				// Both stations' currency codes are set to "INR" before the search call.
				BookingManager.Instance.Booking.SelectedDestinationStation.CurrencyCode = "INR";
				BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode = "INR";
				if(CheckExCountryTax())
				{
					// On Android the busy indicator is cleared before the popup is shown; other
					// platforms keep it.
					if(Device.RuntimePlatform == "Android")
					{
						IsBusy = false;
					}
					ResidencyCountryPopUp popupCountry = new ResidencyCountryPopUp(GoResourceManager.GoInstance?.ExCountriesTax?.FromStationCountryCode);
					// The search runs only when the popup raises CountrySelectionDone. A failure
					// there is reported, clears busy and shows an info toast.
					popupCountry.CountrySelectionDone += (s, e) =>
					 {
						 try
						 {
							 SearchApiCall();
						 }
						 catch(Exception ex)
						 {
							 GoAppCenter.Instance.SendException(ex);
							 IsBusy = false;
							 ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Info, Title = AppResources.ThereIsNoActiveNetwork, Description = "Sorry couldn't process your request. Please try again." });
						 }
					 };
					// The user's earlier country choice is cleared before the popup opens.
					GoResourceManager.GoInstance.ExCountriesTax.UserSelectedCountryCode = string.Empty;
					await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(popupCountry, true);
				}
				else
				{
					SearchApiCall();
				}
			}
			else
			{
				// When validation fails, busy is cleared and a required-fields warning toast is
				// shown.
				IsBusy = false;
				ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Warning, Title = AppResources.RequiredFields, Description = AppResources.RequiredFieldsErrorText });
			}
		}
		void SendNetCoreAnalytics(TripTypes tirptype, string sourcecity, string destinationncity, DateTime depDate, DateTime? returnDate, string passType, string userid)
		{
			// Analytics failures are only reported, so they never interrupt the search.
			try
			{
				DependencyService.Get<INetCoreAnalytics>().SearchFlight(tirptype, sourcecity, destinationncity, depDate, returnDate, passType, userid);
			}
			catch(Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
			}
		}

		/// <summary>
		/// Given a promo code and a successful check, this returns the service's response and
		/// leaves IsApplyPromoAllowed unchanged. With no code, or when the check fails, it sets the
		/// flag to true and returns true.
		/// </summary>
		public async Task<Result> IsPromoAllowed()
		{
			if(!string.IsNullOrEmpty(BookingManager.Instance.PriceSummary.PromotionCode))
			{
				var checkResult = await DependencyService.Get<IBinPromoService>().ApplyPromoAllowed();
				if(checkResult.DidSucceed)
				{
					return new Result() { DidSucceed = true, ResponseObject = checkResult.ResponseObject };
				}
			}
			GoResourceManager.GoInstance.IsApplyPromoAllowed = true;
			return new Result() { DidSucceed = true, ResponseObject = true };
		}

		/// <summary>
		/// An existing record with the same Id is removed first. The oldest searches by
		/// SearchDateTime are then deleted until fewer than 5 remain; for example, 6 stored
		/// searches leave 4. The list is re-read on each loop pass.
		/// </summary>
		void deleteRecentSearchOverflows(GoRecentSearches CurrentSearchData)
		{
			DeleteExistedRecord(CurrentSearchData);
			while(GoDatabaseManager.GoInstance.GetRecentSearchesMulticityCompatible().Count >= 5)
			{
				var x = GoDatabaseManager.GoInstance.GetRecentSearchesMulticityCompatible().OrderBy(o => o.SearchDateTime).First();
				GoDatabaseManager.GoInstance.DeleteRecentSearchMulticityCompatible(x);
			}
		}
		void DeleteExistedRecord(GoRecentSearches CurrentSearchData)
		{
			var RecentSearch = GoDatabaseManager.GoInstance.GetRecentSearchesMulticityCompatible();
			if(RecentSearch.Exists(o => o.Id == CurrentSearchData.Id))
			{
				GoDatabaseManager.GoInstance.DeleteRecentSearchMulticityCompatible(RecentSearch?.FirstOrDefault(e => e.Id == CurrentSearchData.Id));
			}
		}

		/// <summary>
		/// Nothing happens unless PassengerLimits has entries. A key that is missing or does not
		/// parse falls back to a default: true, 9, 1, 4 and 4 in order.
		/// </summary>
		void calculatePassengerLimits()
		{
			if(PassengerLimits != null && PassengerLimits.Any())
			{
				bool adultMustAccompanyChild;
				if(!bool.TryParse(PassengerLimits.FirstOrDefault(s => s.Key == "adultMustAccompanyChild")?.Value, out adultMustAccompanyChild))
					adultMustAccompanyChild = true;

				int paxMaxCount;
				if(!int.TryParse(PassengerLimits.FirstOrDefault(s => s.Key == "passengerMaxCount")?.Value, out paxMaxCount))
					paxMaxCount = 9;

				int InfantPerAdultMaxCount;
				if(!int.TryParse(PassengerLimits.FirstOrDefault(s => s.Key == "infantPerAdultMaxCount")?.Value, out InfantPerAdultMaxCount))
					InfantPerAdultMaxCount = 1;

				int CHDMaxCount;
				if(!int.TryParse(PassengerLimits.FirstOrDefault(s => s.Key == "CHDMaxCount")?.Value, out CHDMaxCount))
					CHDMaxCount = 4;
				int INFTMaxCount;
				if(!int.TryParse(PassengerLimits.FirstOrDefault(s => s.Key == "INFTMaxCount")?.Value, out INFTMaxCount))
					INFTMaxCount = 4;

				// When infant and adult counts are equal, the adult minimum rises to the infant
				// count.
				if(InfantCount == AdultCount)
				{
					this.MinAdultCount = InfantCount;
				}
				else
				{
					this.MinAdultCount = adultMustAccompanyChild ? 1 : 0;
				}

				// With a maximum of 9, 2 adults and 1 child, the limits are: max adults 9-1=8, max
				// children min(4, 9-2)=4, and max infants min(2×1, 4)=2.
				this.MaxAdultCount = paxMaxCount - ChildCount;
				this.MinChildCount = 0;
				if((paxMaxCount - AdultCount) > CHDMaxCount)
				{
					this.MaxChildCount = CHDMaxCount;
				}
				else
				{
					this.MaxChildCount = paxMaxCount - AdultCount;
				}
				this.MinInfantCount = 0;
				if(AdultCount * InfantPerAdultMaxCount < INFTMaxCount)
				{

					this.MaxInfantCount = AdultCount * InfantPerAdultMaxCount;

				}
				else
				{
					this.MaxInfantCount = INFTMaxCount;
				}

				// For "UMNR", children are bounded 1 to 4, and adults and infants are zeroed. This
				// happens after the maxima were computed from the earlier counts.
				if(DiscountPassengerViewModel?.CurrentPAXType == "UMNR")
				{
					this.MinChildCount = 1;
					this.MaxChildCount = 4;
					this.MinAdultCount = 0;
					this.MinInfantCount = 0;
					AdultCount = 0;
					InfantCount = 0;
				}

				// Each label ends with a space and a zero count yields an empty string, so 2
				// adults and 1 child gives "2 Adults 1 Child ".
				if(AdultCount == 1)
				{
					adultString = AdultCount.ToString() + " Adult ";
				}
				else if(AdultCount > 1)
				{
					adultString = AdultCount.ToString() + " Adults ";
				}
				else if(AdultCount < 1)
				{
					adultString = "";
				}
				if(ChildCount == 1)
				{
					childString = ChildCount.ToString() + " Child ";
				}
				else if(ChildCount > 1)
				{
					childString = ChildCount.ToString() + " Children ";
				}
				else if(ChildCount < 1)
				{
					childString = "";
				}
				if(InfantCount == 1)
				{
					infantString = InfantCount.ToString() + " Infant ";
				}
				else if(InfantCount > 1)
				{
					infantString = InfantCount.ToString() + " Infants ";
				}
				else if(InfantCount < 1)
				{
					infantString = "";
				}

				this.PaxSelectedText = adultString + childString + infantString;
			}
		}
		private void AddRoute()
		{
			// Multi-city is capped at 6 legs, and CanAddMore turns false when the sixth leg is
			// added.
			if(this.MultiCitySourceV.Count < 6)
			{
				this.MultiCitySourceV.Add(GoSearchViewModelFactory.AddRoute(MultiCitySourceV));
				if(this.MultiCitySourceV.Count == 6)
				{
					this.CanAddMore = false;
				}
				// Station selection is subscribed again after adding a leg.
				SubscribeStationSelectedAction();
			}
		}
	}
}
