/*
 * Holds one fare's data as a mutable view model. Most members are plain auto-properties. Key
 * forwards to FareKey, and Fare picks out the adult passenger fare from PassengerFares.
 */
using System.Linq;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using System;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels 
{
    public class FareViewModel : BaseViewModel,IFareViewModel
    {
        public FareViewModel() : base(false, false)
        {
        }

        public virtual string CarrierCode { get; set; }
        public  virtual  string ClassOfService { get; set; }
        public virtual string ClassType { get; set; }
        public virtual bool DisableFare { get; set; }
        public virtual FareApplicationType FareApplicationType { get; set; }
        public virtual string FareBasisCode { get; set; }
        public virtual string FareClassOfService { get; set; }
        public virtual int FareSequence { get; set; }
        public virtual FareStatus FareStatus { get; set; }
        public virtual InboundOutbound InboundOutbound { get; set; }
        public virtual bool IsAllotmentMarkerFare { get; set; }
        public virtual bool IsSumOfSector { get; set; }
        [Obsolete("Use FareKey Instead")]
        public virtual string Key { get => FareKey; set => FareKey = value; }
        public virtual string FareKey { get; set; }
        public virtual string OriginalClassOfService { get; set; }
        /// <summary>
        /// Starts as an empty list, so Fare and callers can enumerate a new instance without a null
        /// check, though a setter can still assign null.
        /// </summary>
        public virtual  List<IPassengerFareViewModel> PassengerFares { get; set; } = new List<IPassengerFareViewModel>();
        public virtual string ProductClass { get; set; }
        public virtual int RemainingSeats { get; set; }
        public virtual  string RuleNumber { get; set; }
        public virtual string RuleTariff { get; set; }
        public virtual string SellKey { get; set; }
        public virtual  string TravelClassCode { get; set; }
        public virtual string XRefClassOfService { get; set; }
        /// <summary>
        /// Unlike PassengerFares, this has no initializer and starts as null.
        /// </summary>
        public virtual Dictionary<string, ISimpleFareViewModel> Fares { get; set; }
        /// <summary>
        /// Returns the first entry whose PassengerType equals "ADT" by case-sensitive comparison,
        /// and null if the list is null, empty or has no match.
        /// </summary>
        public virtual IPassengerFareViewModel Fare => PassengerFares?.FirstOrDefault(x => x.PassengerType == "ADT");

        public override string ToString()
        {
            // Returns null when SellKey has not been set.
            return SellKey;
        }
    }
}
