/*
 * Registers this class with DependencyService as an ICurrencyConversion and picks a region fee
 * rate in the booking currency. It filters the fees by sale and travel dates and prefers a rate
 * already held in that currency. Otherwise it asks IGoResourceService to convert a fee's
 * default-currency rate, trying the fees in order until one succeeds.
 */
[assembly: Xamarin.Forms.Dependency(typeof(MelnoRia.Services.DllCode.Models.ECommerceObjects.RegionFeeCurrencyConversion))]

namespace MelnoRia.Services.DllCode.Models.ECommerceObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
    using Quabevik.MelnoRia.Services.Helpers;
    using Quabevik.MelnoRia.Services.Interfaces;
    using Xamarin.Forms;

    /// <summary>
    /// Converts region fees through the server's currency converter (IGoResourceService).
    /// </summary>
    public class RegionFeeCurrencyConversion : ICurrencyConversion
    {
        /// <summary>
        /// Among the fees on sale at the booking date and valid for the flight date, gives the
        /// rate in the booking currency; else the first fee's default-currency rate converted
        /// into it. An empty rate when none applies.
        /// </summary>
        public async Task<RegionRate> ConvertCurrency(List<RegionFee> regionFees, string fromStation, string toStation, DateTime bookingDate, DateTime departureDate, DateTime arrivalDate, DateTime flightDate, string valueCarrier, FeeParams feeParams, string bookingCurrency)
        {
            try
            {
                // Null dates are open bounds. Starts are inclusive and ends exclusive, so a fee
                // discontinued on the booking date itself no longer applies. A null fee list gives
                // no fees.
                var validFees = (regionFees ?? new List<RegionFee>()).Where(f =>
                    (f.ReleaseDate == null || f.ReleaseDate <= bookingDate) && (f.DiscontinueDate == null || f.DiscontinueDate > bookingDate) &&
                    (f.TravelReleaseDate == null || f.TravelReleaseDate <= flightDate) && (f.TravelDiscontinueDate == null || f.TravelDiscontinueDate > flightDate)).ToList();

                // Searches the rates of all valid fees in list order, ignoring case, and returns
                // the first one in bookingCurrency without conversion.
                var bookingRate = validFees.SelectMany(f => f.RegionRates ?? new List<RegionRate>())
                    .FirstOrDefault(r => string.Equals(r.CurrencyCode, bookingCurrency, StringComparison.OrdinalIgnoreCase));
                if (bookingRate != null)
                {
                    return bookingRate;
                }

                foreach (var fee in validFees)
                {
                    var sourceRate = fee.RegionRates?.FirstOrDefault(r => string.Equals(r.CurrencyCode, fee.DefaultCurrencyCode, StringComparison.OrdinalIgnoreCase));
                    // A fee without a default-currency rate or amount is skipped.
                    if (sourceRate?.RateAmount == null)
                    {
                        continue;
                    }

                    var converted = await DependencyService.Get<IGoResourceService>().CurrencryConverterForRegionRate(sourceRate.RateAmount, fee.DefaultCurrencyCode, bookingCurrency);
                    // A failed or empty conversion moves on to the next fee. The first success
                    // keeps the source rate's region, ids and type with the converted amount.
                    // Example: booking in USD, fee A holds only EUR and its conversion fails, so
                    // fee B is tried next.
                    if (converted?.DidSucceed == true && converted.ResponseObject != null)
                    {
                        return new RegionRate(sourceRate.RegionCode, bookingCurrency, converted.ResponseObject.convertedAmount, sourceRate.RegionFeeId, sourceRate.RegionRateId, sourceRate.RegionType);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported to GoAppCenter and ends in the empty rate below.
                GoAppCenter.Instance.SendException(ex);
            }

            return new RegionRate();
        }
    }
}
