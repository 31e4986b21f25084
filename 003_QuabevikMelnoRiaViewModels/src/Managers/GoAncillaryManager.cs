using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.ViewModels.Models;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using BookingService = MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.BookingService;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    /// <summary>
    /// Deals with all Ancillaries use cases
    /// </summary>
    public partial class GoAncillaryManager : BaseManager
    {
        #region Fields
        #region Static Fields
        /// <summary>
        /// Ssr Prices
        /// </summary>
        private static Dictionary<string, decimal> _bagSsrPrices = new Dictionary<string, decimal>();
        /// <summary>
        /// Weapon and meal prices are keyed by SSR code like the bag prices above. Being static,
        /// they are shared by every instance rather than held per booking.
        /// </summary>
        private static Dictionary<string, decimal> _weaponSsrPrices = new Dictionary<string, decimal>();
        /// <summary>
        /// Meal SSR prices keyed by SSR code. Being static, this map outlives any one booking
        /// unless something empties it.
        /// </summary>
        private static Dictionary<string, decimal> _mealsSsrPrices = new Dictionary<string, decimal>();

        /// <summary>
        /// Go Ancillary singleton instance
        /// </summary>
        private static GoAncillaryManager _instance;
        #endregion

        #region Private Fields
        #region IOC Classes
        /// <summary>
        /// Mobile services data mapper
        /// </summary>
        private readonly IClassMapping _dataMapper;

        /// <summary>
        /// The go resources
        /// </summary>
        private IResources _goResources;

        /// <summary>
        /// Indicates if weapons are initialized
        /// </summary>
        private bool _isPurchasedWeaponsInitialized;

        /// <summary>
        /// Indicates if priority check ins are initialized
        /// </summary>
        private bool _isPurchasedPriorityCheckInsInitialized;

        /// <summary>
        /// Indicates if cancel protecrt ins are initialized
        /// </summary>
        private bool _isPurchasedCancelProtectInitialized;

        /// <summary>
        /// Indicates if paid lounge are initialized
        /// </summary>
        private bool _isPurchasedPaidLoungeInitialized;

        /// <summary>
        /// Resource service
        /// </summary>
        private readonly IGoResourceService _goResourceService;

        /// <summary>
        /// The go seat map service
        /// </summary>
        private IGoSeatMapService _goSeatMapService;

        /// <summary>
        /// Indicates if bags are initialized
        /// </summary>
        private bool _isPurchasedBagsInitialized;
        /// <summary>
        /// Unit prices for the single-code ancillaries: priority check-in, cancellation protection,
        /// paid lounge and priority boarding.
        /// </summary>
        private decimal _prioritySsrPrice;
        private decimal _CancelProtectSsrPrice;
        private decimal _PaidLoungeSsrPrice;
        private decimal _PBSsrPrice;
        /// <summary>
        /// Set once priority boarding purchases have been loaded, in the same way as the other
        /// _isPurchased...Initialized flags.
        /// </summary>
        private bool _isPurchasedPBInitialized;
        #endregion
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Shows whether the meal page has already had its values set for the current booking.
        /// </summary>
        public bool HasSetMealPageValues { get; set; }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static GoAncillaryManager Instance
        {
            // The instance is created on first access and then reused. Every caller, including the
            // message subscriptions made in the constructor, therefore works on the same object.
            get
            {
                // Clear() does not reset this field. Booking resets empty the state of the cached
                // instance rather than replacing it.
                if (_instance == null)
                {
                    // Resolved through the IOC container. The constructor and the dependency
                    // lookups below run only on this first resolve.
                    _instance = IOCHelper.Instance.Resolve<GoAncillaryManager>("");
                }
                // After the first call this always returns the same cached object.
                return _instance;
            }
        }


        /// <summary>
        /// Gets or sets the available cabin upgrades
        /// </summary>
        /// <value>
        /// The available cabin upgrades.
        /// </value>
        public List<UpgradeSegment> UpgradeCabinAvailability { get; set; } = new List<UpgradeSegment>();

        /// <summary>
        /// Gets or sets the cabin upgrade meal codes.
        /// </summary>
        /// <value>
        /// The cabin upgrade meal codes.
        /// </value>
        public List<string> CabinUpgradeMealCodes { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the cabin upgrades bought
        /// </summary>
        /// <value>
        /// The cabin upgrades bought.
        /// </value>
        public List<GoUpgradeCabinSegmentViewModel> BoughtCabinUpgrades { get; set; } = new List<GoUpgradeCabinSegmentViewModel>();

        /// <summary>
        /// The bag ssr list.
        /// </summary>
        /// <value>
        /// The xc ssr list.
        /// </value>
        public static List<string> BagSsrList = new List<string> { "XC05", "XC10", "XC15", "XC30", "IN08", "IN10", "IN15", "IN30" };

        /// <summary>
        /// The priority baggage ssr code.
        /// </summary>
        /// <value>
        /// The priority baggage ssr code.
        /// </value>
        public static string PriorityBaggageCode = (string)Application.Current.Resources["PriorityBaggageCode"];

        /// <summary>
        /// The cancellation protection ssr code.
        /// </summary>
        /// <value>
        /// The cancellation protection ssr code.
        /// </value>
        public static string CancelProtectionCode = (string)Application.Current.Resources["CancelProtectionCode"];

        /// <summary>
        /// The cabin upgrade code.
        /// </summary>
        public static string CabinUpgradeCode = "GMU";

        /// <summary>
        /// Gets or sets the supplied junoney xc baggage journeys.
        /// </summary>
        /// <value>
        /// The xc baggage journeys.
        /// </value>
        public List<PassengerBagJourneyViewModel> PreviouslyAddedBagJourneys { get; set; } = new List<PassengerBagJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought xc bags.
        /// </summary>
        /// <value>
        /// The bought xc bags.
        /// </value>
        public List<PassengerBagJourneyViewModel> PurchasedBagJourneys { get; set; } = new List<PassengerBagJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought xc bags.
        /// </summary>
        /// <value>
        /// The bought xc bags.
        /// </value>
        public List<List<PassengerSsrAvailability>> PurchasedBags { get; set; } = new List<List<PassengerSsrAvailability>>();

        /// <summary>
        /// Represents the ssr codes and their booking journey to cater for refunds
        /// </summary>
        /// <value>
        /// The SSR bag prices container.
        /// </value>
        public Dictionary<string, decimal> SsrBagPricesContainer { get; set; } = new Dictionary<string, decimal>();

        /// <summary>
        /// Gets or sets the xc baggage journeys.
        /// </summary>
        /// <value>
        /// The xc baggage journeys.
        /// </value>
        public List<PassengerBagJourneyViewModel> BagJourneys { get; set; } = new List<PassengerBagJourneyViewModel>();

        /// <summary>
        /// The meals segment index.
        /// </summary>
        /// <value>
        /// The meals segment index.
        /// </value>
        public int MealsSegmentIndex;

        /// <summary>
        /// Gets or sets the supplied junoney meals journeys.
        /// </summary>
        /// <value>
        /// The meals journeys.
        /// </value>
        public List<PassengerMealsSegmentViewModel> PreviouslyAddedMealsJourneys { get; set; } = new List<PassengerMealsSegmentViewModel>();

        /// <summary>
        /// Gets or sets the bought meals journeys.
        /// </summary>
        /// <value>
        /// The bought meals journeys.
        /// </value>
        public List<PassengerMealsSegmentViewModel> PurchasedMealsSegments { get; set; } = new List<PassengerMealsSegmentViewModel>();

        /// <summary>
        /// Gets or sets the meals.
        /// </summary>
        /// <value>
        /// The meals segments.
        /// </value>
        public List<PassengerMealsSegmentViewModel> MealsSegments { get; set; } = new List<PassengerMealsSegmentViewModel>();

        /// <summary>
        /// Gets or sets the bought meals segments.
        /// </summary>
        /// <value>
        /// The bought meals items.
        /// </value>
        public List<List<PassengerSsrAvailability>> PurchasedMeals { get; set; } = new List<List<PassengerSsrAvailability>>();

        /// <summary> 
        /// The meals ssr list.
        /// </summary> 
        /// <value> 
        /// The meals ssr list. 
        /// </value> 
        public static List<string> MealsSsrList =  new List<string> { "FEST", "GCNV", "GCVG", "JNML", "OLNB", "OLNS", "OLSC", "OLVB", "OLVS", "SAVO", "SUNV", "SUVG", "SWNV", "SWVG", "GBPX", "GVPX", "GVLM", "GBLM", "PMVG", "PMNV", "SSNV", "SSVG", "KDML", "CCOB", "CNBF"};

        /// <summary>
        /// The meals ssr display names.
        /// </summary>
        /// <value>
        /// The meals ssr display names.
        /// </value>
        public static Dictionary<string, string> MealsSsrDisplayNames = new Dictionary<string, string>
        {
            {"FEST", "Festive Meal"}, { "GCNV", "All Day Non VEG Combo Meal"}, {"GCVG","All Day VEG Combo Meal"}, {"JNML","Jain Sandwich"},
            {"OLNB","Non VEG SUB and Coke"}, {"OLNS","Non VEG Sandwich and Coke"}, {"OLSC","Samosa and Chai"},
            {"OLVB","VEG SUB and Coke"}, {"OLVS","VEG Sandwich and Coke"}, {"SAVO","Samosa Savory"},
            {"SUNV","Non VEG SUB Roll"}, {"SUVG","VEG SUB Roll"}, {"SWNV","Non VEG Sandwich"},
            {"SWVG","VEG Sandwich"}, {"GBPX","Generic Meal"}, {"GVPX","Generic Meal"}, {"GBLM","Generic Meal"},
            {"GVLM","Generic Meal"}, {"PMVG","Veg Tortilla + Coke"}, {"PMNV","NVeg Tortilla + Coke"}, {"SSVG","Smart Snack Veg"}, {"SSNV","Smart Snack NV"},
            {"KDML","Smart Kid Bag (no meal)"}, {"CCOB","Celebration Cake On Board"},{"CNBF","Continental Meal"}
        };

        /// <summary>
        /// The ssr display names.
        /// </summary>
        /// <value>
        /// The ssr display names.
        /// </value>
        public static Dictionary<string, string> SsrDisplayNames = new Dictionary<string, string>
        {
            {"XC03","Bags 3kg"}, {"XC05","Bags 5kg"}, {"XC10","Bags 10kg"}, {"XC15","Bags 15kg"},
            {"XC20","Bags 20kg"}, {"XC30","Bags 30kg"}, {"XC25","Bags 25kg"},
            {"IN08","INT Bags 8kg"}, {"IN10","INT Bags 10kg"},  {"IN15","INT Bags 15kg"}, {"IN30","INT Bags 30kg"},
            {"PRIO","Priority Check-In"}, {"XPRO","Cancellation Protection"}, {"DLNG","Lounge"},{"ILNG","Lounge"}, { "PRBD","Priority Boarding" }
        };

        /// <summary>
        /// The weapons ssr list.
        /// </summary>
        /// <value>
        /// The weapons ssr list.
        /// </value>
        public static List<string> WeaponsSsrList = new List<string> { "WPNN" };

        /// <summary>
        /// Gets or sets the supplied junoney weapon journeys.
        /// </summary>
        /// <value>
        /// The weapon journeys.
        /// </value>
        public List<PassengerWeaponJourneyViewModel> WeaponJourneys { get; set; } = new List<PassengerWeaponJourneyViewModel>();

        /// <summary>
        /// Gets or sets the supplied junoney weapon journeys.
        /// </summary>
        /// <value>
        /// The weapon journeys.
        /// </value>
        public List<PassengerWeaponJourneyViewModel> PreviouslyAddedWeaponJourneys { get; set; } = new List<PassengerWeaponJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought weapons journeys.
        /// </summary>
        /// <value>
        /// The bought weapon journeys.
        /// </value>
        public List<PassengerWeaponJourneyViewModel> PurchasedWeaponJourneys { get; set; } = new List<PassengerWeaponJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought weapons journeys.
        /// </summary>
        /// <value>
        /// The bought weapon journeys.
        /// </value>
        public List<List<PassengerSsrAvailability>> PurchasedWeapons { get; set; } = new List<List<PassengerSsrAvailability>>();

        /// <summary>
        /// Gets or sets the priority check-in journeys.
        /// </summary>
        /// <value>
        /// The priority check-in journeys.
        /// </value>
        public List<PassengerPriorityCheckinJourneyViewModel> PriorityCheckInJourneys { get; set; } = new List<PassengerPriorityCheckinJourneyViewModel>();

        /// <summary>
        /// Gets or sets the previously added priority check-in journeys.
        /// </summary>
        /// <value>
        /// The previously added priority check-in journeys.
        /// </value>
        public List<PassengerPriorityCheckinJourneyViewModel> PreviouslyAddedPriorityCheckInJourneys { get; set; } = new List<PassengerPriorityCheckinJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought priority check-in journeys.
        /// </summary>
        /// <value>
        /// The bought priority check-in journeys.
        /// </value>
        public List<PassengerPriorityCheckinJourneyViewModel> PurchasedPriorityCheckInJourneys { get; set; } = new List<PassengerPriorityCheckinJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought priority check-ins.
        /// </summary>
        /// <value>
        /// The bought priority check-ins.
        /// </value>
        public List<List<PassengerSsrAvailability>> PurchasedPriorityCheckIns { get; set; } = new List<List<PassengerSsrAvailability>>();

        /// <summary>
        /// Gets or sets the cancellation protection journeys.
        /// </summary>
        /// <value>
        /// The cancellation protection journeys.
        /// </value>
        public List<PassengerCancelProtectJourneyViewModel> CancelProtectJourneys { get; set; } = new List<PassengerCancelProtectJourneyViewModel>();

        /// <summary>
        /// Gets or sets the previously added cancellation protection journeys.
        /// </summary>
        /// <value>
        /// The previously added cancellation protection journeys.
        /// </value>
        public List<PassengerCancelProtectJourneyViewModel> PreviouslyAddedCancelProtectJourneys { get; set; } = new List<PassengerCancelProtectJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought cancellation protection journeys.
        /// </summary>
        /// <value>
        /// The bought cancellation protection journeys.
        /// </value>
        public List<PassengerCancelProtectJourneyViewModel> PurchasedCancelProtectJourneys { get; set; } = new List<PassengerCancelProtectJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought cancellation protection.
        /// </summary>
        /// <value>
        /// The bought cancellation protection.
        /// </value>
        public List<List<PassengerSsrAvailability>> PurchasedCancelProtect { get; set; } = new List<List<PassengerSsrAvailability>>();

        /// <summary>
        /// Gets or sets the Lounge segments.
        /// </summary>
        /// <value>
        /// The PaidLounge segments.
        /// </value>
        public List<PassengerPaidLoungeJourneyViewModel> PaidLoungeSegments { get; set; } = new List<PassengerPaidLoungeJourneyViewModel>();

        /// <summary>
        /// Gets or sets the supplied junoney Lounge journeys.
        /// </summary>
        /// <value>
        /// The PaidLounge journeys.
        /// </value>
        public List<PassengerPaidLoungeJourneyViewModel> PreviouslyAddedPaidLoungeSegments { get; set; } = new List<PassengerPaidLoungeJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought Lounge segments.
        /// </summary>
        /// <value>
        /// The bought PaidLounge segments.
        /// </value>
        public List<PassengerPaidLoungeJourneyViewModel> PurchasedPaidLoungeSegments { get; set; } = new List<PassengerPaidLoungeJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought Lounge access.
        /// </summary>
        /// <value>
        /// The bought PaidLounge access.
        /// </value>
        public List<List<PassengerSsrAvailability>> PurchasedPaidLounge { get; set; } = new List<List<PassengerSsrAvailability>>();

        /// <summary>
        /// Gets or sets the xc pb journeys.
        /// </summary>
        /// <value>
        /// The xc pb journeys.
        /// </value>
        public List<PassengerPBJourneyViewModel> PBJourneys { get; set; } = new List<PassengerPBJourneyViewModel>();

        /// <summary>
        /// Gets or sets the supplied junoney xc pb journeys.
        /// </summary>
        /// <value>
        /// The xc pb journeys.
        /// </value>
        public List<PassengerPBJourneyViewModel> PreviouslyAddedPBJourneys { get; set; } = new List<PassengerPBJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought xc pb.
        /// </summary>
        /// <value>
        /// The bought xc pb.
        /// </value>
        public List<PassengerPBJourneyViewModel> PurchasedPBJourneys { get; set; } = new List<PassengerPBJourneyViewModel>();

        /// <summary>
        /// Gets or sets the bought xc pb.
        /// </summary>
        /// <value>
        /// The bought xc pb.
        /// </value>
        public List<List<PassengerSsrAvailability>> PurchasedPB { get; set; } = new List<List<PassengerSsrAvailability>>();

        /// <summary>
        /// The unknown seat group colors.
        /// </summary>
        /// <value>
        /// The unknown seat group colors.
        /// </value>
        public static List<GoUnknownSeatGroupColor> UnknownSeatGroupColors = new List<GoUnknownSeatGroupColor>();

        /// <summary>
        /// Gets or sets the removed ssr.
        /// </summary>
        /// <value>
        /// The removed ssr.
        /// </value>
        public List<string> RemovedSSR { get; set; } = new List<string>();

        /// <summary>
        /// The priority boarding SSR code. It matches the "PRBD" entry in SsrDisplayNames, so the
        /// code and its display name must be changed together.
        /// </summary>
        public static string PBSSRCode = "PRBD";

        /// <summary>
        /// Gets or sets the profile refreshments.
        /// </summary>
        /// <value>
        /// The profile refreshments.
        /// </value>
        public List<Preference> profileRefreshments { get; set; } = new List<Preference>();
        /// <summary>
        /// Gets or sets the previously assigned seats.
        /// </summary>
        /// <value>
        /// The previously assigned seats.
        /// </value>
        public virtual List<GoPassengerSeat> PreviouslyAssignedSeats { get; set; } = new List<GoPassengerSeat>();
        /// <summary>
        /// Gets or sets the committed purchased seats.
        /// </summary>
        /// <value>
        /// The committed purchased seats.
        /// </value>
        public virtual List<GoPassengerSeat> CommittedPurchasedSeats { get; set; } = new List<GoPassengerSeat>();

        /// <summary>
        /// Gets or sets the unassigned seats.
        /// </summary>
        /// <value>
        /// The unassigned seats.
        /// </value>
        public virtual List<GoPassengerSeat> UnassignedSeats { get; set; } = new List<GoPassengerSeat>();

        /// <summary>
        /// Gets or sets the currrently selected seats.
        /// </summary>
        /// <value>
        /// The currrently selected seats.
        /// </value>
        public virtual List<GoPassengerSeat> SelectedSeats { get; set; } = new List<GoPassengerSeat>();

        /// <summary> 
        /// Gets or sets a value indicating whether the user has visited the refreshment from the settings or not. 
        /// </summary> 
        /// <value> 
        ///   <c>true</c> if refreshments visited; otherwise, <c>false</c>. 
        /// </value> 
        public bool VisitedRefreshment { get; set; } = false;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes the static members of the <see cref="GoAncillaryManager" /> class.
        /// </summary>
        static GoAncillaryManager()
        {
            // The static constructor runs before any member of this type is first used. The
            // "UnknownSeatGroupColors" resource must therefore already exist as a string array in
            // application resources. If it is missing or has another type, the cast gives null and
            // the loop below throws, which leaves the type unusable.
            var seatGroupColorList = Application.Current.Resources["UnknownSeatGroupColors"] as string[];
            // Colors are added in resource order, so list positions follow the order in the
            // resource array.
            foreach (var color in seatGroupColorList)
            {
                // Each color is wrapped in its own GoUnknownSeatGroupColor entry. The list is
                // static and filled once per process.
                UnknownSeatGroupColors.Add(new GoUnknownSeatGroupColor
                {
                    SeatGroupColor = color
                });
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GoAncillaryManager" /> class.
        /// </summary>
        public GoAncillaryManager()
        {
            // Each of these services must be registered with DependencyService before the instance
            // is first resolved, or the field holds whatever Get returns for an unregistered type.
            _dataMapper = DependencyService.Get<IClassMapping>();
            _goResources = DependencyService.Get<IResources>();
            _goResourceService = DependencyService.Get<IGoResourceService>();
            _goSeatMapService = DependencyService.Get<IGoSeatMapService>();

            // Both subscriptions use this instance as subscriber. A cleared booking from
            // BookingManager or a reset from BookingService empties the ancillary state here as
            // well, so no stale selections carry over to the next booking.
            MessagingCenter.Subscribe<BookingManager>(this, "Booking_Manager_Clear", (manager) =>
                         {
                             // Runs on every "Booking_Manager_Clear" message for as long as the
                             // instance lives. The subscription is never removed in the shown
                             // code.
                             Clear();
                         });

            // This second subscription makes a service-level booking reset clear the same state as
            // a manager-level clear.
            MessagingCenter.Subscribe<BookingService>(this, "Booking_Reset", (service) =>
            {
                Clear();
            });
        }
        #endregion

        #region Private Methods

        #region Journey Bag Methods
        /// <summary>
        /// Adds the previously added bags.
        /// </summary>
        private void addPreviouslyAddedBags(int journeyIndex, string passengerKey, PassengerBagsViewModel passengerBags)
        {
            // Nothing is added when there is no prior bag data or no passenger key. The target
            // passenger view model is then left as it was.
            if (PreviouslyAddedBagJourneys == null || !PreviouslyAddedBagJourneys.Any() || string.IsNullOrEmpty(passengerKey))
            {
                return;
            }
            // A journey index past the end of the stored journeys is ignored rather than treated
            // as an error. The index must still be non-negative for the indexer.
            if (PreviouslyAddedBagJourneys.Count > journeyIndex)
            {
                // Journeys are matched by position, so the index must use the same journey order
                // as PreviouslyAddedBagJourneys.
                var journey = PreviouslyAddedBagJourneys[journeyIndex];
                if (journey != null)
                {
                    // Passenger keys are compared with an exact, case-sensitive string match. If
                    // two entries share a key, only the first is used.
                    var passengerBag = journey.PassengerBags.FirstOrDefault(pb => pb.PassengerKey.Equals(passengerKey));
                    if (passengerBag == null)
                    {
                        return;
                    }
                    // Each previously added bag is wrapped in a new BagSelectionViewModel. Items
                    // are appended, so calling this twice for the same passenger adds them twice.
                    foreach (var bag in passengerBag.PreviouslyAddedBags)
                    {
                        passengerBags.PreviouslyAddedBags.Add(new BagSelectionViewModel(bag));
                    }
                }
            }
        }


        /// <summary>
        /// Adds the purchased bags.
        /// </summary>
        private void addPurchasedBags(int journeyIndex, string passengerKey, PassengerBagsViewModel passengerBags)
        {
            // Same guards as for previously added bags. With no purchase data or no key, the
            // passenger's purchased list is left untouched.
            if (PurchasedBagJourneys == null || !PurchasedBagJourneys.Any() || string.IsNullOrEmpty(passengerKey))
            {
                return;
            }
            // An out-of-range journey index adds nothing.
            if (PurchasedBagJourneys.Count > journeyIndex)
            {
                // Looked up by position in PurchasedBagJourneys, so journey order must match the
                // caller's index.
                var journey = PurchasedBagJourneys[journeyIndex];
                if (journey != null)
                {
                    // Uses the first passenger entry with an exactly equal key.
                    var passengerBag = journey.PassengerBags.FirstOrDefault(pb => pb.PassengerKey.Equals(passengerKey));
                    if (passengerBag == null)
                    {
                        return;
                    }
                    foreach (var bag in passengerBag.PurchasedBags)
                    {
                        // The source bag in PurchasedBagJourneys has its count reset before it is
                        // wrapped. Bags that are already paid for then start with no pending
                        // selection, and the stored purchase data itself is changed.
                        bag.SelectedCount = 0;
                        // Appended, not replaced, so repeated calls duplicate entries.
                        passengerBags.PurchasedBags.Add(new BagSelectionViewModel(bag));
                    }
                }
            }
        }
        #endregion Journey Bag Methods

        #region Check-In Methods
        /// <summary>
        /// Adds the previously added check ins.
        /// </summary>
        private void addPreviouslyAddedCheckIns(int journeyIndex, string passengerKey, PassengerPriorityCheckInsViewModel passengerCheckIns)
        {
            // With no prior check-in data or an empty passenger key, nothing is added.
            if (PreviouslyAddedPriorityCheckInJourneys == null || !PreviouslyAddedPriorityCheckInJourneys.Any() || string.IsNullOrEmpty(passengerKey))
            {
                return;
            }

            // Journey indexes beyond the stored list are skipped silently.
            if (PreviouslyAddedPriorityCheckInJourneys.Count > journeyIndex)
            {
                var journey = PreviouslyAddedPriorityCheckInJourneys[journeyIndex];
                if (journey != null)
                {
                    // Unlike the purchased variant below, this lookup has no null-conditional. It
                    // expects PassengerPriorityCheckIns to be set on every stored journey.
                    var passengerPriorityCheckIn = journey.PassengerPriorityCheckIns.FirstOrDefault(pb => pb.PassengerKey.Equals(passengerKey));
                    if (passengerPriorityCheckIn == null)
                    {
                        return;
                    }

                    // Each prior check-in is wrapped in a new PriorityCheckInSelectionViewModel
                    // and appended to the passenger's list.
                    foreach (var purchaisedPriorityCheckIn in passengerPriorityCheckIn.PreviouslyAddedPriorityCheckIns)
                    {
                        passengerCheckIns.PreviouslyAddedPriorityCheckIns.Add(new PriorityCheckInSelectionViewModel(purchaisedPriorityCheckIn));
                    }
                }
            }
        }

        /// <summary>
        /// Adds the purchased priority Check-Ins.
        /// </summary>
        private void addPurchasedPriorityCheckIns(int journeyIndex, string passengerKey, PassengerPriorityCheckInsViewModel passengerPriorityCheckIns)
        {
            // Returns without change when there is no purchased check-in data or no passenger key.
            if (PurchasedPriorityCheckInJourneys == null || !PurchasedPriorityCheckInJourneys.Any() || string.IsNullOrEmpty(passengerKey))
            {
                return;
            }
            // Skips journey indexes that are not in the purchased list.
            if (PurchasedPriorityCheckInJourneys.Count > journeyIndex)
            {
                var journey = PurchasedPriorityCheckInJourneys[journeyIndex];
                if (journey != null)
                {
                    // The null-conditional turns a journey without a passenger list into a null
                    // result, and so into the early return below.
                    var passengerPriorityCheckIn = journey.PassengerPriorityCheckIns?.FirstOrDefault(pb => pb.PassengerKey.Equals(passengerKey));
                    if (passengerPriorityCheckIn == null)
                    {
                        return;
                    }
                    // Purchased check-ins are copied as they are. Unlike bags and weapons, their
                    // SelectedCount is not reset here.
                    foreach (var bag in passengerPriorityCheckIn.PurchasedPriorityCheckIns)
                    {
                        passengerPriorityCheckIns.PurchasedPriorityCheckIns.Add(new PriorityCheckInSelectionViewModel(bag));
                    }
                }
            }
        }

        #endregion Check-In Methods  

        #region Weapons Methods
        /// <summary>
        /// Adds the previously added weapons.
        /// </summary>
        private void addPreviouslyAddedWeapons(int journeyIndex, string passengerKey, PassengerWeaponsViewModel passengerWeapons)
        {
            // With no prior weapon data or an empty passenger key, the passenger's weapons are
            // left unchanged.
            if (PreviouslyAddedWeaponJourneys == null || !PreviouslyAddedWeaponJourneys.Any() || string.IsNullOrEmpty(passengerKey))
            {
                return;
            }
            // Journey indexes beyond the stored list add nothing.
            if (PreviouslyAddedWeaponJourneys.Count > journeyIndex)
            {
                var journey = PreviouslyAddedWeaponJourneys[journeyIndex];
                if (journey != null)
                {
                    // Takes the first passenger entry whose key matches exactly.
                    var passengerWeapon = journey.PassengerWeapons.FirstOrDefault(pb => pb.PassengerKey.Equals(passengerKey));
                    if (passengerWeapon == null)
                    {
                        return;
                    }
                    foreach (var weapon in passengerWeapon.PreviouslyAddedWeapons)
                    {
                        // Previously added weapons are always marked removable. This flag is set
                        // on the stored source object before it is wrapped.
                        weapon.CanBeRemoved = true;
                        passengerWeapons.PreviouslyAddedWeapons.Add(new WeaponSelectionViewModel(weapon));
                    }
                }
            }
        }


        /// <summary>
        /// Adds the purchased weapons.
        /// </summary>
        private void addPurchasedWeapons(int journeyIndex, string passengerKey, PassengerWeaponsViewModel passengerWeapons)
        {
            // Returns without change when there is no purchased weapon data or no passenger key.
            if (PurchasedWeaponJourneys == null || !PurchasedWeaponJourneys.Any() || string.IsNullOrEmpty(passengerKey))
            {
                return;
            }
            // Journey indexes outside the purchased list are ignored.
            if (PurchasedWeaponJourneys.Count > journeyIndex)
            {
                var journey = PurchasedWeaponJourneys[journeyIndex];
                if (journey != null)
                {
                    // Exact, case-sensitive key match; the first entry wins.
                    var passengerWeapon = journey.PassengerWeapons.FirstOrDefault(pb => pb.PassengerKey.Equals(passengerKey));
                    if (passengerWeapon == null)
                    {
                        return;
                    }
                    foreach (var weapon in passengerWeapon.PurchasedWeapons)
                    {
                        // Removability of purchased weapons depends on what the target passenger
                        // already holds in PreviouslyAddedWeapons. addPreviouslyAddedWeapons must
                        // therefore run first for the same passenger and journey. Otherwise the
                        // count is zero and every purchased weapon is marked not removable.
                        if (passengerWeapons.PreviouslyAddedWeapons.Count > 0)
                        {
                            weapon.CanBeRemoved = true;
                        }
                        else
                        {
                            // A passenger with no previously added weapons cannot remove purchased
                            // ones.
                            weapon.CanBeRemoved = false;
                        }
                        // As with bags, the pending selection count is cleared on the stored
                        // weapon before it is wrapped and appended.
                        weapon.SelectedCount = 0;
                        passengerWeapons.PurchasedWeapons.Add(new WeaponSelectionViewModel(weapon));
                    }
                }
            }
        }
        #endregion Weapons Methods

        #endregion Private Methods
    }
}
