/*
 * Picks the fare amount for a booking currency from a set of region fees, falling back to a
 * currency conversion when no usable amount is found. It depends on the resource service for
 * converting amounts and for looking up per-currency rounding factors. It assigns that service to
 * the shared _goResourceService field before using it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileServices;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Xamarin.Forms;
using RegionFee = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.RegionFee;
using RegionRate = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.RegionRate;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoSearchViewModel : SearchViewModel, IGoSearchViewModel
    {
        /// <summary>
        /// Returns a new RegionRate when nothing applies; any exception is reported and the rate
        /// built so far is returned instead of being thrown.
        /// </summary>
        public async Task<RegionRate> GetFareForRegionRate(IEnumerable<RegionFee> regionFees, string bookingCurrency)
        {
            var regionRate = new RegionRate();
            try
            {
                // A fee counts as active when its DiscontinueDate is null or later than the
                // current local time; with no active fees the empty default rate is returned.
                if (regionFees.Where(e => e.DiscontinueDate > DateTime.Now || e.DiscontinueDate == null).ToList() is List<RegionFee> allRegionFees1 && allRegionFees1.Any())
                {
                    // When several active fees list the booking currency, the last match in
                    // iteration order wins.
                    foreach (var fees in allRegionFees1)
                        foreach (var regionfee in fees.RegionRates)
                            if (regionfee.CurrencyCode == bookingCurrency)
                                regionRate = regionfee;

                    // A zero amount covers both no match (the default rate) and a match priced at
                    // zero, and either triggers the fallback.
                    if (regionRate?.RateAmount == 0 && allRegionFees1?.Count > 0)
                    {
                        // The fallback uses only the last active fee: its default currency and its
                        // own rate list.
                        var sourceCurreny = allRegionFees1.LastOrDefault().DefaultCurrencyCode;
                        var allRegionRates = allRegionFees1.LastOrDefault().RegionRates;
                        if (allRegionRates != null && allRegionRates.Count > 0)
                            foreach (var rateCurrency in allRegionRates)
                                if (rateCurrency.CurrencyCode == sourceCurreny)
                                {
                                    // The service is resolved here, so both branches below rely on
                                    // this assignment.
                                    _goResourceService = DependencyService.Get<IGoResourceService>();

                                    // The comparison ignores case; when either code is empty, the
                                    // amount is rounded as is rather than converted.
                                    if (!string.IsNullOrEmpty(sourceCurreny) && !string.IsNullOrEmpty(bookingCurrency) && sourceCurreny?.ToLower() != bookingCurrency?.ToLower())
                                    {
                                        var currencyResult = await _goResourceService.CurrencryConverterForRegionRate(rateCurrency.RateAmount, sourceCurreny, bookingCurrency);
                                        // If conversion fails, RateAmount is left at zero.
                                        if (currencyResult?.DidSucceed == true)
                                        {
                                            decimal factor = 0;
                                            CurrencyConverterModel currencyModel = currencyResult.ResponseObject;

                                            if (currencyModel != null)
                                            {
                                                // When the rounding factor can't be fetched, factor
                                                // stays 0 and is still passed to Round.
                                                var currencyFactorResult = await _goResourceService.CurrencyRoundFactor(bookingCurrency);

                                                if (currencyFactorResult?.DidSucceed == true)
                                                {
                                                    var currencyFactorModel = currencyFactorResult.ResponseObject;
                                                    factor = (decimal)currencyFactorModel.roundFactor;
                                                }

                                                // Example: a USD rate of 10 with booking currency
                                                // GBP is converted to GBP, then rounded using the
                                                // GBP factor.
                                                regionRate.RateAmount = (double)Round((decimal)currencyModel.convertedAmount, factor);
                                            }
                                            currencyModel = null;
                                        }
                                    }
                                    else
                                    {
                                        // Same currency, so the default-currency amount only needs
                                        // rounding for the booking currency.
                                        decimal factor = 0;
                                        var currencyFactorResult = await _goResourceService.CurrencyRoundFactor(bookingCurrency);
                                        if (currencyFactorResult?.DidSucceed == true)
                                        {
                                            var currencyFactorModel = currencyFactorResult.ResponseObject;
                                            factor = (decimal)currencyFactorModel.roundFactor;
                                        }
                                        regionRate.RateAmount = (double)Round((decimal)rateCurrency.RateAmount, factor);
                                    }
                                }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged rather than rethrown, so callers can't tell an error from a
                // zero fare.
                GoAppCenter.Instance.SendException(e);
            }

            return regionRate;
        }
    }
}
