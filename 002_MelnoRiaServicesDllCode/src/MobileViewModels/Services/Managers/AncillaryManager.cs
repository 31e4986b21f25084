/*
 * Holds the app-wide ancillary state for a booking, reached through one lazily created shared
 * instance: bag selections per journey, seat lists, seat maps, SSR availability and cabin-upgrade
 * availability. Clear resets every one of these collections to empty except
 * CommittedPurchasedSeats. UpdatePurchasedBags merges the deselected and selected bags into the
 * purchased bags, one journey at a time, and writes the result into BookingManager's shopping
 * cart. GetSegmentSsrKeysByPassenger finds a check-in journey by sell key and collects SSR keys
 * per segment, either from the offered availability or from the SSRs already on the passenger's
 * segments. The auto-assign methods check their inputs before handing off to SeatMapService.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using PassengerSSR = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerSsr;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class AncillaryManager : BaseManager
    {
        List<SeatMap> _seatMaps;

        /// <summary>
        /// Created by the first read of Instance and returned by every later read.
        /// </summary>
        static AncillaryManager _instance;

        public static AncillaryManager Instance
        {
            get
            {
                return _instance
                    ?? (_instance = new AncillaryManager());
            }
        }

        /// <summary>
        /// The outer index is the journey index that UpdatePurchasedBags walks, and each inner list
        /// holds that journey's per-passenger SSR availability; the other bag lists below use the
        /// same shape.
        /// </summary>
        public virtual List<List<PassengerSsrAvailability>> SelectedBags { get; set; }

        public virtual List<List<PassengerSsrAvailability>> DeselectedBags { get; set; }

        public virtual List<List<PassengerSsrAvailability>> PurchasedBags { get; set; }

        public virtual List<List<PassengerSsrAvailability>> PreviouslyPurchasedBags { get; set; }

        public virtual SsrAvailability SsrAvailability { get; set; }

        public virtual List<PassengerSSR> PurchasedSSRS { get; set; }

        public virtual List<PassengerSeat> SelectedSeats { get; set; } = new List<PassengerSeat>();

        public virtual AssignedSeats AssignedSeats { get; set; } = new AssignedSeats();

        public virtual List<PassengerSeat> PreviouslyAssignedSeats { get; set; } = new List<PassengerSeat>();

        public virtual List<PassengerSeat> CommittedPurchasedSeats { get; set; } = new List<PassengerSeat>();

        public virtual List<PassengerSeat> UnassignedSeats { get; set; } = new List<PassengerSeat>();

        public virtual List<SeatMap> SeatMaps
        {
            get { return _seatMaps; }
            set { _seatMaps = value; }
        }

        public virtual List<MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.UpgradeSegment> UpgradeCabinAvailability { get; set; } = new List<DllCode.MobileServices.DotRezApi.Models.UpgradeSegment>();

        /// <summary>
        /// Each collection is replaced with a new empty instance rather than cleared in place, so
        /// lists handed out earlier keep their contents; CommittedPurchasedSeats is not reset here.
        /// </summary>
        public override void Clear()
        {
            SelectedBags = new List<List<PassengerSsrAvailability>>();
            DeselectedBags = new List<List<PassengerSsrAvailability>>();
            PurchasedBags = new List<List<PassengerSsrAvailability>>();
            PreviouslyPurchasedBags = new List<List<PassengerSsrAvailability>>();
            SsrAvailability = new SsrAvailability();
            PurchasedSSRS = new List<PassengerSSR>();
            SelectedSeats = new List<PassengerSeat>();
            AssignedSeats = new AssignedSeats();
            PreviouslyAssignedSeats = new List<PassengerSeat>();
            UnassignedSeats = new List<PassengerSeat>();
            SeatMaps = new List<SeatMap>();
            UpgradeCabinAvailability = new List<DllCode.MobileServices.DotRezApi.Models.UpgradeSegment>();
        }

        public virtual void AddToPreviouslyAssignedSeats(List<PassengerSeat> paxSeats)
        {
            foreach (var paxSeat in paxSeats)
            {
                AddToPreviouslyAssignedSeats(paxSeat);
            }
        }

		/// <summary>
		/// The seat is added only if no existing entry matches on passenger key, unit designator,
		/// unit key and both stations, so calling this twice with the same seat stores it once.
		/// </summary>
		public virtual void AddToPreviouslyAssignedSeats(PassengerSeat paxSeat)
		{
			var ps = PreviouslyAssignedSeats.Find(x => x.PassengerKey == paxSeat.PassengerKey
			                                              && x.UnitDesignator == paxSeat.UnitDesignator
			                                              && x.UnitKey == paxSeat.UnitKey
			                                              && x.ArrivalStation == paxSeat.ArrivalStation
			                                              && x.DepartureStation == paxSeat.DepartureStation);
            if (ps == null)
            {
                PreviouslyAssignedSeats.Add(paxSeat);
            }
        }

        /// <summary>
        /// Searches every journey's SSRs in order and returns the first whose code matches; returns
        /// null when the availability or its journey list is null or empty, or when no SSR matches.
        /// </summary>
        public virtual SsrDetail GetSsrDetail(string ssrCode)
        {
            var ssrDetail = SsrAvailability?.JourneySsrs?.Count > 0
                ? SsrAvailability?.JourneySsrs?.SelectMany(x => x.Ssrs)?.FirstOrDefault(y => y.SsrCode == ssrCode)
                : null;
            return ssrDetail;
        }

        /// <summary>
        /// For each journey index j of the price summary, removes from PurchasedBags[j] every entry
        /// whose passenger appears in DeselectedBags[j], then replaces any entry for each selected
        /// bag's passenger with that bag. For example, purchased [A1, B1] with deselected [B] and
        /// selected [A2] becomes [A2].
        /// </summary>
        public virtual void UpdatePurchasedBags()
        {
            for (var jCntr = 0; jCntr < BookingManager.Instance.PriceSummary.Journeys.Count; jCntr++)
            {
                if (BookingManager.Instance.ShoppingCart.BagsAdded == null)
                {
                    BookingManager.Instance.ShoppingCart.BagsAdded = new List<List<PassengerSsrAvailability>>();
                }

                // Removal runs only when both DeselectedBags and PurchasedBags have at least one
                // journey list.
                if (Instance.DeselectedBags?.Count > 0)
                {
                    if (Instance.PurchasedBags?.Count > 0)
                    {
                        foreach (var deselectedBag in Instance.DeselectedBags[jCntr])
                        {
                            Instance.PurchasedBags?[jCntr].RemoveAll(o => o.PassengerKey == deselectedBag.PassengerKey);
                        }
                    }
                }

                if (Instance.SelectedBags?.Count > 0)
                {
                    var journeyCabins = new List<PassengerSsrAvailability>();
                    // journeyCabins is the same list object as PurchasedBags[jCntr], so the
                    // removals and adds below change PurchasedBags directly.
                    journeyCabins = PurchasedBags[jCntr];

                    foreach (var selectedBag in Instance.SelectedBags[jCntr])
                    {
                        var dupCabin = journeyCabins.Find(o => o.PassengerKey == selectedBag.PassengerKey);
                        if (dupCabin != null)
                        {
                            journeyCabins.Remove(dupCabin);
                        }

                        journeyCabins.Add(selectedBag);
                    }

                    // Pads BagsAdded with empty lists until it has one entry per journey, so index
                    // jCntr can be written; for example, 2 journeys and 0 entries adds 2 empty
                    // lists.
                    var journeyCount = BookingManager.Instance.PriceSummary.Journeys.Count;
                    var bagsCount = BookingManager.Instance.ShoppingCart.BagsAdded.Count;
                    if(journeyCount > bagsCount)
                    {
                        var diffCount = journeyCount - bagsCount;
                        for(var jCntr1 = 0; jCntr1 < diffCount; jCntr1++)
                        {
                            BookingManager.Instance.ShoppingCart.BagsAdded.Add(new List<PassengerSsrAvailability>());
                        }
                    }
                    // The cart and PurchasedBags now refer to the same list object for this
                    // journey, so later changes to one show in the other.
                    BookingManager.Instance.ShoppingCart.BagsAdded[jCntr] = journeyCabins;
                    PurchasedBags[jCntr] = journeyCabins;
                }
            }
        }

        /// <summary>
        /// Returns an empty list when no check-in journey has a SellKey equal to journeyKey. isSell
        /// picks the lookup based on offered availability; otherwise count limits how many SSRs
        /// already booked on each segment are used.
        /// </summary>
        public virtual List<string> GetSegmentSsrKeysByPassenger(string passengerKey, string journeyKey, string ssrCode, bool isSell = true, int count = 0)
        {
            var segmentKeys = new List<string>();
            var journey = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault(x => x.Journey.SellKey == journeyKey)?.Journey;
            if (journey == null)
            {
                return segmentKeys;
            }

            segmentKeys = isSell
                ? getSegmentSsrKeysByPassenger(journey, ssrCode, passengerKey, SsrAvailability)
                : getSegmentSsrKeysByPassenger(journey, ssrCode, passengerKey, count);

            return segmentKeys;
        }

        /// <summary>
        /// For each segment, finds the availability entry with the same origin and destination,
        /// then adds the key of every passenger-availability entry with this passenger and code.
        /// Returns an empty list when the segments, the code or the segment availability are
        /// missing.
        /// </summary>
        List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey, SsrAvailability ssrAvailability)
        {
            var segmentKeys = new List<string>();
            if (journey?.Segments?.Items == null || string.IsNullOrEmpty(ssrCode) || ssrAvailability?.SegmentSsrs == null)
            {
                return segmentKeys;
            }

            foreach (var segment in journey.Segments.Items)
            {
                var ssrs = ssrAvailability.SegmentSsrs?.FirstOrDefault(x => x.SegmentDetails.Origin == segment.Origin && x.SegmentDetails.Destination == segment.Destination)
                    ?.Ssrs?.SelectMany(x => x.PassengersAvailability)?.Where(x => x.Value.PassengerKey == passengerKey && x.Value.SsrCode == ssrCode);
                if (ssrs != null)
                {
                    foreach (var ssr in ssrs)
                    {
                        segmentKeys.Add(ssr.Value.SsrKey);
                    }
                }
            }
            return segmentKeys;
        }

        /// <summary>
        /// For each segment, reverses the passenger's SSRs, keeps those with the code, takes the
        /// first count of them, and adds each key once per unit of its Count. For example, SSRs [k1
        /// with Count 1, k2 with Count 2] and count 1 give k2, k2. Segments without this passenger
        /// are skipped.
        /// </summary>
        List<string> getSegmentSsrKeysByPassenger(Journey journey, string ssrCode, string passengerKey, int count)
        {
            var segmentKeys = new List<string>();
            if (journey?.Segments?.Items == null || string.IsNullOrEmpty(ssrCode) || count <= 0)
            {
                return segmentKeys;
            }

            foreach (var segment in journey.Segments.Items)
            {
                var ssrs = segment.PassengerSegments?.FirstOrDefault(x => x.PassengerKey == passengerKey)?.Ssrs?.Reverse()?.Where(x => x.SsrCode == ssrCode)?.Take(count);
                if (ssrs == null)
                {
                    continue;
                }

                foreach (var ssr in ssrs)
                {
                    for (var i = 0; i < ssr.Count; i++)
                    {
                        segmentKeys.Add(ssr.SsrKey);
                    }
                }
            }
            return segmentKeys;
        }

        /// <summary>
        /// Reports failure without calling the service when the booking has no check-in journeys.
        /// </summary>
        public virtual async Task<Result> AutoAssignSeats()
        {
            if (BookingManager.Instance.BookingDetail?.CheckInJourneys == null || BookingManager.Instance.BookingDetail?.CheckInJourneys.Count == 0)
            {
                return new Result { DidSucceed = false };
            }

            return await SeatMapService.Instance.AutoAssignSeats();
        }

        /// <summary>
        /// A null or empty segment list counts as success, and the service is not called.
        /// </summary>
        public virtual async Task<Result> AutoAssignSeatsBySegment(List<string> segmentKeys, string primaryPassengerKey, bool waiveFees = false)
        {
            if (segmentKeys == null || segmentKeys.Count == 0)
            {
                return new Result { DidSucceed = true };
            }

            return await SeatMapService.Instance.AutoAssignSeatsBySegments(segmentKeys, primaryPassengerKey, waiveFees);
        }
    }
}
