/*
 * Runs the priority boarding pages, one per journey. Init sets the page and journey index, and
 * index 0 rebuilds the journey list through GoAncillaryManager. Every page except the last opens
 * the next page and removes itself. On the last page, the continue command collects the removed
 * and selected priority boarding across all journeys, deletes and sells them through SSRService,
 * and refreshes the booking. When both steps succeed, it broadcasts NavigateTo_Hub so every page
 * still subscribed removes itself.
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
using MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Managers;
using MelnoRia.Views.Interfaces.Views;
using Prism.Navigation;
using Xamarin.Forms;
using Dependency = Xamarin.Forms.DependencyService;
using Page = Xamarin.Forms.Page;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Priority boarding pages, one a journey; the last one sells and removes the selections of all.
    /// </summary>
    public class PBViewModel : NavigableViewModel, INavigationAware, IPBViewModel
    {
        private string                                         _continueButtonText;
        private PassengerPBJourneyViewModel       _currentJourney;
        protected readonly GoAncillaryManager                  GoAncillaryManager;
        private bool                                           _isBusy;
        /// <summary>
        /// -1 means no journey has been chosen yet; SetCurrentJourney does nothing until Init sets
        /// a real index.
        /// </summary>
        private int                                            _journeyIndex = -1;
        protected readonly IResources                          GoResources;
        private List<PassengerPBJourneyViewModel> _journeys;

        public int JourneyIndex
        {
            get => _journeyIndex;
            set => SetProperty(ref _journeyIndex, value, SetCurrentJourney);
        }

        public List<PassengerPBJourneyViewModel> Journeys
        {
            get => _journeys;
            // IsRoundTrip follows the journey count. It is a plain property, so bindings are not
            // notified of the change.
            set => SetProperty(ref _journeys, value, () => IsRoundTrip = Journeys.Count > 1);
        }

        public string ContinueButtonText
        {
            get => _continueButtonText;
            set => SetProperty(ref _continueButtonText, value);
        }

        public PassengerPBJourneyViewModel CurrentJourney
        {
            get => _currentJourney;
            set => SetProperty(ref _currentJourney, value);
        }

        /// <summary>
        /// Only ever set to true, once the current journey is the last in the list. It decides
        /// whether continuing opens the next page or sells.
        /// </summary>
        public bool IsPBProcessable { get; set; }

        public bool IsReturn { get; set; }

        public bool IsRoundTrip { get; set; }


        public ICommand ProcessPBSelectionsCommand { get; set; }

        public string Title { get; set; }

        public bool IsBusy
        {
            get => _isBusy;
            // Setting IsBusy shows or hides the loading dialog, so every true must be matched by a
            // false; processPBSelections resets it in finally.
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

        public IPBPage View { get; set; }

        public PBViewModel()
        {
            // GoResources must be resolved before Title is looked up, and GoAncillaryManager must
            // be set before Journeys is read from it.
            GoResources         = Dependency.Get<IResources>();
            GoAncillaryManager  = GoAncillaryManager.Instance;
            JourneyIndex        = _journeyIndex;
            Journeys            = GoAncillaryManager.PBJourneys;
            Title               = GoResources.GetString("GoPriorityBoarding");
            ProcessPBSelectionsCommand = new Command(processPBSelections);
        }

        public void Init(IPBPage page, int journeyIndex)
        {
            View = page;
            // Setting the index runs SetCurrentJourney, which picks the journey, the button text
            // and the title. The hub subscription is made afterwards.
            JourneyIndex = journeyIndex;
            SubscribeToNavigationEvents();
        }

        public void SubscribeToNavigationEvents()
        {
            // The null source means a NavigateTo_Hub from any PBViewModel triggers this handler.
            // It unsubscribes first, so it runs only once, and then removes this page from the
            // stack.
            MessagingCenter.Subscribe<PBViewModel>(this, "NavigateTo_Hub", (vm) =>
            {
                MessagingCenter.Unsubscribe<PBViewModel>(this, "NavigateTo_Hub");
                View.Navigation.RemovePage((Page)View);
            }, null);
        }

        public void UnsubscribeToNavigationEvents()
        {
        }

        protected void SetCurrentJourney()
        {
            if (JourneyIndex < 0)
            {
                return;
            }

            // Only the first page rebuilds the PB journeys, as outbound unless the flow is ReShop.
            // Later pages reuse the list that the manager holds.
            if (JourneyIndex == 0)
            {
                var isOutbound = BookingManager.Instance.Flow != BookingManager.Flows.ReShop;
                GoAncillaryManager.SetUpPB(isOutbound);
                Journeys = GoAncillaryManager.PBJourneys;
            }

            // An index past the end leaves CurrentJourney unchanged.
            if (JourneyIndex < Journeys.Count)
            {
                CurrentJourney = Journeys[JourneyIndex];
            }

            // Example: with two journeys, index 1 is the last and makes the page processable; with
            // one journey, index 0 already is. On a fresh page, an empty list also matches,
            // because LastOrDefault and CurrentJourney are then both null.
            if (CurrentJourney == Journeys.LastOrDefault())
            {
                IsPBProcessable = true;
            }

            SetContinueButtonText();
        }

        private void launchReturnPBPage()
        {
            try
            {
                // A new page is pushed and then initialised with the next journey index. The push
                // is not awaited, so Init runs right after the push starts.
                var page = Dependency.Get<IPBPage>(DependencyFetchTarget.NewInstance);
                ((MasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Detail
                                                                              .Navigation.PushAsync((ContentPage)page);
                
                var pbVm = ((IBaseContentPage)page).BindingContext as IPBViewModel;
                pbVm.Init(page, JourneyIndex + 1);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }


        private async void processPBSelections()
        {
            // A tap while busy is ignored, which stops a second sale from starting.
            if (IsBusy)
            {
                return;
            }

            try
            {
                IsBusy = true;
                // When this is not the last page, the next page is opened and this page is
                // dropped. The unsubscribe comes first so that its hub handler cannot run on a
                // page that has already been removed.
                if (JourneyIndex < Journeys.Count && !IsPBProcessable)
                {
                    launchReturnPBPage();
                    MessagingCenter.Unsubscribe<PBViewModel>(this, "NavigateTo_Hub");
                    View.Navigation.RemovePage((Page)View);
                    return;
                }

                // Removals run before sales. An empty list counts as success without calling the
                // service.
                var pbToRemove = getPBToRemove();
                var removeSuccessful = !pbToRemove.Any() ||
                                       await removePB(pbToRemove);

                var pbToSell = getPBToSell();
                var sellSuccessful = !pbToSell.Any() ||
                                     await sellPB(pbToSell);

                // The booking is re-read when either step succeeded and anything was attempted.
                // Example: if removal fails and the sale succeeds, the booking is re-read but the
                // hub is not opened below.
                if (removeSuccessful || sellSuccessful)
                {
                    if (pbToSell.Any() || pbToRemove.Any())
                    {
                        var result = await BookingService.Instance.RetrieveInStateBooking();
                        if (result.DidSucceed)
                        {
                            // Added priority boarding is updated only from a successfully
                            // retrieved booking; otherwise an error toast is shown.
                            GoAncillaryManager.UpdateAddedPB(SsrBoughtFrom.NewBooking);
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(errorCodeResult: result));
                        }
                    }
                }

                // Leaving for the hub requires the last page and success in both steps; otherwise
                // the user stays on the page with the error toast.
                if (IsPBProcessable && removeSuccessful && sellSuccessful)
                {
                    MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        private List<string> getPBToRemove()
        {
            var pbToRemove = new List<string>();
            foreach (var journey in Journeys)
            {
                foreach (var passengerPB in journey.PassengerPB)
                {
                    // Removed selections are grouped by SSR code, and the number removed for each
                    // code is passed on as the count of keys to take.
                    var pbSelections =
                        passengerPB.RemovedPB.GroupBy(x => x.SsrCode);

                    foreach (var pb in pbSelections)
                    {
                        var pbSsrKeys =
                            AncillaryManager.Instance.GetSegmentSsrKeysByPassenger(passengerPB.PassengerKey,
                                                                                   journey.JourneyKey,
                                                                                   pb.Key,
                                                                                   false,
                                                                                   passengerPB.RemovedPB
                                                                                                  .Count(x => x.SsrCode ==
                                                                                                              pb
                                                                                                                 .Key));

                        pbToRemove.AddRange(pbSsrKeys);
                    }
                }
            }

            return pbToRemove;
        }

        private async Task<bool> removePB(List<string> pbToRemove)
        {
            var removeSsrsResult = pbToRemove.Any() ? await SSRService.Instance.DeleteSsrs(pbToRemove)
                                           : new Result { DidSucceed = true };

            if (removeSsrsResult.DidSucceed)
            {
                clearPB(removedPB: true);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(errorCodeResult: removeSsrsResult));
                return false;
            }

            return true;
        }

        private Dictionary<string, int> getPBToSell()
        {
            var pbToSell = new Dictionary<string, int>();
            foreach (var journey in Journeys)
            {
                foreach (var passengerPB in journey.PassengerPB)
                {
                    foreach (var pb in passengerPB.SelectedPB)
                    {
                        // In ReShop, a selection whose key was already bought on the retrieved
                        // booking is not sold again.
                        if (BookingManager.Instance.Flow == BookingManager.Flows.ReShop && BookingRetrievalManager.Instance.RetrievedPurchasedSSRS.Exists(o => o.SsrKey == pb.SsrKey))
                        {
                            continue;
                        }

                        // With isSell true, the keys come from the current SSR availability and
                        // the count is not used.
                        var pbSsrKey =
                            GetSegmentSsrKeysByPassenger(passengerPB.PassengerKey,
                                                         journey.JourneyKey,
                                                         pb.SsrCode, true);

                        try
                        {
                            foreach (var ssrKey in pbSsrKey)
                            {
                                // Each key is sold SelectedCount times. Adding a key that is
                                // already present throws; the exception is reported, and the rest
                                // of this selection's keys are skipped.
                                pbToSell.Add(ssrKey, pb.SelectedCount);
                            }
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }

                    }
                }
            }

            return pbToSell;
        }

        public virtual List<string> GetSegmentSsrKeysByPassenger(string passengerKey, 
                                                                 string journeyKey, 
                                                                 string ssrCode,
                                                                 bool   isSell = true,
                                                                 int    count  = 0)
        {
            var ssrKeys = new List<string>();
            // The journey is found among the check-in journeys by SellKey; an unknown key returns
            // no keys.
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
                // A segment's availability matches on origin, destination and sell key, and its
                // passenger entries are then filtered to this passenger and SSR code. A segment
                // with no match, or with no SSR list, is skipped.
                var ssrAvailable =
                    ssrAvailability.SegmentSsrs
                                   .FirstOrDefault(x => x.SegmentDetails.Origin == segment.Origin &&
                                                        x.SegmentDetails.Destination == segment.Destination &&
                                                        x.SegmentKey == segment.SellKey)?
                                   .Ssrs?
                                   .SelectMany(x => x.PassengersAvailability)
                                   .Where(x => x.Value.PassengerKey == passengerKey && x.Value.SsrCode == ssrCode);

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
        
        private List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey, int count)
        {
            var ssrKeys = new List<string>();
            if (journey?.Segments?.Items == null || string.IsNullOrEmpty(ssrCode) || count <= 0)
            {
                return ssrKeys;
            }

            foreach (var segment in journey.Segments.Items)
            {
                // Takes the passenger's booked SSRs of this code from the end of the list, at most
                // count per segment. Example: SSRs [A1, B, A2] with code A and count 1 give A2,
                // and a two-segment journey with count 1 gives one key per segment.
                var ssrAvailable = segment.PassengerSegments
                                          .FirstOrDefault(x => x.PassengerKey == passengerKey)?.Ssrs.Reverse()
                                          .Where(x => x.SsrCode == ssrCode)
                                          .Take(count);

                if (ssrAvailable == null)
                {
                    continue;
                }

                foreach (var ssr in ssrAvailable)
                {
                    // A booked SSR with Count n adds its key n times.
                    for (var i = 0; i < ssr.Count; i++)
                    {
                        ssrKeys.Add(ssr.SsrKey);
                    }
                }
            }

            return ssrKeys;
        }

        private async Task<bool> sellPB(Dictionary<string, int> pbToSell)
        {
            var sellSsrsResult = pbToSell.Any() ? await SSRService.Instance.SellSsrsByKey(pbToSell, false, false)
                                     : new Result { DidSucceed = true };

            if (sellSsrsResult.DidSucceed)
            {
                // After a successful sale, the selections of every journey are cleared, not only
                // this page's.
                clearPB(selectedPB: true);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(errorCodeResult: sellSsrsResult));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each true flag clears that list for every passenger of every journey; a null or empty
        /// Journeys does nothing.
        /// </summary>
        private void clearPB(bool addedPB = false, 
                                           bool removedPB = false,
                                           bool selectedPB = false)
        {
            if (Journeys == null || !Journeys.Any())
            {
                return;
            }

            foreach (var journey in Journeys)
            {
                foreach (var passengerPB in journey.PassengerPB)
                {
                    if (addedPB)
                    {
                        passengerPB.AddedPBSections.Clear();
                    }

                    if (removedPB)
                    {
                        passengerPB.RemovedPB.Clear();
                    }

                    if (selectedPB)
                    {
                        passengerPB.SelectedPB.Clear();
                    }
                }
            }
        }

        protected void SetContinueButtonText()
        {
            // Uses the same test as processPBSelections, so the label matches what a tap will do:
            // open the next page or make the sale.
            if (JourneyIndex < Journeys.Count && !IsPBProcessable)
            {
                ContinueButtonText = "Next Flight Options";
            }
            else
            {
                ContinueButtonText = GoResources.GetString("ContinueText");
            }
            if(CurrentJourney != null)
            {
                // Replaces the resource title set in the constructor with one that names the
                // current journey's stations.
                Title = "Priority Boarding (" + CurrentJourney.DepartureStation + " - " + CurrentJourney.ArrivalStation + ")";
            }
        }

        /// <summary>
        /// These Prism navigation callbacks do nothing here.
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
