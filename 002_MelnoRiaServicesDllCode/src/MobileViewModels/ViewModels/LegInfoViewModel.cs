using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// Plain data holder for one flight leg. No setter validates or derives anything, so related
    /// values can drift apart unless the code filling them keeps them consistent. Every member is
    /// virtual, so subclasses or proxies may override any of them.
    /// </summary>
    public class LegInfoViewModel : ILegInfoViewModel
    {
        #region  ILegInfoViewModel Implementation

        /// <summary>
        /// This will be the Capacity minus the BookingLock authorization adjustment (Capacity is equal to the aircraft max capacity minus the number of live seats that are "locked" for other markets than the market the flight is currently in)
        /// </summary>
        public virtual short AdjustedCapacity { get; set; }

        /// <summary>
        /// Arrival Terminal
        /// </summary>
        public virtual string ArrivalTerminal
        {
            get; set;
        }

        /// <summary>
        ///  Time Zone adjustment for Arrival Location in hours	
        /// </summary>
        public virtual short ArrvLTV
        {
            get; set;
        }

        /// <summary>
        /// Go Switch BackMoveDay Adjustment in days
        /// </summary>
        public virtual short BackMoveDays
        {
            get; set;
        }

        /// <summary>
        /// Capacity on the flight
        /// </summary>
        public virtual short Capacity
        {
            // AdjustedCapacity is stored on its own and is never computed from this value.
            // Changing Capacity leaves AdjustedCapacity as it was, and the code that sets one must
            // also update the other.
            get; set;
        }

        /// <summary>
        /// True if the passenger is boarding in a different airport but still going to the same destination as before.  
        /// </summary>
        public virtual bool ChangeOfDirection
        {
            get; set;
        }

        /// <summary>
        /// Flag indicating if it's a code-shared flight
        /// </summary>
        public virtual char CodeShareIndicator
        {
            // A char, not a bool. It defaults to '\0', and any character can be stored.
            get; set;
        }

        /// <summary>
        /// Departure Terminal
        /// </summary>
        public virtual string DepartureTerminal
        {
            get; set;
        }

        /// <summary>
        ///  Time Zone adjustment for Departure Location in hours	
        /// </summary>
        public virtual short DeptLTV
        {
            // An offset in whole hours, so half-hour zones cannot be represented. Unset, it stays
            // at 0, which cannot be told apart from a real zero offset.
            get; set;
        }

        /// <summary>
        /// Equipment type code (A320, E76W, etc...)
        /// </summary>
        public virtual string EquipmentType
        {
            // Reference-type members default to null, not an empty string.
            get; set;
        }

        /// <summary>
        /// Variant/Sub-type of equipment.  (Applicable to Embraer only: W with Winglet, P as low profile)
        /// </summary>
        public virtual string EquipmentTypeSuffix
        {
            get; set;
        }

        /// <summary>
        /// True if it's Electronic Ticket available for travel
        /// </summary>
        public virtual bool ETicket
        {
            get; set;
        }

        /// <summary>
        /// Indicates if the section of this flight being traveled is subject to an Irregular Operation (whole or in part)
        /// </summary>
        public virtual bool IROP
        {
            get; set;
        }

        /// <summary>
        /// Internal identifier for the flight,  Ordinal number of this flight leg in the business object's collection.
        /// </summary>
        public virtual short Lid
        {
            // A short, so the ordinal cannot go above 32767.
            get; set;
        }

        /// <summary>
        /// Marketing Airline Code
        /// </summary>
        public virtual string MarketingCode
        {
            get; set;
        }

        /// <summary>
        /// True if the marketing code has been overridden by the fare setup
        /// </summary>
        public virtual bool MarketingOverride
        {
            get; set;
        }

        /// <summary>
        /// Is flight on time.  N= The flight is not on time.  E= The flight has been expected to fly. T= The flight is on time
        /// </summary>
        public virtual char OnTime
        {
            // A char field that defaults to '\0' when unset. That value is not one of N, E or T,
            // so readers should handle it.
            get; set;
        }

        /// <summary>
        /// Airline that operates, if code-sharing, 'Operated by ' text
        /// </summary>
        public virtual string OperatedByText
        {
            get; set;
        }

        /// <summary>
        /// Operating Airline Code
        /// </summary>
        public virtual string OperatingCarrier
        {
            get; set;
        }

        /// <summary>
        /// Operating flight number
        /// </summary>
        public virtual string OperatingFlightNumber
        {
            get; set;
        }

        /// <summary>
        /// Operating op suffix for the flight
        /// </summary>
        public virtual char OperatingOpSuffix
        {
            // Defaults to '\0' when unset, the same as the other char flags.
            get; set;
        }

        /// <summary>
        /// Go Switch OutMoveDay Adjustment in days
        /// </summary>
        public virtual short OutMoveDays
        {
            get; set;
        }

        /// <summary>
        /// Per-Flight Scheduled Arrival (Speed to Axis adjusted) (Actual for completed flights)	
        /// </summary>
        public virtual DateTime PassengerSTA
        {
            // Unset, this stays at DateTime.MinValue. ArrvLTV is not applied to it, so an arrival
            // offset of -5 leaves a stored 14:00 at 14:00.
            get; set;
        }

        /// <summary>
        /// Per-Flight Scheduled Departure (Speed to Axis adjusted) (Actual for completed flights)	
        /// </summary>
        public virtual DateTime PassengerSTD
        {
            // A DateTime that was never set stays at DateTime.MinValue. The Kind is whatever the
            // caller supplied. DeptLTV is not applied here, so adding the offset is up to the
            // reader.
            get; set;
        }

        /// <summary>
        /// Gets or sets the cabin code.
        /// </summary>
        /// <value>The cabin code.</value>
        public virtual string PRBCCode
        {
            get; set;
        }

        /// <summary>
        /// Service Type code from flight schedule file
        /// </summary>
        public virtual char ScheduleServiceType
        {
            get; set;
        }

        /// <summary>
        /// Get the number of seats sold for the specified flight from GAP SP
        /// </summary>
        public virtual short Sold
        {
            // Nothing compares this value with Capacity or AdjustedCapacity, so it can exceed
            // either one. Because it is a short, the range is -32768 to 32767.
            get; set;
        }

        /// <summary>
        /// Flight Status
        /// </summary>
        public virtual LegStatus Status
        {
            get; set;
        }

        /// <summary>
        /// Is the flight subject to any special government approvals.  Data supplied by CBQ
        /// </summary>
        public virtual bool SubjectToGovtApproval
        {
            get; set;
        }
        #endregion
    }
}
