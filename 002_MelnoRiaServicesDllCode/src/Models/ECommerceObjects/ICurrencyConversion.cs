namespace MelnoRia.Services.DllCode.Models.ECommerceObjects
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

    /// <summary>
    /// Gives the rate of region fees in the booking currency.
    /// </summary>
    public interface ICurrencyConversion
    {
        Task<RegionRate> ConvertCurrency(List<RegionFee> regionFees, string fromStation, string toStation, DateTime bookingDate, DateTime departureDate, DateTime arrivalDate, DateTime flightDate, string valueCarrier, FeeParams feeParams, string bookingCurrency);
    }
}
