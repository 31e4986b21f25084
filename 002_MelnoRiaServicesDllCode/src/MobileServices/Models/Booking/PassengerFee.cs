/*
 * Plain data holder for one passenger fee: its key and codes, its fee type, a flight reference
 * string and the service charges that belong to it.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking
{
    /// <summary>
    /// A fee charged to a passenger, with its charges.
    /// </summary>
    public class PassengerFee
    {
        public string Key { get; set; }
        public string Code { get; set; }
        public string SsrCode { get; set; }
        public FeeType Type { get; set; }
        public string FlightReference { get; set; }
        /// <summary>
        /// Not initialised here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<ServiceCharge> ServiceCharges { get; set; }
    }
}
