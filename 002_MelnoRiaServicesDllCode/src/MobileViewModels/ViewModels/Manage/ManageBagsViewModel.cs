/*
 * Bag-selection view model for managing an existing booking. Whether it works on one journey or on
 * all of them depends on whether BookingManager holds a ManageBookingJourneyIndex, and the same
 * test picks the next-button label. UpdatePurchasedBags merges the per-journey selected and
 * deselected bags from AncillaryManager into PurchasedBags and records each selected bag in the
 * shopping cart's BagsAdded list. Passengers who already paid for bags on the journey cannot
 * change them.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using System.Collections.Generic;
using System.Linq;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage
{
    public class ManageBagsViewModel : BagsViewModel
    {
        public ManageBagsViewModel(int journeyIndex) : base(journeyIndex) { }

        /// <summary>
        /// Returns false when the passenger key matches any previously purchased bag on this view
        /// model's journey. When that list is empty, every change is allowed.
        /// </summary>
        public override bool ShouldAllowBagChange(string passengerNumber)
        {
            List<PassengerSsrAvailability> alreadyPaidForBags = AncillaryManager.Instance.PreviouslyPurchasedBags[JourneyIndex];

            if (alreadyPaidForBags.Count > 0)
            {
                return !alreadyPaidForBags.FindAll(x => x.PassengerKey.Equals(passengerNumber)).Any();
            }
            return true;
        }

        public override string DetermineNextButtonText(int journeyIndex)
        {
            if (BookingManager.Instance.ManageBookingJourneyIndex != null)
            {
                return ViewAbstractions.AppResources.BtnContinue;
            }
            return base.DetermineNextButtonText(journeyIndex);
        }

        public override bool IsSingleJourneyMode()
        {
            return BookingManager.Instance.ManageBookingJourneyIndex != null;
        }

        public override void UpdatePurchasedBags()
        {
            if (IsSingleJourneyMode())
            {
                // Inserts JourneyIndex empty lists at the front of DeselectedBags and
                // SelectedBags, which shifts the lists held at index 0 up to JourneyIndex so the
                // merge below reads them. For example, with JourneyIndex 2, two empty lists are
                // inserted and the former index-0 lists end up at index 2.
                for (int i = 0; i < JourneyIndex; i++)
                {
                    AncillaryManager.Instance.DeselectedBags.Insert(0, new List<PassengerSsrAvailability>());
                    AncillaryManager.Instance.SelectedBags.Insert(0, new List<PassengerSsrAvailability>());
                }
                updatePurchasedBagsForJourney(JourneyIndex);
            }
            else
            {
                // Walks every journey of the price summary. DeselectedBags, SelectedBags,
                // PurchasedBags and BagsAdded each need an entry at every one of these indexes, or
                // indexing throws.
                for (int i = 0; i < BookingManager.Instance.PriceSummary.Journeys.Count; i++)
                {
                    updatePurchasedBagsForJourney(i);
                }
            }
        }

        /// <summary>
        /// Applies one journey's selection in two steps. First it removes all purchased bags of
        /// passengers with a deselected bag. Then it puts each selected bag in place of that
        /// passenger's first purchased bag.
        /// </summary>
        private void updatePurchasedBagsForJourney(int journeyIndex)
        {
            // remove each deselected bag from PurchasedBags
            foreach (var deselectedBag in AncillaryManager.Instance.DeselectedBags[journeyIndex])
            {
                AncillaryManager.Instance.PurchasedBags[journeyIndex].RemoveAll(o => o.PassengerKey == deselectedBag.PassengerKey);
            }
            // replace any bag of the same passenger in PurchasedBags with the selected bag (avoids duplicates)
            foreach (var selectedBag in AncillaryManager.Instance.SelectedBags[journeyIndex])
            {
                PassengerSsrAvailability purchasedBag =
                  AncillaryManager.Instance.PurchasedBags[journeyIndex].Find(o => o.PassengerKey == selectedBag.PassengerKey);
                if (purchasedBag != null)
                {
                    // remove the existing PurchasedBag of this passenger first
                    AncillaryManager.Instance.PurchasedBags[journeyIndex].Remove(purchasedBag);
                }
                // add selected bag
                AncillaryManager.Instance.PurchasedBags[journeyIndex].Add(selectedBag);
                // BagsAdded is only ever appended to, so it collects every selected bag of each
                // update. ManageHubViewModel checks this list to choose between a save button and
                // a home button.
                BookingManager.Instance.ShoppingCart.BagsAdded[journeyIndex].Add(selectedBag);
            }
        }
    }
}
