/*
 * Contract for one fare offered on a flight: keys, class and fare basis codes, status and flags,
 * remaining seats, per-passenger fares and a string-keyed map of simple fares. Fare is read-only,
 * so implementations derive it rather than callers assigning it.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Collections.Generic;
    using MobileAbstractions.Utilities.Enumerations;
    using Models;
    
    public interface IFareViewModel
    {
        #region Properties
        
        string CarrierCode { get; set; }

        string ClassOfService { get; set; }

        string ClassType { get; set; }

        bool DisableFare { get; set; }

        FareApplicationType FareApplicationType { get; set; }

        string FareBasisCode { get; set; }

        /// <summary>
        /// The class of service the current fare applies to
        /// </summary>
        string FareClassOfService { get; set; }

        /// <summary>
        /// Whether this is the first fare to apply to the market leg
        /// </summary>
        int FareSequence { get; set; }

        FareStatus FareStatus { get; set; }

        InboundOutbound InboundOutbound { get; set; }

        bool IsAllotmentMarkerFare { get; set; }

        bool IsSumOfSector { get; set; }

        string Key { get; set; }

        string FareKey { get; set; }

        string OriginalClassOfService { get; set; }

        List<IPassengerFareViewModel> PassengerFares { get; set; }

        string ProductClass { get; set; }

        int RemainingSeats { get; set; }

        string RuleNumber { get; set; }

        string RuleTariff { get; set; }

        string SellKey { get; set; }

        string TravelClassCode { get; set; }

        string XRefClassOfService { get; set; }

        /// <summary>
        /// Keyed by string; indexing with a missing key throws KeyNotFoundException, so use
        /// TryGetValue when a key may be absent.
        /// </summary>
        Dictionary<string, ISimpleFareViewModel> Fares { get; set; }

        /// <summary>
        /// A single read-only passenger fare, separate from the PassengerFares list;
        /// implementations decide which entry it returns.
        /// </summary>
        IPassengerFareViewModel Fare { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Redeclares ToString; every class already inherits one from object, so this adds no real
        /// obligation for implementers.
        /// </summary>
        string ToString();

        #endregion

    }
}
