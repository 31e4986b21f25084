using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.ViewModels.Managers;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Turns a booking's price breakdown into pricing detail rows, one per charge group, each
    /// described by its charge code. The passengers' services total is the sum of their charge
    /// groups listed here, so it is no row of its own. Insurance bought on the booking is a row
    /// of its own, as in the multi-city cart, since the breakdown holds no add-on charges.
    /// </summary>
    public static class PriceBreakdownExtensions
    {
        public static List<PricingDetailItemViewModel> ToPriceItemList(this PriceBreakdown priceBreakdown)
        {
            var items = new List<PricingDetailItemViewModel>();
            if (priceBreakdown == null)
            {
                return items;
            }

            var journeyTotals = priceBreakdown.JourneyTotals;
            if (journeyTotals != null)
            {
                items.Add(new PricingDetailItemViewModel { Key = "PAX", Description = "PAX", AmountDecimal = journeyTotals.TotalAmount });
                items.Add(new PricingDetailItemViewModel { Key = "TAX", Description = "TAX", AmountDecimal = journeyTotals.TotalTax });
                items.Add(new PricingDetailItemViewModel { Key = "DISC", Description = "DISC", AmountDecimal = -journeyTotals.TotalDiscount });
            }

            var totals = priceBreakdown.PassengerTotals;
            if (totals != null)
            {
                addCharge(items, "SSR", totals.SpecialServices);
                addCharge(items, "SEAT", totals.Seats);
                addCharge(items, "UPG", totals.Upgrades);
                addCharge(items, "SPL", totals.Spoilage);
                addCharge(items, "NCHG", totals.NameChanges);
                addCharge(items, "CONV", totals.Convenience);
                addCharge(items, "INFT", totals.Infant);
            }

            var insuranceFee = GoInsuranceManager.Instance.BookingAddOnsInsurance;
            if (insuranceFee != null && insuranceFee.Any())
            {
                items.Add(new PricingDetailItemViewModel
                {
                    Description = DependencyService.Get<IResources>().GetString("PricingDetailInsurance"),
                    AmountDecimal = (decimal)insuranceFee.Sum(iC => iC.Charges.Sum(c => c.Amount))
                });
            }

            return items;
        }

        private static void addCharge(List<PricingDetailItemViewModel> items, string code, ChargeBreakdown charge)
        {
            if (charge != null)
            {
                items.Add(new PricingDetailItemViewModel { Key = code, Description = code, AmountDecimal = (charge.Total ?? 0) + (charge.Taxes ?? 0) });
            }
        }
    }
}
