/*
 * Drives a baggage page for one journey of a booking: setting JourneyIndex picks that journey from
 * the list kept by GoAncillaryManager and sets the title and the Continue text. On any journey but
 * the last, Continue pushes a new bag page for the next index. On the last journey it removes the
 * bags marked for removal, refreshes SSRs, sells the selected bags, reloads the booking and sends
 * "NavigateTo_Hub" so that pages which subscribed remove themselves. The bag lists are emptied
 * after each successful service call, so a retry resends only what failed. IsBusy keeps a second
 * tap out while this runs and shows a loading dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Managers;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class GoBagsViewModel : NavigableViewModel, Prism.Navigation.INavigationAware, IBagsViewModel
	{

		/// <summary>
		/// Starts at -1 so that setCurrentJourney does nothing until an index is assigned.
		/// </summary>
		private int _journeyIndex = -1;
		public int JourneyIndex
		{
			get
			{
				return _journeyIndex;
			}
			set
			{
				SetProperty(ref _journeyIndex, value, setCurrentJourney);
			}
		}

		private List<PassengerBagJourneyViewModel> _journeys;

		bool _isBusy;

		private IResources _goResources;

		#region Public Members

		protected GoAncillaryManager GoAncillaryManager { get; set; }

		private string _continueButtonText;
		public string ContinueButtonText
		{
			get
			{
				return _continueButtonText;
			}
			set
			{
				SetProperty(ref _continueButtonText, value);
			}
		}

		private PassengerBagJourneyViewModel _currentJourney;
		public PassengerBagJourneyViewModel CurrentJourney
		{
			get
			{
				return _currentJourney;
			}
			set
			{
				SetProperty(ref _currentJourney, value);
			}
		}

		public bool IsBusy
		{
			get
			{
				return _isBusy;
			}
			set
			{
				// The dialog callback runs only when the value actually changes.
				SetProperty(ref _isBusy, value, () =>
				{
					if (value)
					{
						UserDialogsManager.Instance.ShowLoadingDialog("Loading");
					}
					else
					{
						UserDialogsManager.Instance.HideLoadingDialog();
					}
				});
			}
		}

		public bool IsBagsProcessable { get; set; }

		public bool IsReturn { get; set; }

		public bool IsRoundTrip { get; set; }

		public List<PassengerBagJourneyViewModel> Journeys
		{
			get
			{
				return _journeys;
			}
			set
			{
				SetProperty(ref _journeys, value, () =>
				{
					// Recomputed every time the list is replaced, so two or more journeys mark a
					// round trip.
					IsRoundTrip = Journeys.Count > 1;
				});
			}
		}

		public ICommand ProcessBagSelectionsCommand { get; set; }

		public string Title { get; set; }
		#endregion
		
		#region Constructors

		public GoBagsViewModel(GoAncillaryManager ancillaryManager)
		{
			_goResources = DependencyService.Get<IResources>();
			
			Title = "Baggage";
			
			GoAncillaryManager = ancillaryManager;
			// The same list object is read again in setCurrentJourney, so bag state lives in the
			// manager's journey view models.
			Journeys = GoAncillaryManager.BagJourneys;

			ProcessBagSelectionsCommand = new Command(processBagSelections);
		}

		#endregion

		#region Helper Methods

		private void FilterBaggage()
		{
			// Any exception from the station lookups is sent to GoAppCenter instead of being
			// thrown.
			try
			{
				if (BookingManager.Instance.Booking.SelectedOriginStation.Country.Name.Equals("India"))
				{
					BookingManager.Instance.Booking.SelectedDestinationStation.Country.Name.Equals("India");
				}
			}
			catch(Exception EX)
			{
				GoAppCenter.Instance.SendException(EX);
			}
		}

		/// <summary>
		/// Each flag chooses one list to empty on every passenger of every journey; a null or empty
		/// Journeys list does nothing.
		/// </summary>
		private void clearBags(bool addedSectionBags, bool removedBags, bool selectedBags)
		{
			if (Journeys == null || !Journeys.Any())
			{
				return;
			}

			foreach (var journey in Journeys)
			{
				foreach (var passengerBag in journey.PassengerBags)
				{
					if (addedSectionBags)
					{
						passengerBag.AddedSectionBags.Clear();
					}

					if (removedBags)
					{
						passengerBag.RemovedBags.Clear();
					}

					if (selectedBags)
					{
						passengerBag.SelectedBags.Clear();
					}
				}
			}
		}

		private void launchReturnBagsPage()
		{
			// A new page instance is asked for each time, so each journey gets its own view model.
			var bagPage = DependencyService.Get<IBagPage>(DependencyFetchTarget.NewInstance);
			var vm = bagPage.BindingContext as IBagsViewModel;

			if (vm != null)
			{
				vm.Init();
				// JourneyIndex is set before View, so the new view model's setCurrentJourney sees
				// View as null and does not call SetUpBags for an index above 0.
				vm.JourneyIndex = JourneyIndex + 1;
				vm.View = bagPage;

				// Subscribes the new page so that it removes itself when the last journey
				// finishes.
				vm.SubscribeToNavigationEvents();

				((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushAsync((ContentPage)bagPage);
			}
		}

		private async void processBagSelections()
		{
			if (IsBusy)
			{
				return;
			}

			try
			{
				IsBusy = true;

				// Same test as in setContinueButtonText, so the action matches the label the user
				// saw.
				if (JourneyIndex < Journeys.Count && !IsBagsProcessable)
				{
					launchReturnBagsPage();

					return;
				}

				// Removals run first; the SSRs are then fetched again before the selected bags are
				// looked up and sold.
				var removeSuccessful = await removeBags();

				await GoSsrService.GoInstance.FetchAllSSRS();

				var sellSuccessful = await sellBags();

				// Both helpers return true when they had nothing to send, so the booking is
				// reloaded unless both calls failed.
				if (removeSuccessful || sellSuccessful)
				{
					var result = await BookingService.Instance.RetrieveInStateBooking();

					if (result.DidSucceed)
					{
						GoAncillaryManager.UpdateAddedBags();
					}
					else
					{
						ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
					}
				}

				// The hub is reached only from the last journey and only when both steps
				// succeeded.
				if (IsBagsProcessable && removeSuccessful && sellSuccessful)
				{
					MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
				}
			}
			finally
			{
				// Runs after the early return too, so the loading dialog is always closed.
				IsBusy = false;
			}
		}

		private async Task<bool> removeBags()
		{
			var removalOrderedList = new List<string>();

			foreach (var journey in Journeys)
			{
				foreach (var bags in journey.PassengerBags)
				{
					// One lookup per SSR code, asking for as many keys as there are removed bags
					// with that code; for example two removed bags of code A and one of code B
					// make two lookups with counts 2 and 1.
					foreach (var bag in bags.RemovedBags.GroupBy(x => x.SsrCode))
					{
						var ssrKeys = AncillaryManager.Instance.GetSegmentSsrKeysByPassenger(bags.PassengerKey, journey.JourneyKey, bag.Key, false, bags.RemovedBags.Count(x => x.SsrCode == bag.Key));

						removalOrderedList.AddRange(ssrKeys);
					}
				}
			}

			// All keys go out in one RemoveBag call; with no keys a successful result is made
			// locally.
			var result = removalOrderedList.Any() ? await SSRService.Instance.RemoveBag(removalOrderedList) : new Result() { DidSucceed = true };
			
			if (result.DidSucceed)
			{
				clearBags(false, true, false);
			}
			else
			{
				// On failure RemovedBags is kept, so pressing Continue again resends the same
				// removals.
				ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
				return false;
			}

			return true;
		}

        private async Task<bool> sellBags()
        {
	        try
	        {

		        var ssrKeys = new Dictionary<string, int>();

				foreach (var journey in Journeys)
				{
					foreach (var bags in journey.PassengerBags)
					{
						foreach (var bag in bags.SelectedBags)
						{
							// Uses this class's lookup with isSell left true, so keys come from
							// the current SSR availability.
							foreach (var ssrKey in GetSegmentSsrKeysByPassenger(bags.PassengerKey, journey.JourneyKey, bag.SsrCode))
							{
								// A key already present keeps the count of the first bag that
								// produced it.
								if (!ssrKeys.Any(b => b.Key == ssrKey))
								{
									ssrKeys.Add(ssrKey, bag.SelectedCount);
								}

							}
						}
					}
				}

				var result = ssrKeys.Any() ? await SSRService.Instance.SellSsrsByKey(ssrKeys, false, false) : new Result() { DidSucceed = true };

				if (result.DidSucceed)
				{
					clearBags(false, false, true);
				}
				else
				{
					ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
					return false;
				}

				return true;
			}
	        catch (Exception exception)
	        {
		        GoAppCenter.Instance.SendException(exception);
		        return false;
	        }

		}

		/// <summary>
		/// Finds the journey in BookingDetail.CheckInJourneys whose SellKey equals journeyKey and
		/// returns an empty list when none matches. isSell picks the availability lookup; otherwise
		/// count picks that many of the passenger's booked SSR entries from each segment.
		/// </summary>
		public virtual List<string> GetSegmentSsrKeysByPassenger(string passengerKey, string journeyKey, string ssrCode, bool isSell = true, int count = 0)
        {
	        var ssrKeys = new List<string>();

	        var journey = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault(x => x.Journey.SellKey == journeyKey)?.Journey;
			
			if (journey == null)
	        {
		        return ssrKeys;
	        }

			ssrKeys = isSell
	                      ? getSegmentSsrKeysByPassenger(journey, ssrCode, passengerKey, AncillaryManager.Instance.SsrAvailability)
	                      : getSegmentSsrKeysByPassenger(journey, ssrCode, passengerKey, count);

			return ssrKeys;
        }

        private List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey, SsrAvailability ssrAvailability)
        {
            var ssrKeys = new List<string>();

            if (journey?.Segments?.Items == null || string.IsNullOrEmpty(ssrCode) || ssrAvailability?.SegmentSsrs == null)
            {
                return ssrKeys;
            }

            foreach (var segment in journey.Segments.Items)
            {
                // Matches the availability entry whose origin, destination and segment key all
                // equal this segment's, then keeps each passenger entry for this passenger and SSR
                // code.
                var passengerAvailability = ssrAvailability.SegmentSsrs.FirstOrDefault(x => x.SegmentDetails.Origin == segment.Origin && x.SegmentDetails.Destination == segment.Destination && x.SegmentKey == segment.SellKey)?.Ssrs?
                                                 .SelectMany(x => x.PassengersAvailability)
                                                 .Where(x => x.Value.PassengerKey == passengerKey && x.Value.SsrCode == ssrCode);
                if (passengerAvailability != null)
                {
                    foreach (var availability in passengerAvailability)
                    {
                        // Adds one key per match on each segment, so a two-segment journey with
                        // one match each returns two keys.
                        ssrKeys.Add(availability.Value.SsrKey);
                    }
                }
            }

            return ssrKeys;

        }

        private List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey, int count)
        {
	        var ssrKeys = new List<string>();

			// A count of 0 or less returns no keys.
			if (journey?.Segments?.Items == null || string.IsNullOrEmpty(ssrCode) || count <= 0)
	        {
		        return ssrKeys;
	        }

	        foreach (var segment in journey.Segments.Items)
	        {
		        // Reverse then Take picks the last matching entries first, up to count entries per
		        // segment.
		        var passengerSegment = segment.PassengerSegments.FirstOrDefault(x => x.PassengerKey == passengerKey).Ssrs.Where(x => x.SsrCode == ssrCode).Reverse().Take(count);
		        
				foreach (var ssr in passengerSegment)
		        {
			        // An entry's key is added once for each unit it holds, so count 1 on an entry
			        // with Count 2 adds that key twice.
			        for (var i = 0; i < ssr.Count; i++)
			        {
				        ssrKeys.Add(ssr.SsrKey);
					}
		        }
	        }

	        return ssrKeys;
        }

		private void setContinueButtonText()
		{
			// A journey index before the last one that has not been marked processable gets the
			// next-flight label.
			if (JourneyIndex < Journeys.Count && !IsBagsProcessable)
			{
				ContinueButtonText = "Next Flight Options";
			}
			else
			{
				ContinueButtonText = _goResources.GetString("ContinueText");
			}
			if(CurrentJourney != null)
			{
				Title = "Baggage (" + CurrentJourney.DepartureStation + " - " + CurrentJourney.ArrivalStation + ")";
				// Runs only once a current journey exists.
				FilterBaggage();
			}
			
		}

		private void setCurrentJourney()
		{
			if (JourneyIndex < 0)
			{
				return;
			}
			// Entering the first journey, or any journey of a page a hub opens (BagPage.Init hands its
			// view first), rebuilds the bag setup and journey list from the manager. Pages that Continue
			// opens get their view later and keep the first page's list.
			if (JourneyIndex == 0 || View != null)
			{
				GoAncillaryManager.SetUpBags();
				Journeys = GoAncillaryManager.BagJourneys;
			}

			// An index past the end leaves CurrentJourney as it was.
			if (JourneyIndex < Journeys.Count)
			{
				CurrentJourney = Journeys[JourneyIndex];
			}

			// Once true, IsBagsProcessable stays true for this view model; with two journeys,
			// index 1 selects the last one and sets it.
			if (CurrentJourney == Journeys.LastOrDefault())
			{
				IsBagsProcessable = true;
			}

			setContinueButtonText();
		}

		#endregion	

		#region INavigationAware Implementations

		public void OnNavigatedFrom(Prism.Navigation.NavigationParameters parameters)
		{
			
		}

		public void OnNavigatedTo(Prism.Navigation.NavigationParameters parameters)
		{
		}

		public void OnNavigatingTo(Prism.Navigation.NavigationParameters parameters)
		{

		}

		#endregion

		#region IBagsViewModel Implementations
		public IBagPage View { get; set; }

		/// <summary>
		/// Does nothing here; launchReturnBagsPage still calls it through IBagsViewModel.
		/// </summary>
		public void Init()
		{

		}

		public void BuildIt()
		{
			
		}

		public void SubscribeToNavigationEvents()
		{
			// Listens for the message from any GoBagsViewModel and unsubscribes on the first one,
			// so the page is removed from its navigation stack only once.
			MessagingCenter.Subscribe<GoBagsViewModel>(this, "NavigateTo_Hub", (vm) =>
			{
				MessagingCenter.Unsubscribe<GoBagsViewModel>(this, "NavigateTo_Hub");

				View.Navigation.RemovePage((Page)View);
			});
		}

		public void Unsubscribe()
		{

		}
        #endregion
    }
}
