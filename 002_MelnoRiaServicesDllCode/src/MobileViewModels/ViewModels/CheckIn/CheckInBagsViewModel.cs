/*
 * Specializes the manage-bags view model for check-in. It always reports single-journey mode and
 * always shows the continue label. When the bags are updated, it merges the bag choices held at
 * index 0 of AncillaryManager's shared selection lists into the purchased bags of the journey
 * given at construction. Unlike the base merge, it does not record the selected bags in the
 * shopping cart's BagsAdded list.
 */
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn
{
    public class CheckInBagsViewModel : ManageBagsViewModel
    {
        /// <summary>
        /// Copy of the constructor argument, used only as the index into PurchasedBags.
        /// </summary>
        private int _journeyIndex;

        public CheckInBagsViewModel(int journeyIndex) : base(journeyIndex) {
            _journeyIndex = journeyIndex;
        }

        public override string DetermineNextButtonText(int journeyIndex)
        {
            return ViewAbstractions.AppResources.BtnContinue;
        }

        public override bool IsSingleJourneyMode()
        {
            return true;
        }

        public override void UpdatePurchasedBags()
        {
            // remove each deselected bag from PurchasedBags
            foreach (var deselectedBag in AncillaryManager.Instance.DeselectedBags[0])
            {
                // Drops every purchased bag of that passenger, so a passenger with a deselected
                // bag has none left on this journey unless the loop below adds a selected bag
                // back.
                AncillaryManager.Instance.PurchasedBags[_journeyIndex].RemoveAll(o => o.PassengerKey == deselectedBag.PassengerKey);
            }
            // replace any bag of the same passenger in PurchasedBags with the selected bag (avoids duplicates)
            foreach (var selectedBag in AncillaryManager.Instance.SelectedBags[0])
            {
                // Only the first purchased bag found for the passenger is replaced.
                PassengerSsrAvailability purchasedBag =
                  AncillaryManager.Instance.PurchasedBags[_journeyIndex].Find(o => o.PassengerKey == selectedBag.PassengerKey);
                if (purchasedBag != null)
                {
                    // remove the existing PurchasedBag of this passenger first
                    AncillaryManager.Instance.PurchasedBags[_journeyIndex].Remove(purchasedBag);
                }
                // add selected bag
                AncillaryManager.Instance.PurchasedBags[_journeyIndex].Add(selectedBag);

            }
        }
    }
}
