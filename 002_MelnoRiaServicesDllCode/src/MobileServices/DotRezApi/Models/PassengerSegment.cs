/*
 * Models one passenger's state on one segment, mapped to JSON by Json.NET. It covers dates,
 * baggage allowance, boarding and lift values, and points of sale. It also holds lists of seats,
 * SSRs, tickets, bags and scores. Validate bounds BaggageAllowanceWeight and VerifiedTravelDocs,
 * then validates each non-null point of sale. It does the same for each non-null element of the
 * five lists, using each element type's own Validate. BoardingPassDetail and SeatPreferences are
 * carried but not validated, and the first broken rule throws Microsoft.Rest.ValidationException.
 */
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;


namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PassengerSegment
    {
        /// <summary>
        /// Initializes a new instance of the PassengerSegment class.
        /// </summary>
        public PassengerSegment()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PassengerSegment class.
        /// </summary>
        public PassengerSegment(string passengerKey = default(string), System.DateTime? activityDate = default(System.DateTime?), bool? baggageAllowanceUsed = default(bool?), int? baggageAllowanceWeight = default(int?), string baggageAllowanceWeightType = default(string), string boardingSequence = default(string), System.DateTime? createdDate = default(System.DateTime?), string liftStatus = default(string), System.DateTime? modifiedDate = default(System.DateTime?), string overBookIndicator = default(string), System.DateTime? priorityDate = default(System.DateTime?), bool? timeChanged = default(bool?), string verifiedTravelDocs = default(string), PointOfSale sourcePointOfSale = default(PointOfSale), PointOfSale pointOfSale = default(PointOfSale), IList<PassengerSeat> seats = default(IList<PassengerSeat>), IList<PassengerSsr> ssrs = default(IList<PassengerSsr>), IList<Ticket> tickets = default(IList<Ticket>), IList<PassengerSegmentBag> bags = default(IList<PassengerSegmentBag>), IList<PassengerScore> scores = default(IList<PassengerScore>), PassengerBoardingPassDetail boardingPassDetail = default(PassengerBoardingPassDetail), bool? hasInfant = default(bool?), SeatPreferences seatPreferences = default(SeatPreferences))
        {
            // Every argument is optional. Lists are stored as the references passed in, so later
            // changes to a caller's list are visible through this object.
            PassengerKey = passengerKey;
            ActivityDate = activityDate;
            BaggageAllowanceUsed = baggageAllowanceUsed;
            BaggageAllowanceWeight = baggageAllowanceWeight;
            BaggageAllowanceWeightType = baggageAllowanceWeightType;
            BoardingSequence = boardingSequence;
            CreatedDate = createdDate;
            LiftStatus = liftStatus;
            ModifiedDate = modifiedDate;
            OverBookIndicator = overBookIndicator;
            PriorityDate = priorityDate;
            TimeChanged = timeChanged;
            VerifiedTravelDocs = verifiedTravelDocs;
            SourcePointOfSale = sourcePointOfSale;
            PointOfSale = pointOfSale;
            Seats = seats;
            Ssrs = ssrs;
            Tickets = tickets;
            Bags = bags;
            Scores = scores;
            BoardingPassDetail = boardingPassDetail;
            HasInfant = hasInfant;
            SeatPreferences = seatPreferences;
        }

        [JsonProperty(PropertyName = "passengerKey")]
        public string PassengerKey { get; set; }

        /// <summary>
        /// The DateTime? fields stay null when the JSON omits them. Validate applies no rule to any
        /// date.
        /// </summary>
        [JsonProperty(PropertyName = "activityDate")]
        public System.DateTime? ActivityDate { get; set; }

        [JsonProperty(PropertyName = "baggageAllowanceUsed")]
        public bool? BaggageAllowanceUsed { get; set; }

        /// <summary>
        /// BaggageAllowanceWeight is nullable. When set, Validate keeps it within 0 to 32767.
        /// </summary>
        [JsonProperty(PropertyName = "baggageAllowanceWeight")]
        public int? BaggageAllowanceWeight { get; set; }

        [JsonProperty(PropertyName = "baggageAllowanceWeightType")]
        public string BaggageAllowanceWeightType { get; set; }

        [JsonProperty(PropertyName = "boardingSequence")]
        public string BoardingSequence { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "liftStatus")]
        public string LiftStatus { get; set; }

        [JsonProperty(PropertyName = "modifiedDate")]
        public System.DateTime? ModifiedDate { get; set; }

        [JsonProperty(PropertyName = "overBookIndicator")]
        public string OverBookIndicator { get; set; }

        [JsonProperty(PropertyName = "priorityDate")]
        public System.DateTime? PriorityDate { get; set; }

        [JsonProperty(PropertyName = "timeChanged")]
        public bool? TimeChanged { get; set; }

        [JsonProperty(PropertyName = "verifiedTravelDocs")]
        public string VerifiedTravelDocs { get; set; }

        [JsonProperty(PropertyName = "sourcePointOfSale")]
        public PointOfSale SourcePointOfSale { get; set; }

        [JsonProperty(PropertyName = "pointOfSale")]
        public PointOfSale PointOfSale { get; set; }

        [JsonProperty(PropertyName = "seats")]
        public IList<PassengerSeat> Seats { get; set; }

        [JsonProperty(PropertyName = "ssrs")]
        public IList<PassengerSsr> Ssrs { get; set; }

        [JsonProperty(PropertyName = "tickets")]
        public IList<Ticket> Tickets { get; set; }

        [JsonProperty(PropertyName = "bags")]
        public IList<PassengerSegmentBag> Bags { get; set; }

        [JsonProperty(PropertyName = "scores")]
        public IList<PassengerScore> Scores { get; set; }

        /// <summary>
        /// BoardingPassDetail is never passed to a Validate call, so any rules its type has are not
        /// applied through a segment.
        /// </summary>
        [JsonProperty(PropertyName = "boardingPassDetail")]
        public PassengerBoardingPassDetail BoardingPassDetail { get; set; }

        [JsonProperty(PropertyName = "hasInfant")]
        public bool? HasInfant { get; set; }

        /// <summary>
        /// SeatPreferences is likewise not validated by this class.
        /// </summary>
        [JsonProperty(PropertyName = "seatPreferences")]
        public SeatPreferences SeatPreferences { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The inclusive range is 0 to 32767, so 32767 passes and 32768 throws
            // InclusiveMaximum. A null weight passes both checks because a lifted comparison with
            // null is false.
            if (BaggageAllowanceWeight > 32767)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "BaggageAllowanceWeight", 32767);
            }
            if (BaggageAllowanceWeight < 0)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "BaggageAllowanceWeight", 0);
            }
            if (VerifiedTravelDocs != null)
            {
                // VerifiedTravelDocs may be up to 44 characters, and null skips the check.
                if (VerifiedTravelDocs.Length > 44)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "VerifiedTravelDocs", 44);
                }
                if (VerifiedTravelDocs.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "VerifiedTravelDocs", 0);
                }
            }
            // SourcePointOfSale is validated before PointOfSale. The rules applied are those of
            // the PointOfSale type.
            if (SourcePointOfSale != null)
            {
                SourcePointOfSale.Validate();
            }
            if (PointOfSale != null)
            {
                PointOfSale.Validate();
            }
            // Each list follows the same pattern: a null list is skipped, null entries are
            // skipped, and an empty list passes. The fixed order Seats, Ssrs, Tickets, Bags,
            // Scores decides which error is reported first when several are bad.
            if (Seats != null)
            {
                foreach (var element in Seats)
                {
                    if (element != null)
                    {
                        // A seat's Validate enforces three-character station codes. One seat whose
                        // ArrivalStation is "AB" fails the whole segment with MinLength.
                        element.Validate();
                    }
                }
            }
            if (Ssrs != null)
            {
                foreach (var element1 in Ssrs)
                {
                    if (element1 != null)
                    {
                        // Each SSR applies its own ranges. For example, an SSR with Count 0 fails
                        // the segment.
                        element1.Validate();
                    }
                }
            }
            if (Tickets != null)
            {
                foreach (var element2 in Tickets)
                {
                    if (element2 != null)
                    {
                        element2.Validate();
                    }
                }
            }
            // Bags require PassengerKey and both station codes. A bag with a null PassengerKey
            // fails the segment with CannotBeNull naming "PassengerKey".
            if (Bags != null)
            {
                foreach (var element3 in Bags)
                {
                    if (element3 != null)
                    {
                        element3.Validate();
                    }
                }
            }
            if (Scores != null)
            {
                // Scores require a GuestValueCode of 1 to 8 characters and a non-negative score.
                foreach (var element4 in Scores)
                {
                    if (element4 != null)
                    {
                        element4.Validate();
                    }
                }
            }
        }
    }
}
