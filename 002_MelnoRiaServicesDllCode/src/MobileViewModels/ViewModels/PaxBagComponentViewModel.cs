/*
 * Drives a per-passenger bag picker. The available SSRs are filtered to bag codes plus an added
 * no-bags entry, and the picker is filled with name and price labels. The passenger's purchased
 * bag is preselected, and each later selection is reported to the view as a new and a replaced
 * availability. originalSelection, set when purchases change, lets BagSelected tell a real change
 * from a return to the original. Prices are looked up by the view's passenger key and show 0 when
 * missing.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class PaxBagComponentViewModel : IPaxBagComponentViewModel
    {
        public virtual IPaxBagComponent View { get; set; }

        /// <summary>
        /// -1 matches no picker index, so until a purchased bag is found every selection counts as
        /// a change.
        /// </summary>
        private int originalSelection = -1;

        public virtual void BagSelected()
        {
            SsrDetail ssrDetail = (SsrDetail)View.AvailableSSRs[View.BagOptions.SelectedIndex];
            View.BagPrice.Text = $"{ ssrDetail?.PassengersAvailability?[((Passenger)View.Passenger).PassengerKey]?.Price ?? 0 } {View.Currency}";
            // Going back to the original index clears both bags, so nothing is added or removed.
            if (View.BagOptions.SelectedIndex == originalSelection)
            {
                View.SelectedBag = null;
                View.DeselectedBag = null;
                return;
            }
            View.SelectedBag = ssrDetail?.PassengersAvailability?[((Passenger)View.Passenger).PassengerKey];
            // This is null when no original bag has been set.
            View.DeselectedBag = ((SsrDetail)View.OriginalBag)?.PassengersAvailability?[((Passenger)View.Passenger).PassengerKey];
        }

        public virtual void PurchasedBagsChanged()
        {
            // With no purchases, the no-bags entry that FilterSsr appended is preselected. If it
            // is absent, the selection is left as it was.
            if (View.PurchasedBags.Count == 0)
            {
                for (int j = 0; j < View.AvailableSSRs.Count; j++)
                {
                    if (((SsrDetail)View.AvailableSSRs[j]).SsrCode == Constants.SsrNoBagsCode)
                    {
                        originalSelection = j;
                        View.OriginalBag = View.AvailableSSRs[j];
                        View.BagOptions.SelectedIndex = j;
                        View.BagOptions.IsEnabled = View.PickerEnabled;
                        return;
                    }
                }
                return;
            }
            // The break only leaves the inner loop, so when several available SSRs match, the last
            // matching index wins.
            for (int i = 0; i < View.AvailableSSRs.Count; i++)
            {
                for (int k = 0; k < View.PurchasedBags.Count; k++)
                {
                    if (((PassengerSsrAvailability)View.PurchasedBags[k]).SsrCode == ((SsrDetail)View.AvailableSSRs[i]).SsrCode &&
                        ((PassengerSsrAvailability)View.PurchasedBags[k]).PassengerKey.Equals(((Passenger)View.Passenger).PassengerKey))
                    {
                        originalSelection = i;
                        View.OriginalBag = View.AvailableSSRs[i];
                        View.BagOptions.SelectedIndex = i;
                        View.BagOptions.IsEnabled = View.PickerEnabled;
                        break;
                    }
                }
            }
        }

        public virtual object GetNobagsSSR()
        {
            return new SsrDetail
            {
                SsrCode = Constants.SsrNoBagsCode,
                Name = AppResources.NoBagsTxt
            };
        }

        public virtual void InitialisePassengerComponents(object passenger)
        {
            View.PaxName.Text = ((Passenger)passenger).Name.Title + " " +
                                        ((Passenger)passenger).Name.First + " " +
                                        ((Passenger)passenger).Name.Last;
        }

        public virtual void PopulatePicker(List<object> newValue)
        {
            // If the name is "Bag" and the price is 20, the label reads "Bag (20 X)", where X is
            // the view's currency. The no-bags entry has no availability, so it shows 0.
            foreach (SsrDetail ssr in newValue)
            {
                View.BagOptions.Items.Add(ssr.Name + " ("
                  + (ssr?.PassengersAvailability?[((Passenger)View.Passenger).PassengerKey]?.Price ?? 0)
                  + " " + View.Currency + ")");
            }
        }

        public virtual List<object> FilterSsr(List<object> value)
        {
            // The no-bags entry is added after filtering, so it always sits at the last index.
            List<object> list = value.Where(ssr => Constants.BagSSRs.ALLBAGS.Contains(((SsrDetail)ssr).SsrCode)).ToList();
            list.Add(this.GetNobagsSSR());

            return list;
        }
    }
}
