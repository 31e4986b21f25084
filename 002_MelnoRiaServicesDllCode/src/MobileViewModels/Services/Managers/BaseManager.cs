/*
 * Base for booking managers, holding shared pricing, payment, last-commit and promotion state.
 * BaseClear resets each of these to a fresh instance and then calls the Clear hook for derived
 * managers. Setting a new PriceSummary stamps its booking currency onto every passenger group and
 * broadcasts a change on the main thread.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class BaseManager
    {
        private PriceSummary _priceSummary;

        public BaseManager()
        {
            // BaseClear and the Clear it calls are virtual, so a derived override runs here before
            // that derived class's constructor body.
            BaseClear();
        }

        public virtual PriceBreakdown PriceBreakdown { get; set; }
        public virtual PriceSummary PriceSummary
        {
            get => _priceSummary;
            set
            {
                // Only a different reference triggers any work; assigning the same object again
                // neither restamps currencies nor notifies.
                if (_priceSummary != value)
                {
                    _priceSummary = value;

                    if (_priceSummary != null && _priceSummary.Journeys != null)
                    {
                        foreach (var jResult in _priceSummary.Journeys)
                        {
                            foreach (var paxFacade in jResult.PaxGroups)
                            {
                                // Each pax group takes the summary's booking currency, so all
                                // groups under one summary share a single currency.
                                paxFacade.Currency = _priceSummary.BookingCurrency;
                            }
                        }
                    }

                    NotifyPriceSummaryChanged();
                }
            }
        }
        public virtual PaymentFactoryModel PaymentFactoryModel { get; set; }
        public virtual PostCommit LastPostCommit { get; set; }
        public virtual PromotionCodeModel PromotionCode { get; set; } = new PromotionCodeModel();

        public virtual void BaseClear()
        {
            PriceBreakdown = new PriceBreakdown();
            // A fresh instance always differs from the previous one, so every reset also sends a
            // price-summary notification.
            PriceSummary = new PriceSummary();
            PaymentFactoryModel = new PaymentFactoryModel();
            LastPostCommit = new PostCommit();
            PromotionCode = new PromotionCodeModel();
            Clear();
        }

        public virtual void Clear()
        {
        }

        /// <summary>
        /// Loads the signed-in member's refreshment preferences from the server.
        /// </summary>
        public virtual async Task<PreferenceListResult> GetAllPrefrenceRefreshmentList()
        {
            var refreshmentList = await DependencyService.Get<IGoResourceService>().GetRefreshmentList();
            // Success is true only when the response, its data and its preference list are all
            // non-null; otherwise nothing is added.
            var result = new PreferenceListResult { Success = refreshmentList?.data?.preference != null };
            if (result.Success)
            {
                result.T.Add(new PreferenceList { Data = new ObservableCollection<Preference>(refreshmentList.data.preference) });
            }

            return result;
        }

        protected virtual void NotifyPriceSummaryChanged()
        {
            // Subscribers listening on the PRICESUMMARY topic receive this with the manager as
            // sender, dispatched to the main thread.
            MessagingCenterWrapper.SendOnMainThread(this, Constants.Topics.PRICESUMMARY);
        }
    }
}
