/*
 * Drives a multi-page flow for choosing cancellation protection for each journey, with one page
 * per journey index, and then applies the choices to the booking. Each page gets Init with its
 * index, and SetCurrentJourney picks the journey from the list shared through GoAncillaryManager;
 * only index 0 rebuilds that list. Continuing on a journey that is not last pushes a fresh page
 * for the next index and removes the current one. On the last journey it deletes removed SSR keys,
 * sells selected ones, re-reads the booking and broadcasts NavigateTo_Hub so that subscribed pages
 * remove themselves. IsBusy guards the command and shows a loading dialog while it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Prism.Navigation;
using Xamarin.Forms;
using ICancellationProtectionViewModel = Quabevik.MelnoRia.ViewModels.Interfaces.ICancellationProtectionViewModel;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class CancellationProtectionViewModel : NavigableViewModel, ICancellationProtectionViewModel
	{
        #region fields

        private string _continueButtonText;
        private PassengerCancelProtectJourneyViewModel _currentJourney;
        protected readonly GoAncillaryManager GoAncillaryManager;
        /// <summary>
        /// -1 means no journey is chosen yet. SetCurrentJourney returns early for negative values,
        /// so nothing loads until Init supplies a real index.
        /// </summary>
        private int _journeyIndex = -1;
		private bool _isBusy;
        private string _CancelProtectNotAvailableMessage;
        protected readonly IResources GoResources;
        private List<PassengerCancelProtectJourneyViewModel> _journeys;
		#endregion
		#region bindable properties
		/// <summary>
		/// Setting the index runs SetCurrentJourney as the SetProperty callback, which is how Init
		/// loads the journey, the message and the button text.
		/// </summary>
		public int JourneyIndex
        {
            get => _journeyIndex;
            set => SetProperty(ref _journeyIndex, value, SetCurrentJourney);
        }

        public List<PassengerCancelProtectJourneyViewModel> Journeys
        {
	        get => _journeys;
	        // IsRoundTrip is recomputed from the new list: two or more journeys count as a round
	        // trip, one does not.
	        set => SetProperty(ref _journeys, value, () =>
	        {
		        IsRoundTrip = Journeys.Count > 1;
	        });
        }

        public string ContinueButtonText
        {
	        get => _continueButtonText;
	        set => SetProperty(ref _continueButtonText, value);
        }

        public PassengerCancelProtectJourneyViewModel CurrentJourney
        {
            get => _currentJourney;
            set => SetProperty(ref _currentJourney, value);
        }
		
		/// <summary>
		/// Turns true once the current journey is the last in Journeys. It decides whether
		/// continuing moves to the next page or applies the selections.
		/// </summary>
		public bool IsCancelProtectCheckInProcessable { get; set; }
        public bool IsReturn { get; set; }
        public bool IsRoundTrip { get; set; }
        public ICommand ProcessCancelProtectSelectionsCommand { get; set; }

		public string CancelProtectNotAvailableMessage
		{
			get => _CancelProtectNotAvailableMessage;
			set => SetProperty(ref _CancelProtectNotAvailableMessage, value);
		}
		
		public string Title { get; set; }

		/// <summary>
		/// The callback ties the loading dialog to this flag: setting it true shows the dialog and
		/// setting it false hides it.
		/// </summary>
		public bool IsBusy
		{
			get => _isBusy;
			set => SetProperty(ref _isBusy, value, () =>
			{
				if (value) UserDialogsManager.Instance.ShowLoadingDialog("Loading");
				else UserDialogsManager.Instance.HideLoadingDialog();
			});
		}

		#region pages
		public ICancellationProtectionPage View { get; set; }
		#endregion
		#endregion
		#region constructors

		/// <summary>
		/// Both constructors take the manager from GoAncillaryManager.Instance and use its
		/// CancelProtectJourneys list, so selections made on one page are seen by the next.
		/// </summary>
		public CancellationProtectionViewModel(GoAncillaryManager ancillaryManager)
		{
			JourneyIndex = _journeyIndex;
			GoResources = DependencyService.Get<IResources>();
			GoAncillaryManager = GoAncillaryManager.Instance;
			Journeys = GoAncillaryManager.CancelProtectJourneys;
			Title = GoResources.GetString("CancelProtectText");
			ProcessCancelProtectSelectionsCommand = new Command(processCancelProtectSelections);
		}
		
		public CancellationProtectionViewModel() : base()
		{
			GoResources = DependencyService.Get<IResources>();
			GoAncillaryManager = GoAncillaryManager.Instance;
			JourneyIndex = _journeyIndex;
			Journeys = GoAncillaryManager.CancelProtectJourneys;
			Title = GoResources.GetString("CancelProtectText");
			ProcessCancelProtectSelectionsCommand = new Command(processCancelProtectSelections);
		}

		/// <summary>
		/// Must be called after construction. It stores the page used for removal from navigation,
		/// sets the index (which loads the journey) and subscribes to NavigateTo_Hub.
		/// </summary>
		public void Init(ICancellationProtectionPage page, int journeyIndex)
		{
			View = page;
			JourneyIndex = journeyIndex;
			SubscribeToNavigationEvents();
		}

		public void SubscribeToNavigationEvents()
		{
			// The subscription has no sender filter. A NavigateTo_Hub message from any instance of
			// this view model makes every subscribed page unsubscribe and remove itself.
			MessagingCenter.Subscribe<CancellationProtectionViewModel>(this, "NavigateTo_Hub", vm =>
			{
				MessagingCenter.Unsubscribe<CancellationProtectionViewModel>(this, "NavigateTo_Hub");
				View.Navigation.RemovePage((Page)View);
			});
		}

		public void UnsubscribeToNavigationEvents()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Example with two journeys: index 0 rebuilds the list (in check-in mode unless the flow
		/// is Manage) and selects Journeys[0], which is not last, so the button reads Next Flight
		/// Options. Index 1 selects Journeys[1], the last, so the processable flag turns on and the
		/// continue text shows.
		/// </summary>
		protected void SetCurrentJourney()
		{
			if (JourneyIndex < 0)
			{
				return;
			}

			if (JourneyIndex == 0)
			{
				var isCheckIn = BookingManager.Instance.Flow != BookingManager.Flows.Manage;
				GoAncillaryManager.SetUpCancelProtect(isCheckIn);
				Journeys = GoAncillaryManager.CancelProtectJourneys;
			}

			// An index past the end leaves CurrentJourney unchanged instead of throwing.
			if (JourneyIndex < Journeys.Count)
			{
				CurrentJourney = Journeys[JourneyIndex];
			}

			// This is a reference comparison with the last element. With an empty list
			// LastOrDefault is null, so a null CurrentJourney also counts as last.
			if (CurrentJourney == Journeys.LastOrDefault())
			{
				IsCancelProtectCheckInProcessable = true;
			}

			setCancelProtectUnavailableMessage();
			SetContinueButtonText();
		}

		private void launchReturnCancelProtectPage()
		{
			try
			{
				// A new page instance is resolved each time, so every journey gets its own page
				// and view model. That page's binding context is then initialised with the next
				// index.
				var cancelProtectPage = DependencyService.Get<ICancellationProtectionPage>(DependencyFetchTarget.NewInstance);
				((MasterDetailPage) Application.Current.MainPage).Detail.Navigation.PushAsync((ContentPage)cancelProtectPage);
				((cancelProtectPage as IBaseContentPage).BindingContext as Interfaces.ICancellationProtectionViewModel).Init(cancelProtectPage, JourneyIndex + 1);
			}
			catch (Exception e)
			{
				// Exceptions from resolving, casting or starting the push are reported and logged.
				// The caller then still removes the current page.
				GoAppCenter.Instance.SendException(e);
				GoLog.Print($"{e}");
			}
		}

		private void setCancelProtectUnavailableMessage()
		{
			// Station codes are turned into display names through the database. A missing manager,
			// journey or station gives an empty name instead of an error.
			var arrivalStation = DatabaseManager.Instance?.GetStationByIATACode(CurrentJourney?.ArrivalStation)?.DisplayName ?? string.Empty;
			var departureStation = DatabaseManager.Instance?.GetStationByIATACode(CurrentJourney?.DepartureStation)?.DisplayName ?? string.Empty;
			// The departure name fills argument 0 of the resource format and the arrival name
			// fills argument 1.
			CancelProtectNotAvailableMessage = string.Format(global::MelnoRia.Services.DllCode.ViewAbstractions.AppResources.CancelProtectNotAvailableText, departureStation, arrivalStation);
		}
		
		private async void processCancelProtectSelections()
        {
	        // Re-entry guard: a second tap while a run is in progress is ignored.
	        if (IsBusy)
	        {
		        return;
	        }

	        try
	        {
		        IsBusy = true;
		        // Not yet on the last journey: hand over to a page for the next journey and drop
		        // this one, without touching the booking.
		        if (JourneyIndex < Journeys.Count && !IsCancelProtectCheckInProcessable)
		        {
			        launchReturnCancelProtectPage();
			        MessagingCenter.Unsubscribe<CancellationProtectionViewModel>(this, "NavigateTo_Hub");
			        View.Navigation.RemovePage((Page)View);
			        return;
		        }

		        var removeSuccessful = true;
		        // Removals run before sales, and each step calls its service only when it has
		        // keys.
		        var CancelProtectToRemove = getCancelProtectToRemove();
		        if (CancelProtectToRemove.Any())
		        {
			        removeSuccessful = await removeCancelProtect(CancelProtectToRemove);
		        }

		        var sellSuccessful = true;
		        var CancelProtectToSell = getCancelProtectToSell();
		        if (CancelProtectToSell.Any())
		        {
			        sellSuccessful = await sellCancelProtect(CancelProtectToSell);
		        }

		        // The booking is re-read if either step succeeded and anything was attempted, so
		        // partial success still refreshes the added cancel protection. A failed re-read
		        // only shows a toast.
		        if (removeSuccessful || sellSuccessful)
		        {
			        if (CancelProtectToSell.Any() || CancelProtectToRemove.Any())
			        {
				        var result = await BookingService.Instance.RetrieveInStateBooking();
				        if (result.DidSucceed)
				        {
					        GoAncillaryManager.UpdateAddedCancelProtect(SsrBoughtFrom.NewBooking);
				        }
				        else
				        {
					        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
				        }
			        }
		        }

		        // Leaving for the hub needs both steps to have succeeded. After a failure the page
		        // stays open, and the lists of the failed step keep their entries.
		        if (IsCancelProtectCheckInProcessable && removeSuccessful && sellSuccessful)
		        {
			        MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
		        }
	        }
	        finally
	        {
		        // Runs on every exit path, including the early return after launching the next
		        // page, so the loading dialog is hidden.
		        IsBusy = false;
	        }
        }
        
        /// <summary>
        /// Groups each passenger's removed entries by SSR code and asks AncillaryManager.Instance
        /// for that many existing keys per code. Example: three removed entries with code X and one
        /// with Y give two lookups, with counts 3 and 1.
        /// </summary>
        private List<string> getCancelProtectToRemove()
        {
	        List<string> CancelProtect = new List<string>();

	        foreach (var journey in Journeys)
	        {
		        foreach (var passengerCancelProtect in journey.PassengerCancelProtect)
		        {
			        foreach (var groupCancelProtect in passengerCancelProtect.RemovedCancelProtect.GroupBy(x => x.SsrCode))
			        {
				        var CancelProtectKeys = AncillaryManager.Instance.GetSegmentSsrKeysByPassenger(passengerCancelProtect.PassengerKey, journey.JourneyKey, groupCancelProtect.Key,
					        false, passengerCancelProtect.RemovedCancelProtect.Count(x => x.SsrCode == groupCancelProtect.Key));
						CancelProtect.AddRange(CancelProtectKeys);
			        }
		        }
	        }

	        return CancelProtect;
        }
        
        private async Task<bool> removeCancelProtect(List<string> CancelProtectToRemove)
        {
	        // Nothing to delete counts as success, with no service call.
	        var result = CancelProtectToRemove.Any() ? await SSRService.Instance.DeleteSsrs(CancelProtectToRemove) : new Result {DidSucceed = true};
	        if (result.DidSucceed)
	        {
		        // On success only the removed lists are cleared; added and selected entries stay
		        // for the sell step.
		        clearCancelProtect(false, true, false);
	        }
	        else
	        {
		        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
		        return false;
	        }

	        return true;
        }

        /// <summary>
        /// Maps each SSR key to the quantity selected for it.
        /// </summary>
        private Dictionary<string, int> getCancelProtectToSell()
        {
	        Dictionary<string, int> CancelProtect = new Dictionary<string, int>();

	        foreach (var journey in Journeys)
	        {
		        foreach (var passengerCancelProtect in journey.PassengerCancelProtect)
		        {
			        foreach (var selectedCancelProtect in passengerCancelProtect.SelectedCancelProtect)
			        {
				        // In the Manage flow, a selection whose key was already purchased is
				        // skipped, so it is not sold a second time.
				        if (BookingManager.Instance.Flow == BookingManager.Flows.Manage &&
					        BookingRetrievalManager.Instance.RetrievedPurchasedSSRS.Exists(o => o.SsrKey == selectedCancelProtect.SsrKey))
				        {
					        continue;
				        }

				        var CancelProtectKeys = GetSegmentSsrKeysByPassenger(passengerCancelProtect.PassengerKey, journey.JourneyKey, selectedCancelProtect.SsrCode,
					        true, 0);

				        // Dictionary.Add throws on a key that is already present. The exception is
				        // reported, and the remaining keys of that selection are not added.
				        try
				        {
					        foreach (var CancelProtectKey in CancelProtectKeys)
					        {
						        CancelProtect.Add(CancelProtectKey, selectedCancelProtect.SelectedCount);
					        }
				        }
				        catch (Exception ex)
				        {
					        GoAppCenter.Instance.SendException(ex);
				        }
			        }
		        }
	        }

	        return CancelProtect;
        }

        /// <summary>
        /// Finds the journey among the booking's check-in journeys by sell key; a missing booking,
        /// journey list or match returns an empty list. Selling reads keys from current SSR
        /// availability and ignores count, while removal reads keys already on the passenger's
        /// segments.
        /// </summary>
        public virtual List<string> GetSegmentSsrKeysByPassenger(string passengerKey, string journeyKey, string ssrCode, bool isSell = true, int count = 0)
        {
	        List<string> keys = new List<string>();

	        if (BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault(x => x.Journey.SellKey == journeyKey)?.Journey is not Journey journey)
	        {
		        return keys;
	        }

	        keys = isSell
		        ? getSegmentSsrKeysByPassenger(journey, ssrCode, passengerKey, AncillaryManager.Instance.SsrAvailability)
		        : getSegmentSsrKeysByPassenger(journey, ssrCode, passengerKey, count);

	        return keys;
        }

        private List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey, SsrAvailability ssrAvailability)
        {
	        List<string> keys = new List<string>();

	        // Returns an empty list when the journey has no segments, the code is empty or
	        // availability is not loaded.
	        if (journey?.Segments?.Items == null || string.IsNullOrEmpty(ssrCode) || ssrAvailability?.SegmentSsrs == null)
	        {
		        return keys;
	        }

	        foreach (var segment in journey.Segments.Items)
	        {
		        // Availability is matched to a segment by origin, destination and segment key
		        // together. A segment with no match adds no keys.
		        var ssrs = ssrAvailability.SegmentSsrs.FirstOrDefault(x => x.SegmentDetails?.Origin == segment.Origin &&
		                                                                   x.SegmentDetails?.Destination == segment.Destination && x.SegmentKey == segment.SellKey)?.Ssrs?
			        .SelectMany(x => x.PassengersAvailability)
			        .Where(x => x.Value.PassengerKey == passengerKey && x.Value.SsrCode == ssrCode);
		        if (ssrs != null)
		        {
			        foreach (var ssr in ssrs)
			        {
				        keys.Add(ssr.Value.SsrKey);
			        }
		        }
	        }

	        return keys;
        }

        private List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey, int count)
        {
	        List<string> keys = new List<string>();

	        // A count of zero or less yields no keys.
	        if (journey?.Segments?.Items == null || string.IsNullOrEmpty(ssrCode) || count <= 0)
	        {
		        return keys;
	        }

	        foreach (var segment in journey.Segments.Items)
	        {
		        // Takes the last count entries with this code from the passenger's segment, in
		        // list order, and repeats each entry's key by its Count. Example: entries k1
		        // (Count 1) and k2 (Count 2) with count 1 give k2, k2. The limit applies to each
		        // segment separately.
		        var ssrs = segment.PassengerSegments.FirstOrDefault(x => x.PassengerKey == passengerKey)?.Ssrs?.Where(x => x.SsrCode == ssrCode);
		        var ssrsToUse = ssrs?.Reverse().Take(count);
		        if (ssrsToUse != null)
		        {
			        foreach (var ssr in ssrsToUse)
			        {
				        for (int i = 0; i < ssr.Count; i++)
				        {
					        keys.Add(ssr.SsrKey);
				        }
			        }
		        }
	        }

	        return keys;
        }
        
        private async Task<bool> sellCancelProtect(Dictionary<string, int> CancelProtectToSell)
        {
	        // An empty map counts as success, with no service call.
	        var result = CancelProtectToSell.Any()
		        ? await SSRService.Instance.SellSsrsByKey(CancelProtectToSell)
		        : new Result {DidSucceed = true};

	        if (result.DidSucceed)
	        {
		        // On success only the selected lists are cleared. A failure shows a toast and
		        // keeps them.
		        clearCancelProtect(false, false, true);
	        }
	        else
	        {
		        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
		        return false;
	        }

	        return true;
        }

        /// <summary>
        /// Each flag clears the matching list on every passenger of every journey. A null or empty
        /// journey list does nothing.
        /// </summary>
        private void clearCancelProtect(bool addedCancelProtect, bool removedCancelProtect, bool selectedCancelProtect)
        {
	        if (Journeys == null || !Journeys.Any())
	        {
		        return;
	        }

	        foreach (var journey in Journeys)
	        {
		        foreach (var passenger in journey.PassengerCancelProtect)
		        {
			        if (addedCancelProtect)
			        {
				        passenger.AddedCancelProtectSections.Clear();
			        }

			        if (removedCancelProtect)
			        {
				        passenger.RemovedCancelProtect.Clear();
			        }

					if (selectedCancelProtect)
					{
						passenger.SelectedCancelProtect.Clear();
					}
		        }
	        }
        }
        
        protected void SetContinueButtonText()
        {
	        // Uses the same test as the processing command, so the button text matches the action
	        // a tap will take.
	        if (JourneyIndex < Journeys.Count && !IsCancelProtectCheckInProcessable)
	        {
		        ContinueButtonText = "Next Flight Options";
	        }
	        else
	        {
		        ContinueButtonText = GoResources.GetString("ContinueText");
	        }

	        if (CurrentJourney != null)
	        {
		        // Overwrites the resource title set in the constructor with the journey's station
		        // codes.
		        Title = "Cancellation Protection (" + CurrentJourney.DepartureStation + " - " + CurrentJourney.ArrivalStation + ")";
	        }
        }

        public void OnNavigatedFrom(NavigationParameters parameters)
        {
		}

		public void OnNavigatedTo(NavigationParameters parameters)
		{
		}

		public void OnNavigatingTo(NavigationParameters parameters)
		{
        }

		#endregion
    }
}
