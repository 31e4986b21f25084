/*
 * Per-passenger state on one segment: status codes, baggage allowance and its weight unit,
 * boarding sequence, lift and overbook status, dates, and two points of sale. Collections hold the
 * seats, SSRs, tickets, segment bags and scores. Tickets, bags and scores each carry their own
 * PassengerKey. BoardingPassDetail holds the text printed on the pass. The dates are nullable,
 * while the allowance, flags and enums take default values when absent.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
    public class PassengerSegment
    {
        public string ActionStatusCode { get; set; }
        public string PassengerKey { get; set; }
        public DateTime? ActivityDate { get; set; }
        public bool BaggageAllowanceUsed { get; set; }
        /// <summary>
        /// The allowance is a short, and its unit comes from BaggageAllowanceWeightType.
        /// </summary>
        public short BaggageAllowanceWeight { get; set; }
        public WeightType BaggageAllowanceWeightType { get; set; }
        public string BoardingSequence { get; set; }
        public DateTime? CreatedDate { get; set; }
        public LiftStatus LiftStatus { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public OverbookIndicatorTypes OverBookIndicator { get; set; }
        public DateTime? PriorityDate { get; set; }
        public bool TimeChanged { get; set; }
        public string VerifiedTravelDocs { get; set; }
        public PointOfSale SourcePointOfSale { get; set; }
        public PointOfSale PointOfSale { get; set; }
        public IEnumerable<PassengerSeat> Seats { get; set; }
        public IEnumerable<PassengerSsr> Ssrs { get; set; }
        public IEnumerable<Ticket> Tickets { get; set; }
        public IEnumerable<PassengerSegmentBag> Bags { get; set; }
        public IEnumerable<PassengerScore> Scores { get; set; }
        public PassengerBoardingPassDetail BoardingPassDetail { get; set; }
        public bool HasInfant { get; set; }
    }
}
