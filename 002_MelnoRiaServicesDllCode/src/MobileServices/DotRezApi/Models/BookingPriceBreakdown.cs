/*
 * Holds a booking's price summary: balances and totals as nullable doubles, plus per-passenger and
 * per-journey breakdowns and their aggregate totals, mapped to JSON keys by attribute. The class
 * has no Validate method. No amount is checked for sign or range, and no nested object is
 * validated through this class.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookingPriceBreakdown
    {
        /// <summary>
        /// Initializes a new instance of the BookingPriceBreakdown class.
        /// </summary>
        public BookingPriceBreakdown()
        {
            // Leaves every amount and breakdown null and skips CustomInit.
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingPriceBreakdown class.
        /// </summary>
        public BookingPriceBreakdown(double? balanceDue = default(double?), double? pointsBalanceDue = default(double?), double? authorizedBalanceDue = default(double?), double? totalAmount = default(double?), double? totalPoints = default(double?), double? totalToCollect = default(double?), double? totalPointsToCollect = default(double?), double? totalCharged = default(double?), PassengerPriceBreakdownBase passengerTotals = default(PassengerPriceBreakdownBase), BookingPriceBreakdownPassengers passengers = default(BookingPriceBreakdownPassengers), JourneyPriceBreakdownBase journeyTotals = default(JourneyPriceBreakdownBase), BookingPriceBreakdownJourneys journeys = default(BookingPriceBreakdownJourneys))
        {
            // All twelve parameters default to null; a call with no arguments binds to the
            // parameterless constructor instead.
            BalanceDue = balanceDue;
            PointsBalanceDue = pointsBalanceDue;
            AuthorizedBalanceDue = authorizedBalanceDue;
            TotalAmount = totalAmount;
            TotalPoints = totalPoints;
            TotalToCollect = totalToCollect;
            TotalPointsToCollect = totalPointsToCollect;
            TotalCharged = totalCharged;
            PassengerTotals = passengerTotals;
            Passengers = passengers;
            JourneyTotals = journeyTotals;
            Journeys = journeys;
            // Runs after all assignments, so CustomInit can override the values passed in.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Initializes the POCO.
        /// </summary>
        partial void InitializePoco();

        /// <summary>
        /// Amounts are double?, so null, meaning not supplied, stays distinct from 0.0;
        /// GetValueOrDefault() turns null into 0.
        /// </summary>
        [JsonProperty(PropertyName = "balanceDue")]
        public double? BalanceDue { get; set; }

        [JsonProperty(PropertyName = "pointsBalanceDue")]
        public double? PointsBalanceDue { get; set; }

        [JsonProperty(PropertyName = "authorizedBalanceDue")]
        public double? AuthorizedBalanceDue { get; set; }

        [JsonProperty(PropertyName = "totalAmount")]
        public double? TotalAmount { get; set; }

        [JsonProperty(PropertyName = "totalPoints")]
        public double? TotalPoints { get; set; }

        [JsonProperty(PropertyName = "totalToCollect")]
        public double? TotalToCollect { get; set; }

        [JsonProperty(PropertyName = "totalPointsToCollect")]
        public double? TotalPointsToCollect { get; set; }

        [JsonProperty(PropertyName = "totalCharged")]
        public double? TotalCharged { get; set; }

        [JsonProperty(PropertyName = "passengerTotals")]
        public PassengerPriceBreakdownBase PassengerTotals { get; set; }

        /// <summary>
        /// BookingPriceBreakdownPassengers maps its one property to the literal JSON key "*", so
        /// only an entry under that exact key is read into it. With Json.NET's default settings,
        /// entries under other keys are ignored.
        /// </summary>
        [JsonProperty(PropertyName = "passengers")]
        public BookingPriceBreakdownPassengers Passengers { get; set; }

        [JsonProperty(PropertyName = "journeyTotals")]
        public JourneyPriceBreakdownBase JourneyTotals { get; set; }

        /// <summary>
        /// BookingPriceBreakdownJourneys works the same way, keeping only the "*" entry as a
        /// JourneyPriceBreakdown.
        /// </summary>
        [JsonProperty(PropertyName = "journeys")]
        public BookingPriceBreakdownJourneys Journeys { get; set; }
    }
}
