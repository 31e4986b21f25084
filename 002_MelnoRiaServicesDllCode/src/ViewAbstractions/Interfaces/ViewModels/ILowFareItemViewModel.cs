/*
 * Contract for one low-fare entry on a route and date: a lowest fare amount model, taxes and fees,
 * and the underlying ILowFare list.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Collections.Generic;
    using MobileServices.Models.Interfaces.Models;

    public interface ILowFareItemViewModel
    {
        ILowestFareAmountViewModel LowestFareAmount { get; set; }
        DateTime DepartureDate { get; set; }

        string Destination { get; set; }

        /// <summary>
        /// Read-only here, while ILowestFareAmountViewModel has a settable FareAmount.
        /// </summary>
        decimal FareAmount { get; }

        decimal TaxesAndFeesAmount { get; set; }
        string Origin { get; set; }

        List<ILowFare> LowFares { get; set; }
    }
}
