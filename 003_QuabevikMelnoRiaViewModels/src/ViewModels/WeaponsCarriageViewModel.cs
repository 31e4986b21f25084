/*
 * Drives a weapon-carriage page that steps through the shared GoAncillaryManager weapon journeys
 * one at a time. Init attaches the page and sets the journey index, which selects CurrentJourney
 * and sets the button text and title, and it subscribes to the "NavigateTo_Hub" message. On
 * continue, while the current journey is not the last, it pushes a new instance of the page for
 * the next index and removes itself. On the last journey it deletes removed weapon SSRs, sells
 * selected ones, reloads the booking and, when both calls succeed, sends "NavigateTo_Hub" so
 * subscribers remove their pages. IsBusy guards against re-entry and shows the loading dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Prism.Navigation;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Models;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{ 
    public class WeaponsCarriageViewModel : NavigableViewModel, INavigationAware, IWeaponsCarriageViewModel
    {   
        /// <summary>
        /// This is the shared manager instance. Journeys points at its WeaponJourneys list rather
        /// than at a private copy.
        /// </summary>
        protected readonly GoAncillaryManager GoAncillaryManager;
        private List<PassengerWeaponJourneyViewModel> _journeys;
        /// <summary>
        /// Starts at -1 so SetCurrentJourney does nothing until Init supplies a real index. Prism's
        /// SetProperty runs the callback only when the value actually changes.
        /// </summary>
        private int _journeyIndex = -1;
        private bool _isBusy;
        private PassengerWeaponJourneyViewModel _currentJourney;
        private string _continueButtonText;

        protected readonly IResources GoResources = DependencyService.Get<IResources>();

        #region Properties
        public IWeaponsCarriagePage View { get; set; }

        public bool IsRoundTrip { get; set; }

        /// <summary>
        /// Becomes true once the current journey is the last one. It switches continue from opening
        /// the next journey's page to committing the selections.
        /// </summary>
        public bool IsweaponcarriageProcessable { get; set; }

        public List<PassengerWeaponJourneyViewModel> Journeys
        {
            get => _journeys;
            // A list with two or more journeys marks the trip as round-trip. The flag is
            // recomputed only when a different list is assigned.
            set => SetProperty(ref _journeys, value, run: () =>
            {
                IsRoundTrip = Journeys.Count > 1;
            });
        }

        public int JourneyIndex
        {
            get => _journeyIndex;
            set => SetProperty(ref _journeyIndex, value, run: SetCurrentJourney);
        }

        public PassengerWeaponJourneyViewModel CurrentJourney
        {
            get => _currentJourney;
            set => SetProperty(ref _currentJourney, value);
        }

        public string ContinueButtonText
        {
            get => _continueButtonText;
            set => SetProperty(ref _continueButtonText, value);
        }

        public ICommand ProcessWeaponSelectionsCommand { get; set; }

        public bool IsReturn { get; set; }

        /// <summary>
        /// Each change shows or hides the global loading dialog. processWeaponSelections also reads
        /// this flag to ignore taps while a run is in progress.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value, run: () =>
            {
                if(value == true)
                {
                    UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                }
                else
                {
                    UserDialogsManager.Instance.HideLoadingDialog();
                }
            });
        }

        public string Title { get; set;}
        #endregion
        /// <summary>
        /// Journeys is read here and read again at index 0, after SetUpWeapons rebuilds the
        /// manager's list.
        /// </summary>
        public WeaponsCarriageViewModel()
        {
            GoAncillaryManager = GoAncillaryManager.Instance;
            Journeys = GoAncillaryManager.WeaponJourneys;
            ProcessWeaponSelectionsCommand = new Command(processWeaponSelections);
        }

        /// <summary>
        /// Runs as the continue command, so it is async void. Only the inner calls have catches;
        /// the finally always clears the busy state.
        /// </summary>
        async void processWeaponSelections()
        {
            if (IsBusy) { return; }

            try
            {
                IsBusy = true;
                // Move on to the next journey until the last one is reached
                if (JourneyIndex < Journeys.Count && !IsweaponcarriageProcessable)
                {
                    // The next page is pushed first. This instance then drops its hub
                    // subscription, so a later hub message does not touch it, and removes its own
                    // page from the stack.
                    launchReturnWeaponsPage();
                    UnsubscribeToNavigationEvents();
                    View.Navigation.RemovePage((Page)View);
                }
                else
                {
                    var removeSuccessful = false;
                    var sellSuccessful = false;

                    try
                    {
                        // An exception while removing is reported and counts as failure. Selling
                        // is still attempted afterwards.
                        removeSuccessful = await removeWeapons();
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                    }

                    sellSuccessful = await sellWeapons();

                    // When there is nothing to remove or sell, both calls report success, so the
                    // booking is still reloaded.
                    if (removeSuccessful || sellSuccessful)
                    {
                        var updateBookingResult = await
                            BookingService.Instance.RetrieveInStateBooking();

                        if (updateBookingResult.DidSucceed)
                        {
                            GoAncillaryManager.UpdateAddedWeapons();
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(
                                Toast.GenerateStandardErrorToast(updateBookingResult));
                        }
                    }

                    // The page is left only when both steps succeed. Otherwise it stays open with
                    // the error toast already shown.
                    if (IsweaponcarriageProcessable && removeSuccessful && sellSuccessful)
                    {

                        MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                    }
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Maps every SSR key for each selected weapon to that weapon's SelectedCount and sells
        /// them in one call. A key returned twice makes Add throw. The catch reports that and
        /// returns false.
        /// </summary>
        private async Task<bool> sellWeapons()
        {
            try
            {
                var ssrKeys = new Dictionary<string, int>();
                foreach (var journey in Journeys)
                {
                    foreach (var passenger in journey.PassengerWeapons)
                    {
                        foreach (var selectedWeapon in passenger.SelectedWeapons)
                        {
                            foreach (var ssrKey in GetSegmentSsrKeysByPassenger(passenger.PassengerKey,
                                journey.JourneyKey, selectedWeapon.SsrCode))
                            {
                                ssrKeys.Add(ssrKey, selectedWeapon.SelectedCount);
                            }
                        }
                    }

                }

                var sellSsrResult = ssrKeys.Any()
                    ? await SSRService.Instance.SellSsrsByKey(ssrKeys, false, false)
                    : new Result {DidSucceed = true};

                if (sellSsrResult.DidSucceed)
                {
                    // After a successful sale only SelectedWeapons is cleared. Added and removed
                    // lists stay as they are.
                    clearWeapons(false, false, true);
                }
                else
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellSsrResult));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

                return false;
            }
        }

        /// <summary>
        /// Groups each passenger's removed weapons by SSR code and asks AncillaryManager for that
        /// many booked keys. For example, two removed items with code X request a count of 2.
        /// Exceptions escape to the caller's catch.
        /// </summary>
        private async Task<bool> removeWeapons()
        {
            var ssrKeys = new List<string>();

            foreach (var journey in Journeys)
            {
                foreach (var passenger in journey.PassengerWeapons)
                {
                    foreach (var weapon in passenger.RemovedWeapons.GroupBy(x => x.SsrCode))
                    {
                        var segmentSsrKeys = AncillaryManager.Instance.GetSegmentSsrKeysByPassenger(
                            passenger.PassengerKey, journey.JourneyKey, weapon.Key, false,
                            passenger.RemovedWeapons.Count(x => x.SsrCode == weapon.Key));

                        ssrKeys.AddRange(segmentSsrKeys);
                    }
                }
            }

            var deleteSsrResult = ssrKeys.Any()
                ? await SSRService.Instance.DeleteSsrs(ssrKeys)
                : new Result {DidSucceed = true};
            if (deleteSsrResult.DidSucceed)
            {
                // After a successful delete only RemovedWeapons is cleared.
                clearWeapons(false, true, false);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(deleteSsrResult));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each flag clears one list on every passenger of every journey. A null or empty Journeys
        /// does nothing.
        /// </summary>
        private void clearWeapons(bool addedSectionWeapons, bool removedWeapons, bool selectedWeapons)
        {
            if (Journeys == null || !Journeys.Any())
            {
                return;
            }

            foreach (var journey in Journeys)
            {
                foreach (var passengerWeapons in journey.PassengerWeapons)
                {
                    if (addedSectionWeapons)
                    {
                        passengerWeapons.AddedSectionWeapons.Clear();
                    }

                    if (removedWeapons)
                    {
                        passengerWeapons.RemovedWeapons.Clear();
                    }

                    if (selectedWeapons)
                    {
                        passengerWeapons.SelectedWeapons.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a new page instance, initialises its view model with the next index and pushes
        /// it onto the master-detail Detail stack. If the binding context is not the expected
        /// interface, nothing is pushed.
        /// </summary>
        private void launchReturnWeaponsPage()
        {
            var page = DependencyService.Get<IWeaponsCarriagePage>(DependencyFetchTarget.NewInstance);

            var viewModel = page.BindingContext as IWeaponsCarriageViewModel;
            if (viewModel != null)
            {
                viewModel.Init(page, JourneyIndex + 1);

                try
                {
                    // If MainPage is not a master-detail page, the as-cast yields null. The
                    // resulting exception is reported here instead of being thrown.
                    var masterDetailPage = Application.Current.MainPage as MasterDetailPage;
                    ((NavigableElement)masterDetailPage.Detail).Navigation.PushAsync((Page)page, true);
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }
        }

        /// <summary>
        /// A negative index is ignored. Index 0 first rebuilds the weapon journeys from the
        /// manager. An index past the end keeps the previous CurrentJourney.
        /// </summary>
        protected virtual void SetCurrentJourney()
        {
            if (JourneyIndex < 0)
            {
                return;
            }

            if (JourneyIndex == 0)
            {
                GoAncillaryManager.SetUpWeapons();
                Journeys = GoAncillaryManager.WeaponJourneys;
            }

            if (JourneyIndex < Journeys.Count)
            {
                CurrentJourney = Journeys[JourneyIndex];
            }

            // This is a reference comparison with the last journey. With an empty list, both sides
            // are null, so the flag is still set.
            if (CurrentJourney == Journeys.LastOrDefault())
            {
                IsweaponcarriageProcessable = true;
            }
            
            SetContinueButtonText();
        }

        /// <summary>
        /// The title is built from the station codes, for example "&lt;WeaponsText&gt; (AAA -
        /// BBB)". Title raises no change notification, so it must be set before the page binds.
        /// </summary>
        protected virtual void SetContinueButtonText()
        {
            // The button leads to the next journey until the last one is reached
            if (JourneyIndex < Journeys.Count && !IsweaponcarriageProcessable)
            {
                ContinueButtonText = "Next Flight Options";
            }
            else
            {
                ContinueButtonText = GoResources.GetString("ContinueText");
            }

            if(CurrentJourney != null)
            {
                Title = GoResources.GetString("WeaponsText") + " (" + CurrentJourney.DepartureStation + " - " + CurrentJourney.ArrivalStation + ")";
            }
        }

        /// <summary>
        /// These Prism navigation callbacks do nothing. Setup comes through Init instead.
        /// </summary>
        public void OnNavigatedFrom(NavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(NavigationParameters parameters)
        {
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
        }

        #region Methods

        /// <summary>
        /// The handler unsubscribes before removing the page, so it runs at most once per
        /// subscription.
        /// </summary>
        public void SubscribeToNavigationEvents()
        {
            // Hub page
            MessagingCenter.Subscribe<WeaponsCarriageViewModel>(this, "NavigateTo_Hub", vm =>
            {
                MessagingCenter.Unsubscribe<WeaponsCarriageViewModel>(this, "NavigateTo_Hub");
                View.Navigation.RemovePage((Page)View);
            });
        }

        public void UnsubscribeToNavigationEvents()
        {
            MessagingCenter.Unsubscribe<WeaponsCarriageViewModel>(this, "NavigateTo_Hub");
        }

        /// <summary>
        /// View must be set before the continue command or the hub handler runs, since both remove
        /// the page through it.
        /// </summary>
        public void Init(IWeaponsCarriagePage page, int journeyIndex)
        {
            View = page;
            JourneyIndex = journeyIndex;
            SubscribeToNavigationEvents();
        }
        #endregion

        /// <summary>
        /// Finds the booking's check-in journey whose sell key matches. If there is none, the
        /// result is empty. isSell picks between keys from SSR availability and keys from SSRs
        /// already booked, limited by count.
        /// </summary>
        public virtual List<string> GetSegmentSsrKeysByPassenger(string passengerKey, 
            string journeyKey, string ssrCode, bool isSell = true, int count = 0)
        {
            var result = new List<string>();

            var journey = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault(x=> x.Journey.SellKey == journeyKey)?.Journey;

            if (journey == null) { return result; }

            if (isSell)
            {
                result = getSegmentSsrKeysByPassenger(journey, ssrCode, passengerKey,
                    AncillaryManager.Instance.SsrAvailability);
            }
            else
            {
                result = getSegmentSsrKeysByPassenger(journey, ssrCode, passengerKey, count);
            }

            return result;
        }

        /// <summary>
        /// For each segment, matches the availability entry on origin, destination and segment key.
        /// It adds the SsrKey of every availability record for this passenger and code, so the
        /// result usually holds one key per segment.
        /// </summary>
        private List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey,
            SsrAvailability ssrAvailability)
        {
            var result = new List<string>();

            if (journey?.Segments?.Items == null
                || string.IsNullOrEmpty(ssrCode)
                || ssrAvailability?.SegmentSsrs == null)
            {
                return result;
            }

            foreach (var segment in journey.Segments.Items)
            {
                var segmentSsrsBySegment = ssrAvailability.SegmentSsrs
                    .FirstOrDefault(x => x.SegmentDetails.Origin == segment.Origin &&
                                         x.SegmentDetails.Destination == segment.Destination &&
                                         x.SegmentKey == segment.SellKey);

                var passengerResults = segmentSsrsBySegment?.Ssrs?.SelectMany(x => x.PassengersAvailability)
                    ?.Where(x => x.Value.PassengerKey == passengerKey && x.Value.SsrCode == ssrCode);

                if (passengerResults != null)
                {
                    foreach (var pr in passengerResults)
                    {
                        result.Add(pr.Value.SsrKey);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Walks the passenger's booked SSRs from the end and takes up to count matching entries
        /// per segment. Each entry's key is added once for each unit of its Count. For example,
        /// count 1 and one matching SSR with Count 2 adds that key twice.
        /// </summary>
        private List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey,
            int count)
        {
            var result = new List<string>();

            if (journey?.Segments?.Items == null || string.IsNullOrEmpty(ssrCode) || count <= 0)
            {
                return result;
            }

            foreach (var segment in journey.Segments.Items)
            {
                var passengerSsrs = segment.PassengerSegments.FirstOrDefault(x => x.PassengerKey == passengerKey)?.Ssrs
                    ?? Enumerable.Empty<PassengerSsr>();

                foreach (var ssr in passengerSsrs.Reverse().Where(x => x.SsrCode == ssrCode).Take(count))
                {
                    for (int i = 0; i < ssr.Count; i++)
                    {
                        result.Add(ssr.SsrKey);
                    }
                }
            }

            return result;
        }
    }
}
