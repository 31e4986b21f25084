namespace MelnoRia.Services.DllCode.MobileViewModels.Models.Booking
{
    using System;
    using System.Collections.Generic;
    using MelnoRia.Services.DllCode.MobileServices.Models;
    using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
    using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using Xamarin.Forms;

    /// <summary>
    /// Class Booking.
    /// </summary>
    public class Booking : BaseModel
    {
        /// <summary>
        /// Search dates default to now for departure and one day later for return, taken when the
        /// instance is built.
        /// </summary>
        private DateTime _searchDepartureDate = DateTime.Now;
        private DateTime _searchReturnDate = DateTime.Now.AddDays(1);

        /// <summary>
        /// Gets or sets the minimum allowed search date.
        /// </summary>
        /// <value>The minimum allowed search date.</value>
        public DateTime MinimumAllowedSearchDate { get; private set; } = DateTime.Now;

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>The direction.</value>
        public int Direction { get; set; }

        /// <summary>
        /// Gets or sets the selected origin station to search from.
        /// </summary>
        /// <value>The search origin station.</value>
        public Station SelectedOriginStation { get; set; }

        /// <summary>
        /// Gets or sets the selected destination station to search to.
        /// </summary>
        /// <value>The search destination station.</value>
        public Station SelectedDestinationStation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the search departure date.
        /// </summary>
        /// <value>The search departure date.</value>
        public DateTime SearchDepartureDate
        {
            // Setting the search departure date also overwrites DepartureDate.
            get { return _searchDepartureDate; }
            set
            {
                _searchDepartureDate = value;
                DepartureDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the search return date.
        /// </summary>
        /// <value>The search return date.</value>
        public DateTime SearchReturnDate
        {
            // Setting the search return date also overwrites ReturnDate.
            get { return _searchReturnDate; }
            set
            {
                _searchReturnDate = value;
                ReturnDate = value;
            }
        }

        /// <summary>
        /// Will the app perform a multi date search the next time we hit the search button?
        /// </summary>
        /// <value><c>true</c> if should fetch multi day view; otherwise, <c>false</c>.</value>
        public bool ShouldFetchMultiDayView { get; set; }

        /// <summary>
        /// Gets or sets the child count.
        /// </summary>
        /// <value>The child count.</value>
        public int ChildCount { get; set; }

        /// <summary>
        /// Gets or sets the infant count.
        /// </summary>
        /// <value>The infant count.</value>
        public int InfantCount { get; set; }


        /// <summary>
        /// A plain flag with no logic here; it only holds whatever callers set.
        /// </summary>
        public bool PerformImmediateSearch { get; set; }

        /// <summary>
        /// Gets or sets the departure date.
        /// </summary>
        /// <value>The departure date.</value>
        public DateTime DepartureDate { get; set; } = DateTime.Now;

        /// <summary>
        /// Gets or sets the trip flight type. For now this must be ROUND TRIP or ONE WAY
        /// </summary>
        /// <value>The trip flight type.</value>
        public bool IsRoundTrip { get; set; } = Application.Current?.Resources?.ContainsKey("RoundTripDefault") == true && Application.Current.Resources["RoundTripDefault"]!=null? (bool)Application.Current.Resources["RoundTripDefault"] :false;

        /// <summary>
        /// Gets or sets the return date.
        /// </summary>
        /// <value>The return date.</value>
        public DateTime ReturnDate { get; set; } = DateTime.Now.AddDays(1);

        /// <summary>
        /// Gets or sets the adult count.
        /// </summary>
        /// <value>The adult count.</value>
        public int AdultCount { get; set; } = 1;

        /// <summary>
        /// Fare selections keyed by an int, starting empty.
        /// </summary>
        public Dictionary<int,FlightFareSelection> FlightFares { get; set; } = new Dictionary<int, FlightFareSelection>();

        /// <summary>
        /// Gets or sets the discount code.
        /// </summary>
        /// <value>The discount code.</value>
        public string DiscountCode { get; set; } = string.Empty;

        /// <summary>
        /// The special fare (promo code) applied to the current search, or null.
        /// </summary>
        public SpecialFare SpecialFare { get; set; }

        /// <summary>
        /// Whether the booking needs the EMI-related verification.
        /// </summary>
        public bool EmiRelatedVerification { get; set; }

        /// <summary>
        /// The itinerary being priced: the selected stations and search dates (the return date
        /// for a round trip, else the departure date).
        /// </summary>
        public PriceItinerary PriceSelectedItinerary => new PriceItinerary
        {
            DepartureStation = SelectedOriginStation?.IATACode,
            ArrivalStation = SelectedDestinationStation?.IATACode,
            DepartureDate = DepartureDate,
            ArrivalDate = IsRoundTrip ? ReturnDate : DepartureDate
        };
    }
}
