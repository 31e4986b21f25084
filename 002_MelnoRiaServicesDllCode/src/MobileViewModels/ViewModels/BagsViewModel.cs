/*
 * Drives the baggage step for one journey of a booking. It builds a bag picker for each passenger
 * on the page, collects what each picker adds or gives up, then removes and sells bags through the
 * services before returning to the hub page. Each instance works on one journey index and keeps
 * its own per-passenger slot lists. It copies those lists into the AncillaryManager per-journey
 * lists, which stay shared across the bag pages until PerformSell empties them. Init must run
 * before BuildIt, and the navigation messages must be subscribed for the page changes to happen.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class BagsViewModel : BaseViewModel, IBagsViewModel
    {
        private string                                           continueButtonText;
        /// <summary>
        /// One slot per passenger, created in Init. Pickers write the bags a passenger gives up
        /// into the slot at their shown index.
        /// </summary>
        private List<PassengerSsrAvailability>                   deselectedBags;
        private List<FilteredSSR>                                filteredSSRs;
        private Journey                                          journey;
        private int                                              journeyIndex;
        private List<Passenger>                                  passengers;
        /// <summary>
        /// One slot per passenger, created in Init. Pickers write each passenger's new bag choice
        /// into the slot at their shown index.
        /// </summary>
        private List<PassengerSsrAvailability>                   selectedBags;

        /// <summary>
        /// journeyIndex must be a valid position in PriceSummary.Journeys, because Journey is read
        /// from that list at that position. The button text depends only on the index and the
        /// journey count.
        /// </summary>
        public BagsViewModel(int journeyIndex) : base(false, false)
        {
            JourneyIndex             = journeyIndex;
            ProcessBagSelectionsCommand = new Command(ProcessBagSelections);

            ContinueButtonText = DetermineNextButtonText(JourneyIndex);
            Journey            = BookingManager.Instance.PriceSummary.Journeys[JourneyIndex];

            // Joins the departure and arrival stations with " to " between them.
            Title  = Journey.DepartureStation + " to " + Journey.ArrivalStation;
        }

        /// <summary>
        /// Must run before BuildIt. It sets Passengers, which BuildIt walks, and gives each working
        /// list one slot per passenger, so a picker bound to position k always has a target.
        /// </summary>
        public override void Init()
        {
            Passengers = BookingManager.Instance.PassengersModel.Passengers;
            SelectedBags = new List<PassengerSsrAvailability>();
            DeselectedBags = new List<PassengerSsrAvailability>();

            foreach (var pax in Passengers)
            {
                SelectedBags.Add(new PassengerSsrAvailability());
                DeselectedBags.Add(new PassengerSsrAvailability());
            }

            // PurchasedBags gets one empty list per journey only when it is empty. Later lookups
            // by journey index, such as in BuildIt and UpdatePurchasedBags, then find a list. A
            // list that already has entries is kept, along with bags from an earlier visit.
            var journeys = BookingManager.Instance.PriceSummary.Journeys;

            // If the bag selections haven't been created yet, create them.
            if (AncillaryManager.Instance.PurchasedBags.Count == 0)
                foreach (var obj in journeys)
                    AncillaryManager.Instance.PurchasedBags.Add(new List<PassengerSsrAvailability>());
        }

        /// <summary>
        /// With two journeys, index 0 gives the select-return-bags text and index 1 the big
        /// continue text. With one journey, index 0 gives the big continue text. Any other pair,
        /// such as index 1 with one journey, falls through to the plain continue text.
        /// </summary>
        public virtual string DetermineNextButtonText(int journeyIndex)
        {
            if (journeyIndex == 0 && BookingManager.Instance.PriceSummary.Journeys.Count == 1)
                return AppResources.BtnContinueBig;
            if (journeyIndex == 0 && BookingManager.Instance.PriceSummary.Journeys.Count > 1)
                return AppResources.BtnSelectReturnBags;
            if (journeyIndex == 1 && BookingManager.Instance.PriceSummary.Journeys.Count > 1)
                return AppResources.BtnContinueBig;

            return AppResources.BtnContinue;
        }

        /// <summary>
        /// Returns true here. BuildIt uses it to enable each passenger's picker, and a subclass can
        /// override it per passenger key.
        /// </summary>
        public virtual bool ShouldAllowBagChange(string passengerNumber)
        {
            return true;
        }

        /// <summary>
        /// When an override returns true, the first journey of a multi-journey booking sells at
        /// once instead of opening the next bag page.
        /// </summary>
        public virtual bool IsSingleJourneyMode()
        {
            return false;
        }

        /// <summary>
        /// Walks every journey index, so the AncillaryManager selected, deselected and purchased
        /// lists and the cart's BagsAdded each need an entry per journey. Deselections go first,
        /// dropping every purchased entry of that passenger. Then each selected bag replaces one
        /// earlier entry of the same passenger, if there is one, and is also appended to the cart.
        /// </summary>
        public virtual void UpdatePurchasedBags()
        {
            // Put the retrieved bags into the Purchased Bags
            for (var i = 0; i < BookingManager.Instance.PriceSummary.Journeys.Count; i++)
            {
                foreach (var deselectedBag in AncillaryManager.Instance.DeselectedBags[i])
                    AncillaryManager.Instance.PurchasedBags[i].RemoveAll(o => o.PassengerKey == deselectedBag.PassengerKey);

                foreach (var selectedBag in AncillaryManager.Instance.SelectedBags[i])
                {
                    // Find and Remove drop only the first match. If a passenger had two earlier
                    // entries, one stays beside the new bag.
                    var item = AncillaryManager.Instance.PurchasedBags[i].Find(o => o.PassengerKey == selectedBag.PassengerKey);
                    if (item != null)
                        AncillaryManager.Instance.PurchasedBags[i].Remove(item);
                    AncillaryManager.Instance.PurchasedBags[i].Add(selectedBag);
                    BookingManager.Instance.ShoppingCart.BagsAdded[i].Add(selectedBag);
                }
            }
        }

        /// <summary>
        /// Clears the container first, so calling it again rebuilds the pickers instead of stacking
        /// new ones under the old ones.
        /// </summary>
        public virtual void BuildIt()
        {
            ((Layout<Xamarin.Forms.View>) View.PaxBagsContainer).Children.Clear();

            // Counts only the passengers added to the view, so picker k binds to working slot k.
            // With three passengers where only the first and third check in, they bind to slots 0
            // and 1.
            var sellableBagsIndex = 0;

            foreach (var pax in Passengers)
            {
                // Picks the journey SSR group whose origin equals this journey's departure
                // station, then keeps only the SSRs that list this passenger key. A missing group
                // or SSR list gives null, which becomes an empty list when handed to the picker.
                var availableJourneyBags =
                    AncillaryManager.Instance.SsrAvailability.JourneySsrs
                        .Find(x => x.JourneyDetails.Origin == Journey.DepartureStation)?.Ssrs?
                        .FindAll(x => x.PassengersAvailability.ContainsKey(pax.PassengerKey));
                List<PassengerSsrAvailability> purchasedBags = new List<PassengerSsrAvailability>();
                // Reads purchased bags only when the shared list has entries, and then keeps this
                // passenger's bags for this journey.
                if (AncillaryManager.Instance.PurchasedBags != null && AncillaryManager.Instance.PurchasedBags.Count > 0)
                    purchasedBags = AncillaryManager.Instance.PurchasedBags[JourneyIndex]
                        .Where(x => x.PassengerKey == pax.PassengerKey).ToList();

                var paxBagComponent = DependencyService.Get<IPaxBagComponent>(DependencyFetchTarget.NewInstance);
                paxBagComponent.PickerEnabled = ShouldAllowBagChange(pax.PassengerKey);
                // A null CheckInJourneys gives the picker a null journey instead of throwing.
                paxBagComponent.Journey = BookingManager.Instance.BookingDetail.CheckInJourneys?[JourneyIndex]
                                              ?.Journey;
                paxBagComponent.Passenger = pax;
                paxBagComponent.Currency      = Currency;
                paxBagComponent.AvailableSSRs = availableJourneyBags?.ToList<object>() ?? new List<object>();
                paxBagComponent.PurchasedBags = (purchasedBags ?? new List<PassengerSsrAvailability>()).ToList<object>();
                // Passes path strings naming the slot at the shown index of SelectedBags and
                // DeselectedBags, so the picker's choices land in the matching slots.
                paxBagComponent.SetSelectedBag("SelectedBags[" + sellableBagsIndex + "]");
                paxBagComponent.SetDeselectedBag("DeselectedBags[" + sellableBagsIndex + "]");

                // Show the passenger only if not checking in, or if the passenger is checking in
                if (BookingManager.Instance.Flow != BookingManager.Flows.CheckIn ||
                    CheckInManager.Instance.PassengerKeys.Contains(pax.PassengerKey))
                {
                    ((Layout<Xamarin.Forms.View>) View.PaxBagsContainer).Children.Add((Xamarin.Forms.View) paxBagComponent);
                    // A hidden passenger still gets a picker built, but it is not added and the
                    // index does not advance.
                    sellableBagsIndex++;
                }
            }
        }

        /// <summary>
        /// Both handlers take any BagsViewModel as sender. The hub message removes this page from
        /// the navigation stack. The bags message pushes a new bag page for the sender's next
        /// journey.
        /// </summary>
        public virtual void SubscribeToNavigationEvents()
        {
            MessagingCenter.Subscribe<BagsViewModel>(this, "NavigateTo_Hub", vm => { View.Navigation.RemovePage((Page) View); });

            MessagingCenter.Subscribe<BagsViewModel>(this, "NavigateTo_Bags", vm =>
            {
                var page = DependencyService.Get<IBagPage>(DependencyFetchTarget.NewInstance);
                // vm is the sender, so a message sent from journey 0 opens a page for journey 1.
                page.Init(vm.JourneyIndex + 1);
                View.Navigation.PushAsync((Page) page);
            });
        }

        /// <summary>
        /// Runs once per leg. The cleaned lists of this leg are stored in the shared per-journey
        /// lists, replacing any earlier ones, so their position matches the journey index: leg 0
        /// lands at position 0, leg 1 at position 1.
        /// </summary>
        public virtual async void ProcessBagSelections(object o)
        {
            // Empty slots are dropped first, so the stored lists hold only passengers whose picker
            // filled in a key, code and SSR key.
            RemoveSelectedBagsWithoutChanges();
            RemoveBagsNotDeselected();

            // Replacing instead of appending lets the same leg be submitted again before
            // PerformSell runs without adding a second list for it.
            if (AncillaryManager.Instance.SelectedBags.Count > JourneyIndex)
                AncillaryManager.Instance.SelectedBags[JourneyIndex] = SelectedBags;
            else
                AncillaryManager.Instance.SelectedBags.Add(SelectedBags);
            if (AncillaryManager.Instance.DeselectedBags.Count > JourneyIndex)
                AncillaryManager.Instance.DeselectedBags[JourneyIndex] = DeselectedBags;
            else
                AncillaryManager.Instance.DeselectedBags.Add(DeselectedBags);

            // The first leg of a multi-journey booking opens the next leg's page, unless
            // single-journey mode sells at once. A single-journey booking sells, and so does the
            // second leg. Any other index matches no branch, so nothing more happens.
            if (JourneyIndex == 0 && BookingManager.Instance.PriceSummary.Journeys.Count > 1)
            {
                if (IsSingleJourneyMode())
                    await PerformSell();
                else
                    MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Bags");
            }
            else if (JourneyIndex == 0 && BookingManager.Instance.PriceSummary.Journeys.Count == 1)
            {
                await PerformSell();
            }
            else if (JourneyIndex == 1)
            {
                await PerformSell();
            }
        }

        // Remove any bags with missing information. They are not required
        public virtual void RemoveSelectedBagsWithoutChanges()
        {
            // A slot counts as filled only when it is non-null and has a passenger key, SSR code
            // and SSR key.
            SelectedBags.RemoveAll(s => s == null || string.IsNullOrEmpty(s.PassengerKey) || string.IsNullOrEmpty(s.SsrCode) || string.IsNullOrEmpty(s.SsrKey));
        }

        public virtual void RemoveBagsNotDeselected()
        {
            // Applies the same test as for selections to the give-up slots.
            DeselectedBags.RemoveAll(s => s == null || string.IsNullOrEmpty(s.PassengerKey) || string.IsNullOrEmpty(s.SsrCode) || string.IsNullOrEmpty(s.SsrKey));
        }

        /// <summary>
        /// Sends nothing unless some journey has selections or deselections, and otherwise goes
        /// straight to the hub. Removal runs before selling, and a failed removal stops the sale.
        /// Every path ends by replacing the shared selected and deselected lists with empty ones,
        /// so the next bag flow starts again at position 0.
        /// </summary>
        protected virtual async Task PerformSell()
        {
            if (HasSelectionsChanged())
            {
                IsBusy = true;

                if (AncillaryManager.Instance.DeselectedBags.Exists(o => o.Count > 0))
                {
                    var removeBagResult = await RemoveBags();
                    if (removeBagResult.DidSucceed)
                    {
                        // Purchased bags are refreshed right after removal and again after a sale.
                        // Each step's result is therefore kept even if the sale that follows
                        // fails.
                        AncillaryManager.Instance.UpdatePurchasedBags();
                        if (ShouldSellBags())
                        {
                            var sellBagsResult = await SSRService.Instance.SellBags();
                            if (sellBagsResult.DidSucceed)
                            {
                                AncillaryManager.Instance.UpdatePurchasedBags();
                                // Fetches the price summary again after the bag changes and before
                                // going back to the hub.
                                await BookingService.Instance.RetrievePriceSummary();
                                MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellBagsResult));
                            }
                        }
                        else
                        {
                            await BookingService.Instance.RetrievePriceSummary();
                            MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                        }
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(removeBagResult));
                    }
                }
                else if (ShouldSellBags())
                {
                    var sellBagsResult = await SSRService.Instance.SellBags();
                    if (sellBagsResult.DidSucceed)
                    {
                        AncillaryManager.Instance.UpdatePurchasedBags();
                        await BookingService.Instance.RetrievePriceSummary();
                        MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellBagsResult));
                    }
                }
                else
                {
                    MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                }
                // Reached after every branch inside the changed path, including the error toasts,
                // so the busy state is cleared when a call returns failure.
                IsBusy = false;
            }
            else
            {
                MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
            }

            // Replaces the lists instead of clearing them, so a list still held by a view model
            // keeps its contents.
            AncillaryManager.Instance.SelectedBags =
                new List<List<PassengerSsrAvailability>>();
            AncillaryManager.Instance.DeselectedBags =
                new List<List<PassengerSsrAvailability>>();
        }

        /// <summary>
        /// Collects the segment-level SSR keys of every deselected bag on each journey's segments
        /// and sends them in one removal request per journey. The first failure shows a toast and
        /// is returned to the caller.
        /// </summary>
        protected virtual async Task<Result> RemoveBags()
        {
            // go through each deselection
            for (var i = 0; i < AncillaryManager.Instance.DeselectedBags.Count; i++)
            {
                var ssrKeys = new List<string>();
                // CheckInJourneys must have an entry for every index in DeselectedBags, because
                // the segments come from it.
                foreach (var segment in BookingManager.Instance.BookingDetail.CheckInJourneys[i].Journey
                    .Segments.Items)
                {
                    foreach (var deselectedJourneyBag in AncillaryManager.Instance
                        .DeselectedBags[i])
                    {
                        // Each journey bag maps to one key per segment. The segment SSR group is
                        // matched by origin, destination and departure time, then the SSR by code,
                        // then the passenger's entry. Two segments and one deselected bag send two
                        // keys.
                        var ssr = AncillaryManager.Instance.SsrAvailability.SegmentSsrs
                            .Find(o =>
                                o.SegmentDetails.Origin == segment.DepartureStation &&
                                o.SegmentDetails.Destination == segment.ArrivalStation && o.SegmentDetails
                                    .DepartureDate == segment.StandardTimeOfDeparture)
                            .Ssrs.Find(o => o.SsrCode == deselectedJourneyBag.SsrCode)
                            .PassengersAvailability[deselectedJourneyBag.PassengerKey];
                        ssrKeys.Add(ssr.SsrKey);
                    }
                }

                // A journey with no deselections produces no keys and sends no request.
                if (ssrKeys.Any())
                {
                    var removeBagResult = await SSRService.Instance.RemoveBag(ssrKeys);
                    if (!removeBagResult.DidSucceed)
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(removeBagResult));
                        return removeBagResult;
                    }
                }
            }
            
            // Reached when every request succeeded or none was needed.
            return new Result{ DidSucceed = true}; 
        }

        /// <summary>
        /// True as soon as any journey has at least one selected bag. An empty outer list gives
        /// false.
        /// </summary>
        protected virtual bool ShouldSellBags()
        {
            foreach (var JourneyBag in AncillaryManager.Instance.SelectedBags)
                if (JourneyBag.Count > 0)
                    return true;

            return false;
        }

        /// <summary>
        /// Runs the ShouldSellBags test and also checks deselections, so a booking that only gives
        /// up bags still counts as changed.
        /// </summary>
        protected virtual bool HasSelectionsChanged()
        {
            foreach (var journeyBag in AncillaryManager.Instance.SelectedBags)
                if (journeyBag.Count > 0)
                    return true;

            foreach (var journeyBag in AncillaryManager.Instance.DeselectedBags)
                if (journeyBag.Count > 0)
                    return true;

            return false;
        }

        /// <summary>
        /// Removes both handlers added in SubscribeToNavigationEvents, so this instance stops
        /// reacting to later messages.
        /// </summary>
        public virtual void UnSubscribeFromNavigationEvents()
        {
            MessagingCenter.Unsubscribe<BagsViewModel>(this, "NavigateTo_Bags");
            MessagingCenter.Unsubscribe<BagsViewModel>(this, "NavigateTo_Hub");
        }

        /// <summary>
        /// Set in the constructor to run ProcessBagSelections.
        /// </summary>
        public virtual ICommand ProcessBagSelectionsCommand { get; set; }
        /// <summary>
        /// Must be set before BuildIt or either navigation handler runs, because both use it.
        /// </summary>
        public virtual IBagPage View { get; set; }

        public virtual int JourneyIndex
        {
            get { return journeyIndex; }
            set { SetObservableProperty(ref journeyIndex, value); }
        }

        public virtual Journey Journey
        {
            get { return journey; }
            set { SetObservableProperty(ref journey, value); }
        }

        /// <summary>
        /// The list the pickers' path strings point into. Init replaces it as a whole.
        /// </summary>
        public virtual List<PassengerSsrAvailability> SelectedBags
        {
            get { return selectedBags; }
            set { SetObservableProperty(ref selectedBags, value); }
        }

        public virtual List<PassengerSsrAvailability> DeselectedBags
        {
            get { return deselectedBags; }
            set { SetObservableProperty(ref deselectedBags, value); }
        }

        public virtual List<Passenger> Passengers { get => passengers; set => SetObservableProperty(ref passengers, value); }

        public virtual string ContinueButtonText
        {
            get { return continueButtonText; }
            set { SetObservableProperty(ref continueButtonText, value); }
        }
    }
}
