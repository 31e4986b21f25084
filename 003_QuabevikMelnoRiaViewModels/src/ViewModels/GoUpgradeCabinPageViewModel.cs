/*
 * Runs the cabin upgrade step of check-in one journey at a time, over the booking's check-in
 * journeys whose flights have not departed. JourneyIndex selects CurrentJourney. CurrentJourney
 * and the availability in UpgradeSegments together produce one segment view model per matching
 * flight segment. On continue, proceedToNextJourney may walk later journeys through confirmation
 * popups and settles the upgrade fee and any discounted free upgrades on the shared
 * GoAncillaryManager instance. It then either advances JourneyIndex or marks the step processable.
 * Init sets the index, the page and the availability, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;
using CabinUpgradeViewModel = MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CabinUpgradeViewModel;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoUpgradeCabinPageViewModel : CabinUpgradeViewModel, IGoUpgradeCabinPageViewModel
    {
        #region Members
        private List<UpgradeSegment> _upgradeSegment;      
        protected readonly IResources GoResources;
        /// <summary>
        /// Stays false until Init finishes, and while false HasCabinUpgrades reports true.
        /// </summary>
        private bool _isVmInitialized;
        /// <summary>
        /// True before Init ends, when a bought upgrade has the same departure and arrival stations
        /// as a segment of CurrentJourney, or when at least one segment view model exists.
        /// </summary>
        public bool HasCabinUpgrades => _isVmInitialized == false || ((GoAncillaryManager.Instance?.BoughtCabinUpgrades)?.Any(x => CurrentJourney?.Segments?.Items?.Any(y => y.DepartureStation == x.DepartureStation && y.ArrivalStation == x.ArrivalStation) == true) == true || UpgradeSegmentViewModels?.Count > 0);
      


        #endregion

        #region Properties
        public IGoUpgradeCabinPage View { get; set; }

        /// <summary>
        /// Rebuilt from BookingManager on every read, keeping only journeys with no departed
        /// flight, so every index used in this class is a position in this filtered list, not in
        /// CheckInJourneys.
        /// </summary>
        public virtual List<Journey> Journeys => BookingManager.Instance.BookingDetail.CheckInJourneys.Select(x => x.Journey)
            .ToList().Where(e => e.HasDepartedFlight == false).ToList() ?? new List<Journey>(); 


        /// <summary>
        /// Built by createVmList: one entry per matching flight segment of CurrentJourney, or,
        /// before a journey and availability are set, the bought upgrades list from
        /// GoAncillaryManager.
        /// </summary>
        public List<GoUpgradeCabinSegmentViewModel> UpgradeSegmentViewModels { get; set; }

        /// <summary>
        /// -1 marks the page as not yet initialized; SetCurrentJourney ignores negative values.
        /// </summary>
        private int _journeyIndex = -1;
        public int JourneyIndex
        {
            get => _journeyIndex;
            set
            {
                // SetCurrentJourney is passed as the change callback, so moving the index also
                // moves CurrentJourney and refreshes ContinueButtonText.
                SetObservableProperty(ref _journeyIndex , value, nameof(JourneyIndex), SetCurrentJourney);
            }
        }
        protected GoAncillaryManager GoAncillaryManager { get; set; }
        public List<UpgradeSegment> UpgradeSegments
        {
            get => _upgradeSegment;
            set
            {
                SetObservableProperty(ref _upgradeSegment , value);

                // The segment view models are rebuilt against the present CurrentJourney and View,
                // so both need to be set before this setter runs to get populated, page-linked
                // entries.
                UpgradeSegmentViewModels = createVmList();
                OnPropertyChanged(nameof(HasCabinUpgrades));
                OnPropertyChanged(nameof(UpgradeSegmentViewModels));
            }
        }
       

        public Journey CurrentJourney { get; set; }

        public Command ProceedToNextJourney { get; set; }
        public string ContinueButtonText
        {
            get
            {
                // Shows the next-flight label while the index is inside the journey list and the
                // step is not yet processable; otherwise the localized continue text is shown,
                // which proceedToNextJourney compares against to decide whether to navigate.
                if(JourneyIndex < Journeys.Count && !IsCabinUpgradeProcessable)
                {
                    return "Next Flight Options";
                }

                return GoResources.GetString("ContinueText");
            }
        }

        /// <summary>
        /// Set when the current journey is the last one, when the walk in proceedToNextJourney
        /// reaches the last journey, or when the last segment view model is not upgraded after fees
        /// are settled; while true, proceedToNextJourney skips the fee logic.
        /// </summary>
        public bool IsCabinUpgradeProcessable { get; private set; }

        #endregion

        #region Constructor
        public GoUpgradeCabinPageViewModel()
        {
            // clearValues runs before GoResources is assigned; its path returns from
            // SetCurrentJourney before ContinueButtonText is raised, so nothing in it reads
            // GoResources.
            clearValues();                          
            
            ProceedToNextJourney = new Command(proceedToNextJourney);
            GoResources = DependencyService.Get<IResources>();
        }
        #endregion


        #region Methods

        public async void Init(IGoUpgradeCabinPage page, int journeyIndex)
        {
            base.Init();
            // Setting JourneyIndex first sets CurrentJourney, and View is set before
            // UpgradeSegments so the view models built by that setter get both the page and the
            // journey.
            JourneyIndex = journeyIndex;

            View = page;
            UpgradeSegments = AncillaryManager.Instance.UpgradeCabinAvailability;

            // Set last, so HasCabinUpgrades reports true for the whole of setup.
            _isVmInitialized = true;

        }

        /// <summary>
        /// Runs from the ProceedToNextJourney command. When cabin upgrades exist, the upgrade is
        /// checked and the step is not yet processable, it settles fees first. It then scrolls the
        /// parent page and navigates only when the button shows the continue text; an early return
        /// inside a fee branch skips the fee update, the scroll and the navigation.
        /// </summary>
        async void proceedToNextJourney()
        {
            //First validate & add fee
            if (HasCabinUpgrades && GoAncillaryManager.Instance.IsCabinUpgradeChecked && !IsCabinUpgradeProcessable)
            {
                var flightIndex = JourneyIndex;

                // Walks forward while the last segment view model is not upgraded, showing a
                // confirmation popup for each later journey; e.g. at JourneyIndex 0 of 3 journeys,
                // popups for journeys 1 and 2 leave flightIndex at 2, unless the last view model
                // becomes upgraded in between.
                while (UpgradeSegmentViewModels.LastOrDefault()?.IsUpgraded != true && flightIndex != Journeys.Count - 1)
                {
                    flightIndex++;
                    await View.InvokeShowConfirmationPopup(true, Journeys[flightIndex], flightIndex);
                }

                // Number of bought upgrades, compared below with the count of discounted free
                // upgrades to pick a branch.
                var countInCart = GoAncillaryManager.Instance.BoughtCabinUpgrades.Count;
                var amountToBeDue = 0m;

                // A null or zero count means no discounted free upgrades are tracked. The fee is reset to
                // 0, and the due amount is summed over journeys JourneyIndex..flightIndex
                // inclusive.
                if (GoAncillaryManager.Instance.CountDiscountedFreeUpgrades is null || GoAncillaryManager.Instance.CountDiscountedFreeUpgrades == 0)
                {
                    GoAncillaryManager.Instance.AddFeeCabinUpgrade(0);

                    //Set total ancillary due amount
                    for (var i = JourneyIndex; i <= flightIndex; i++)
                    {
                        amountToBeDue += GoAncillaryManager.Instance.GetCabinUpgradeDueAmount(Journeys[i]);
                    }

                    GoAncillaryManager.Instance.IsCabinUpgradeChecked = false;
                    // This branch clears the checked flag before the end test, whereas the next
                    // branch clears it only when the walk reached the last journey.
                    if (flightIndex == Journeys.Count - 1)
                    {
                        IsCabinUpgradeProcessable = true;
                    }
                    else if (UpgradeSegmentViewModels.Last().IsUpgraded == false)
                    {
                        return;
                    }                   

                }
                else if(GoAncillaryManager.Instance.CountDiscountedFreeUpgrades > 0 && countInCart != GoAncillaryManager.Instance.CountDiscountedFreeUpgrades)
                {
                    // Discounted free upgrades exist but the cart count differs from them: the fee
                    // is reset and the due amount summed over the same range as above.
                    GoAncillaryManager.Instance.AddFeeCabinUpgrade(0);

                    //Set total ancillary due amount
                    for (var i = JourneyIndex; i <= flightIndex; i++)
                    {
                        amountToBeDue += GoAncillaryManager.Instance.GetCabinUpgradeDueAmount(Journeys[i]);
                    }

                    if (flightIndex == Journeys.Count - 1)
                    {
                        GoAncillaryManager.Instance.IsCabinUpgradeChecked = false;
                        IsCabinUpgradeProcessable = true;
                    }
                    else if (UpgradeSegmentViewModels.Last().IsUpgraded == false)
                    {
                        return;
                    }
                }
                else
                {
                    // Reached when the cart holds as many upgrades as the discounted count, or
                    // when that count is negative. The discounted upgrades are subtracted from
                    // countInCart and a starting journey is chosen before cabins are re-added with
                    // a zero fee.
                    Journey departureJourney;
                    var journeys = Journeys;
                    var journeysCount = journeys.Count;
                    var discountedFreeUpgrades = GoAncillaryManager.Instance.CountDiscountedFreeUpgrades;
                    // When the discounts cover every journey, the run starts at the first journey
                    // and the discounted add is undone on the manager; otherwise it starts that
                    // many journeys from the end, e.g. 3 journeys and 1 discounted upgrade give
                    // Journeys[2], and the count is reset to 0.
                    if (journeysCount == discountedFreeUpgrades)
                    {
                        departureJourney = Journeys[0];
                        countInCart -= (int)discountedFreeUpgrades;
                        GoAncillaryManager.Instance.UndoDiscountedAdd();
                    }
                    else
                    {
                        countInCart -= (int)discountedFreeUpgrades;
                        departureJourney = Journeys[Journeys.Count - (int)discountedFreeUpgrades];
                        GoAncillaryManager.Instance.CountDiscountedFreeUpgrades = 0;
                    }

                    // Position of the starting journey, passed to AddCabinUpgrade and advanced
                    // after each journey is processed.
                    var index = journeys.IndexOf(departureJourney);

                    GoAncillaryManager.Instance.AddFeeCabinUpgrade(0);

                    // Each pass adds every upgrade of the journey's segments whose key is not yet
                    // among the cart's cabin keys, until countInCart reaches zero, then moves on
                    // to the next journey in the list.
                    while (countInCart > 0)
                    {
                        foreach (var cabinUpgrade in departureJourney.Segments.Items.SelectMany(x => x.Upgrades).ToList())
                        {
                            if (GoAncillaryManager.Instance.ShoppingCart.Cabins.Any(x => x.CabinKey == cabinUpgrade.UpgradeKey) == false)
                            {
                                var upgradeSegment = GetUpgradeSegment(departureJourney);
                                var segment = departureJourney.Segments?.Items?.FirstOrDefault(x => x.Origin == upgradeSegment.DepartureStation && x.ArrivalStation == upgradeSegment.ArrivalStation && (x.DepartureTime == upgradeSegment.DepartureTime));
                                // A 200 ms pause separates successive cart additions.
                                await Task.Delay(200);
                                GoAncillaryManager.Instance.AddCabinUpgrade(segment, index, cabinUpgrade.UpgradeKey); //Add fee as 0 and just add the cabin upgrade
                                countInCart--;

                                // On the last needed addition the discounted count is cleared to
                                // null and the checked flag reset; break leaves only the inner
                                // loop, and the while condition then ends the outer one.
                                if (countInCart == 0)
                                {
                                    GoAncillaryManager.Instance.CountDiscountedFreeUpgrades = null;
                                    GoAncillaryManager.Instance.IsCabinUpgradeChecked = false;

                                    if (flightIndex == Journeys.Count - 1)
                                    {                                        
                                        IsCabinUpgradeProcessable = true;
                                    }
                                    else if(UpgradeSegmentViewModels.Last().IsUpgraded == false)
                                    {
                                        return;
                                    }

                                    break;
                                }

                                continue;
                            }
                        }

                        // index advances even after the final addition, but departureJourney only
                        // changes while more cabins are still needed.
                        index++;
                        if (countInCart > 0)
                        {
                            departureJourney = journeys[index];
                        }
                    }
                    
                    //Set total ancillary due amount
                    for (var i = JourneyIndex; i <= flightIndex; i++)
                    {
                        // Summed after the re-adding loop, over the same JourneyIndex..flightIndex
                        // range as the other branches.
                        amountToBeDue += GoAncillaryManager.Instance.GetCabinUpgradeDueAmount(Journeys[i]);
                    }
                }
                // Passes the summed due amount to the manager, after the zero fee passed earlier
                // in each branch.
                GoAncillaryManager.Instance.AddFeeCabinUpgrade(amountToBeDue);

                // An upgraded last segment moves the page to the next journey: the index change
                // resets CurrentJourney, the view models are rebuilt for it and the bindings
                // refreshed. Otherwise the step is marked processable, so the next tap skips the
                // fee logic.
                if (UpgradeSegmentViewModels.LastOrDefault()?.IsUpgraded == true)
                {
                    JourneyIndex++;
                    UpgradeSegmentViewModels = createVmList();
                    OnPropertyChanged(nameof(HasCabinUpgrades));
                    OnPropertyChanged(nameof(UpgradeSegmentViewModels));
                    OnPropertyChanged(nameof(ContinueButtonText));
                    GoAncillaryManager.Instance.IsCabinUpgradeChecked = false;
                } 
                else
                {
                    GoAncillaryManager.Instance.IsCabinUpgradeChecked = false;
                    IsCabinUpgradeProcessable = true;
                }

            }
            
            await View.InvokeParentScrollTo(5000);

            // Navigation hinges on the button label: only the continue text, shown when
            // processable or past the last journey, leads to the next page.
            if (ContinueButtonText == GoResources.GetString("ContinueText"))
            {
                await View.NavigateToNextPage();
            }
        }

        /// <summary>
        /// Called through the JourneyIndex setter.
        /// </summary>
        protected virtual void SetCurrentJourney()
        {
            if (JourneyIndex < 0)
            {
                return; //-1 means the page has not been initialized
            }


            // An index at or beyond the list end leaves CurrentJourney unchanged, e.g. after
            // JourneyIndex++ past the last journey.
            if (JourneyIndex < Journeys.Count)
            {
                CurrentJourney = Journeys[JourneyIndex];
            }

            // Reaching the last journey marks the step processable, which switches
            // ContinueButtonText to the continue text.
            if (CurrentJourney == Journeys.LastOrDefault())
            {
                IsCabinUpgradeProcessable = true;
            }


            OnPropertyChanged(nameof(ContinueButtonText));
        }


        /// <summary>
        /// The availability entry of the journey, matched by its departure and arrival stations as
        /// in createVmList.
        /// </summary>
        private UpgradeSegment GetUpgradeSegment(Journey journey)
        {
            // Yields the default value when no availability entry matches.
            return UpgradeSegments.FirstOrDefault(x => x.ArrivalStation == journey.ArrivalStation && x.DepartureStation == journey.DepartureStation);
        }

        /// <summary>
        /// Builds the segment view models for CurrentJourney from the availability in
        /// UpgradeSegments.
        /// </summary>
        private List<GoUpgradeCabinSegmentViewModel> createVmList()
        {
            var vmList = new List<GoUpgradeCabinSegmentViewModel>();
            // Without availability or a current journey, the manager's bought upgrades list itself
            // is returned, or a new empty list when it is null.
            if (UpgradeSegments == null || CurrentJourney == null)
            {
                if(GoAncillaryManager.Instance.BoughtCabinUpgrades == null)
                {
                    return new List<GoUpgradeCabinSegmentViewModel>();
                }
                else
                {
                    return GoAncillaryManager.Instance.BoughtCabinUpgrades;
                }
                
            }            

            var current = CurrentJourney;
            foreach (var segment in UpgradeSegments)
            {
                // Only availability entries for the current journey's route, by departure and
                // arrival stations, are used.
                if (segment.ArrivalStation != current.ArrivalStation || segment.DepartureStation != current.DepartureStation)
                {
                    continue;
                }

                // The route entry is tied to an actual flight segment by origin, arrival station
                // and departure time; entries with no such segment are skipped.
                var currentSegment = current?.Segments?.Items?.FirstOrDefault(x =>
                    x.Origin == segment.DepartureStation && x.ArrivalStation == segment.ArrivalStation &&
                    x.DepartureTime == segment.DepartureTime);

                if (currentSegment == null)
                {
                    continue;
                }

                
                // Upgrade state, sell key and cancellability are computed per segment, so every
                // upgrade of this segment shares them.
                var isUpgraded = checkIfUpgraded(currentSegment);
                string segmentKey = currentSegment?.SellKey;
                var isCancellable = determineIfCanBeCancelled(currentSegment);

                foreach (var upgrade in segment.Upgrades)
                {
                    var vm = new GoUpgradeCabinSegmentViewModel
                    {
                        UpgradeSegment = segment,
                        UpgradeKey = upgrade.UpgradeKey,
                        SegmentKey = segmentKey,
                        IsUpgraded = isUpgraded,
                        UpgradeCabinPage = View,
                        ParentJourney = current,
                        IsCancellable = isCancellable
                    };

                    if (vmList != null)
                    {
                        // Only the first upgrade for each segment sell key is added, so the list
                        // holds one view model per segment, carrying the first upgrade's key.
                        if (!vmList.Exists(e => e.SegmentKey == currentSegment.SellKey))
                        {
                            vmList.Add(vm);
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        vmList.Add(vm);
                    }
                    
                }
            }

            return vmList;
        }

        /// <summary>
        /// A segment is cancellable unless a bought upgrade has the same departure and arrival
        /// stations; a null segment or no bought list counts as cancellable.
        /// </summary>
        bool determineIfCanBeCancelled(global::MelnoRia.Services.DllCode.MobileViewModels.Models.Segment currentSegment)
        {
            if(currentSegment ==null || GoAncillaryManager.Instance?.BoughtCabinUpgrades == null)
            {
                return true;
            }

            
            return !GoAncillaryManager.Instance.BoughtCabinUpgrades.Any(x => x.DepartureStation == currentSegment.DepartureStation && x.ArrivalStation == currentSegment.ArrivalStation);
        }

        bool checkIfUpgraded(global::MelnoRia.Services.DllCode.MobileViewModels.Models.Segment segment)
        {
            // True only when every fare's class of service differs from its fare class of service;
            // an empty fare list yields true because TrueForAll holds vacuously, and a null
            // anywhere in the chain yields false.
            return segment?.Fares?.Items?.TrueForAll(x => x.ClassOfService != x.FareClassOfService) ?? false;
        }

        /// <summary>
        /// Resets the page to its uninitialized state.
        /// </summary>
        void clearValues()
        {
            UpgradeSegmentViewModels = new List<GoUpgradeCabinSegmentViewModel>();
            // This setter rebuilds UpgradeSegmentViewModels; during construction CurrentJourney is
            // still null, so the manager's bought upgrades list or a new empty one replaces the
            // empty list just assigned.
            UpgradeSegments = new List<UpgradeSegment>();
            // -1 keeps SetCurrentJourney from selecting a journey until Init sets a real index.
            JourneyIndex = -1;
        }

        #endregion
    }
}
