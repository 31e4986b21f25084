/*
 * Drives a chain of priority check-in pages, one per journey of the booking, where JourneyIndex
 * picks the journey a page shows. Init sets the index, which loads that journey. The first page
 * also rebuilds the journey list from the shared GoAncillaryManager. Each load sets the
 * unavailable message and the button text. On any page but the last, the continue command pushes a
 * page for the next index and removes the current one. On the last page it deletes removed SSRs
 * and sells selected ones across all journeys through SSRService, refreshes the in-state booking,
 * and broadcasts "NavigateTo_Hub" so subscribed pages remove themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Prism.Navigation;
using Xamarin.Forms;
using Dependency = Xamarin.Forms.DependencyService;
using Page = Xamarin.Forms.Page;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoPriorityViewModel : NavigableViewModel, INavigationAware, IGoPriorityViewModel
    {
        private string                                         _continueButtonText;
        private PassengerPriorityCheckinJourneyViewModel       _currentJourney;
        /// <summary>
        /// Shared GoAncillaryManager.Instance, which supplies the per-journey, per-passenger
        /// priority check-in state this view model reads and clears.
        /// </summary>
        protected readonly GoAncillaryManager                  GoAncillaryManager;
        private bool                                           _isBusy;
        /// <summary>
        /// -1 means no journey is chosen yet; SetCurrentJourney ignores negative indexes, so
        /// nothing loads until Init passes a real index.
        /// </summary>
        private int                                            _journeyIndex = -1;
        private string                                         _prioCheckInNotAvailableMessage;
        protected readonly IResources                          GoResources;
        private List<PassengerPriorityCheckinJourneyViewModel> _journeys;

        public int JourneyIndex
        {
            get => _journeyIndex;
            // Every change runs SetCurrentJourney, so assigning the index is what loads a journey,
            // its message and the button text.
            set => SetProperty(ref _journeyIndex, value, SetCurrentJourney);
        }

        public List<PassengerPriorityCheckinJourneyViewModel> Journeys
        {
            get => _journeys;
            // IsRoundTrip follows the new list: two journeys give true, a single journey false.
            set => SetProperty(ref _journeys, value, () => IsRoundTrip = Journeys.Count > 1);
        }

        public string ContinueButtonText
        {
            get => _continueButtonText;
            set => SetProperty(ref _continueButtonText, value);
        }

        public PassengerPriorityCheckinJourneyViewModel CurrentJourney
        {
            get => _currentJourney;
            set => SetProperty(ref _currentJourney, value);
        }

        /// <summary>
        /// Becomes true once the current journey is the last in Journeys; it switches the continue
        /// command from pushing the next page to saving the selections.
        /// </summary>
        public bool IsPriorityCheckInProcessable { get; set; }

        public bool IsReturn { get; set; }

        public bool IsRoundTrip { get; set; }

        public string PriorityCheckInNotAvailableMessage
        {
            get => _prioCheckInNotAvailableMessage;
            set => SetProperty(ref _prioCheckInNotAvailableMessage, value);
        }

        public ICommand ProcessPrioritySelectionsCommand { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Serves as the re-entry guard for the continue command and shows or hides the loading
        /// dialog on each change.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy,
                               value,
                               () =>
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

        public IGoPriorityPage View { get; set; }

        /// <summary>
        /// Sets up exactly as the parameterless constructor does; the manager field comes from
        /// GoAncillaryManager.Instance.
        /// </summary>
        public GoPriorityViewModel(GoAncillaryManager ancillaryManager)
        {
            // Reassigns the initial -1, which selects no journey, so CurrentJourney stays null
            // until Init runs.
            JourneyIndex        = _journeyIndex;
            GoResources         = Dependency.Get<IResources>();
            GoAncillaryManager  = GoAncillaryManager.Instance;
            Journeys            = GoAncillaryManager.PriorityCheckInJourneys;
            Title               = GoResources.GetString("PrioCheckInText");
            ProcessPrioritySelectionsCommand = new Command(processPriorityCheckInSelections);
        }

        public GoPriorityViewModel()
        {
            GoResources         = Dependency.Get<IResources>();
            GoAncillaryManager  = GoAncillaryManager.Instance;
            JourneyIndex        = _journeyIndex;
            Journeys            = GoAncillaryManager.PriorityCheckInJourneys;
            Title               = GoResources.GetString("PrioCheckInText");
            ProcessPrioritySelectionsCommand = new Command(processPriorityCheckInSelections);
        }

        /// <summary>
        /// View is set before the index and the subscription, so the "NavigateTo_Hub" handler
        /// always has a page to remove; assigning journeyIndex runs SetCurrentJourney.
        /// </summary>
        public void Init(IGoPriorityPage page, int journeyIndex)
        {
            View = page;
            JourneyIndex = journeyIndex;
            SubscribeToNavigationEvents();
        }

        public void SubscribeToNavigationEvents()
        {
            // Each page subscribes under its own view model instance, so every page still in the
            // leg chain receives "NavigateTo_Hub" and removes itself. The handler unsubscribes before
            // removing the page so the removed page holds no live subscription.
            MessagingCenter.Subscribe<GoPriorityViewModel>(this,
                                                           "NavigateTo_Hub",
                                                           (vm) =>
                                                           {
                                                               MessagingCenter.Unsubscribe<GoPriorityViewModel>(this,
                                                                                                                "NavigateTo_Hub");
                                                               View.Navigation.RemovePage((Page)View);
                                                           },
                                                           null);
        }

        public void UnsubscribeToNavigationEvents()
        {
        }

        /// <summary>
        /// Round-trip example: index 0 rebuilds two journeys, picks Journeys[0] and leaves
        /// processable false; index 1 picks Journeys[1], which is last, so processable becomes true
        /// and the button reads the ContinueText resource.
        /// </summary>
        protected void SetCurrentJourney()
        {
            if (JourneyIndex < 0)
            {
                return;
            }

            // Only the first page rebuilds the journey list, as outbound unless the booking flow
            // is ReShop; later pages read the list the manager already holds.
            if (JourneyIndex == 0)
            {
                var isOutbound = BookingManager.Instance.Flow != BookingManager.Flows.ReShop;
                GoAncillaryManager.SetUpPriorityCheckIns(isOutbound);
                Journeys = GoAncillaryManager.PriorityCheckInJourneys;
            }

            // An index past the end leaves CurrentJourney as it was.
            if (JourneyIndex < Journeys.Count)
            {
                CurrentJourney = Journeys[JourneyIndex];
            }

            // With an empty Journeys list both sides are null, so the page counts as processable
            // and the command goes straight to saving with nothing to send.
            if (CurrentJourney == Journeys.LastOrDefault())
            {
                IsPriorityCheckInProcessable = true;
            }

            setPrioCheckInUnavailableMessage();
            SetContinueButtonText();
        }

        private void launchReturnPriorityCheckInsPage()
        {
            try
            {
                // A new page instance each time, so each journey gets its own page and view model.
                var page = Dependency.Get<IGoPriorityPage>(DependencyFetchTarget.NewInstance);
                ((MasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Detail
                                                                              .Navigation.PushAsync((ContentPage)page);
                
                // The next page's view model is reached through its BindingContext and given the
                // next index, which runs its own journey setup.
                var priorityVm = ((IBaseContentPage)page).BindingContext as IGoPriorityViewModel;
                priorityVm.Init(page, JourneyIndex + 1);
            }
            catch (Exception ex)
            {
                // Any failure while building or pushing the page is reported and swallowed; the
                // caller still removes the current page afterwards.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        private void setPrioCheckInUnavailableMessage()
        {
            // Station codes are turned into display names; a missing database, journey or station
            // gives an empty name instead of throwing.
            var arrivalStation =
                DatabaseManager.Instance?.GetStationByIATACode(CurrentJourney?.ArrivalStation)?.DisplayName ??
                string.Empty;

            var departureStation =
                DatabaseManager.Instance?.GetStationByIATACode(CurrentJourney?.DepartureStation)?.DisplayName ??
                string.Empty;

            // Departure fills the first placeholder of PrioNotAvailableText and arrival the
            // second.
            PriorityCheckInNotAvailableMessage = string.Format(AppResources.PrioNotAvailableText,
                                                               departureStation,
                                                               arrivalStation);
        }

        /// <summary>
        /// Bound to ProcessPrioritySelectionsCommand. The busy flag blocks a second tap while
        /// service calls are pending, and the finally block clears it on every path.
        /// </summary>
        private async void processPriorityCheckInSelections()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                IsBusy = true;
                // Not the last journey: hand over to a page for the next index and drop this one
                // without saving, since selections are saved only from the last page.
                if (JourneyIndex < Journeys.Count && !IsPriorityCheckInProcessable)
                {
                    launchReturnPriorityCheckInsPage();
                    // Unsubscribing before the removal keeps the removed page from reacting to a
                    // later hub broadcast.
                    MessagingCenter.Unsubscribe<GoPriorityViewModel>(this, "NavigateTo_Hub");
                    View.Navigation.RemovePage((Page)View);
                    return;
                }

                // Removals run before sales; each step counts as successful when it has nothing to
                // send.
                var priorityCheckinsToRemove = getPriorityCheckinsToRemove();
                var removeSuccessful = !priorityCheckinsToRemove.Any() ||
                                       await removePriorityCheckIns(priorityCheckinsToRemove);

                var priorityCheckinsToSell = getPriorityCheckinsToSell();
                var sellSuccessful = !priorityCheckinsToSell.Any() ||
                                     await sellPriorityCheckIns(priorityCheckinsToSell);

                // The booking is refreshed if either step succeeded and anything was sent, so a
                // partial success still reaches GoAncillaryManager.
                if (removeSuccessful || sellSuccessful)
                {
                    if (priorityCheckinsToSell.Any() || priorityCheckinsToRemove.Any())
                    {
                        var result = await BookingService.Instance.RetrieveInStateBooking();
                        if (result.DidSucceed)
                        {
                            GoAncillaryManager.UpdateAddedPriorityCheckIns(SsrBoughtFrom.NewBooking);
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(errorCodeResult: result));
                        }
                    }
                }

                // Only a fully successful save on the last page closes the chain; after a failure
                // the page stays open, with the error toast already shown by the failing step.
                if (IsPriorityCheckInProcessable && removeSuccessful && sellSuccessful)
                {
                    MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds the SSR keys to delete. Each passenger's removed entries in each journey are
        /// grouped by SsrCode, and the group size is passed as the count. For example, three
        /// removed entries with one code ask AncillaryManager for keys for a count of three.
        /// </summary>
        private List<string> getPriorityCheckinsToRemove()
        {
            var priorityCheckinsToRemove = new List<string>();
            foreach (var journey in Journeys)
            {
                foreach (var priorityCheckIn in journey.PassengerPriorityCheckIns)
                {
                    var priorityCheckInSelections =
                        priorityCheckIn.RemovedPriorityCheckIns.GroupBy(x => x.SsrCode);

                    foreach (var priorityCheckin in priorityCheckInSelections)
                    {
                        var priorityCheckInsSsrKeys =
                            AncillaryManager.Instance.GetSegmentSsrKeysByPassenger(priorityCheckIn.PassengerKey,
                                                                                   journey.JourneyKey,
                                                                                   priorityCheckin.Key,
                                                                                   false,
                                                                                   priorityCheckIn.RemovedPriorityCheckIns
                                                                                                  .Count(x => x.SsrCode ==
                                                                                                              priorityCheckin
                                                                                                                 .Key));

                        priorityCheckinsToRemove.AddRange(priorityCheckInsSsrKeys);
                    }
                }
            }

            return priorityCheckinsToRemove;
        }

        /// <summary>
        /// On success, every passenger's RemovedPriorityCheckIns list is cleared so the same
        /// removals are not sent again. On failure, an error toast is shown and false is returned.
        /// </summary>
        private async Task<bool> removePriorityCheckIns(List<string> priorityCheckInsToRemove)
        {
            var removeSsrsResult = priorityCheckInsToRemove.Any() ? await SSRService.Instance.DeleteSsrs(priorityCheckInsToRemove)
                                           : new Result { DidSucceed = true };

            if (removeSsrsResult.DidSucceed)
            {
                clearPriorityCheckIns(removedPriorityCheckIns: true);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(errorCodeResult: removeSsrsResult));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps each SSR key to sell to the SelectedCount of the selection it came from.
        /// </summary>
        private Dictionary<string, int> getPriorityCheckinsToSell()
        {
            var priorityCheckinsToSell = new Dictionary<string, int>();
            foreach (var journey in Journeys)
            {
                foreach (var priorityCheckIn in journey.PassengerPriorityCheckIns)
                {
                    foreach (var priorityCheckin in priorityCheckIn.SelectedPriorityCheckIns)
                    {
                        // In the ReShop flow, a selection whose SsrKey is already among the
                        // retrieved purchased SSRs is skipped, so it is not sold a second time.
                        if (BookingManager.Instance.Flow == BookingManager.Flows.ReShop && BookingRetrievalManager.Instance.RetrievedPurchasedSSRS.Exists(o => o.SsrKey == priorityCheckin.SsrKey))
                        {
                            continue;
                        }

                        // The availability lookup returns one key per matching segment, so a
                        // two-segment journey can add two keys with the same count.
                        var priorityCheckInsSsrKey =
                            GetSegmentSsrKeysByPassenger(priorityCheckIn.PassengerKey,
                                                         journey.JourneyKey,
                                                         priorityCheckin.SsrCode, true);

                        // Dictionary.Add throws on a key already present; the exception is
                        // reported, the rest of this selection's keys are skipped, and keys added
                        // before it stay.
                        try
                        {
                            foreach (var ssrKey in priorityCheckInsSsrKey)
                            {
                                priorityCheckinsToSell.Add(ssrKey, priorityCheckin.SelectedCount);
                            }
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }

                    }
                }
            }

            return priorityCheckinsToSell;
        }

        /// <summary>
        /// Finds the check-in journey whose SellKey equals journeyKey and returns an empty list
        /// when there is none. isSell picks the availability lookup; otherwise it reads keys
        /// already on the booking, limited by count. Being virtual, it lets a subclass supply other
        /// keys.
        /// </summary>
        public virtual List<string> GetSegmentSsrKeysByPassenger(string passengerKey, 
                                                                 string journeyKey, 
                                                                 string ssrCode,
                                                                 bool   isSell = true,
                                                                 int    count  = 0)
        {
            var ssrKeys = new List<string>();
            var journey = BookingManager.Instance.BookingDetail?.CheckInJourneys?
                                        .FirstOrDefault(x => x.Journey.SellKey == journeyKey)?.Journey;
            if (journey == null)
            {
                return ssrKeys;
            }

            ssrKeys = isSell ? getSegmentSsrKeysByPassenger(journey, ssrCode, passengerKey, AncillaryManager.Instance.SsrAvailability)
                                : getSegmentSsrKeysByPassenger(journey, ssrCode, passengerKey, count);
            return ssrKeys;
        }

        /// <summary>
        /// For each segment, finds the availability entry with the same origin, destination and
        /// segment key. It then collects the SsrKey of every passenger availability for this
        /// passenger and code. Missing segments, an empty code or no availability give an empty
        /// list.
        /// </summary>
        private List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey, SsrAvailability ssrAvailability)
        {
            var ssrKeys = new List<string>();
            if (journey?.Segments?.Items == null || string.IsNullOrEmpty(ssrCode) ||
                ssrAvailability?.SegmentSsrs == null)
            {
                return ssrKeys;
            }

            foreach (var segment in journey.Segments.Items)
            {
                var ssrAvailable =
                    ssrAvailability.SegmentSsrs
                                   .FirstOrDefault(x => x.SegmentDetails.Origin == segment.Origin &&
                                                        x.SegmentDetails.Destination == segment.Destination &&
                                                        x.SegmentKey == segment.SellKey)?
                                   .Ssrs?
                                   .SelectMany(x => x.PassengersAvailability)
                                   .Where(x => x.Value.PassengerKey == passengerKey && x.Value.SsrCode == ssrCode);

                // A segment with no matching availability entry, or one with no Ssrs, yields null
                // here and is skipped.
                if (ssrAvailable == null)
                {
                    continue;
                }

                foreach (var availability in ssrAvailable)
                {
                    ssrKeys.Add(availability.Value.SsrKey);
                }
            }

            return ssrKeys;
        }
        
        /// <summary>
        /// Reads SSRs already on the booking. The passenger's SSR list is walked from its end and
        /// filtered by code, and at most count entries are taken per segment. Each entry adds its
        /// key once per unit of its Count. Example: count 2 with entries A(P), B(X), C(P) gives C,
        /// then A.
        /// </summary>
        private List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey, int count)
        {
            var ssrKeys = new List<string>();
            // A count of zero or less returns no keys.
            if (journey?.Segments?.Items == null || string.IsNullOrEmpty(ssrCode) || count <= 0)
            {
                return ssrKeys;
            }

            foreach (var segment in journey.Segments.Items)
            {
                var ssrAvailable = segment.PassengerSegments
                                          .FirstOrDefault(x => x.PassengerKey == passengerKey)?.Ssrs.Reverse()
                                          .Where(x => x.SsrCode == ssrCode)
                                          .Take(count);

                // A passenger absent from this segment gives null, and the segment is skipped.
                if (ssrAvailable == null)
                {
                    continue;
                }

                foreach (var ssr in ssrAvailable)
                {
                    for (var i = 0; i < ssr.Count; i++)
                    {
                        ssrKeys.Add(ssr.SsrKey);
                    }
                }
            }

            return ssrKeys;
        }

        /// <summary>
        /// On success, every passenger's SelectedPriorityCheckIns list is cleared so the same sale
        /// is not sent again. On failure, an error toast is shown and false is returned.
        /// </summary>
        private async Task<bool> sellPriorityCheckIns(Dictionary<string, int> prioritiesToSell)
        {
            var sellSsrsResult = prioritiesToSell.Any() ? await SSRService.Instance.SellSsrsByKey(prioritiesToSell, false, false)
                                     : new Result { DidSucceed = true };

            if (sellSsrsResult.DidSucceed)
            {
                clearPriorityCheckIns(selectedPriorityCheckIns: true);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(errorCodeResult: sellSsrsResult));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears only the lists whose flag is set, on every passenger of every journey; a null or
        /// empty Journeys list does nothing.
        /// </summary>
        private void clearPriorityCheckIns(bool addedPriorityCheckIns = false, 
                                           bool removedPriorityCheckIns = false,
                                           bool selectedPriorityCheckIns = false)
        {
            if (Journeys == null || !Journeys.Any())
            {
                return;
            }

            foreach (var journey in Journeys)
            {
                foreach (var priorityCheckIn in journey.PassengerPriorityCheckIns)
                {
                    if (addedPriorityCheckIns)
                    {
                        priorityCheckIn.AddedPriorityCheckInSections.Clear();
                    }

                    if (removedPriorityCheckIns)
                    {
                        priorityCheckIn.RemovedPriorityCheckIns.Clear();
                    }

                    if (selectedPriorityCheckIns)
                    {
                        priorityCheckIn.SelectedPriorityCheckIns.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Any journey before the last gets the fixed "Next Flight Options" label. The last
        /// journey, or an index past the end, gets the ContinueText resource.
        /// </summary>
        protected void SetContinueButtonText()
        {
            if (JourneyIndex < Journeys.Count && !IsPriorityCheckInProcessable)
            {
                ContinueButtonText = "Next Flight Options";
            }
            else
            {
                ContinueButtonText = GoResources.GetString("ContinueText");
            }
            // Replaces the resource title set in the constructor with the journey's station codes,
            // e.g. "Priority Check-in (ABC - DEF)".
            if(CurrentJourney != null)
            {
                Title = "Priority Check-in (" + CurrentJourney.DepartureStation + " - " + CurrentJourney.ArrivalStation + ")";
            }
        }

        /// <summary>
        /// The Prism navigation callbacks are empty; the page chain is driven by Init and
        /// MessagingCenter instead.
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
    }
}
