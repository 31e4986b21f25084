using System.Collections.Generic;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The search of a multi-city booking: a copy of the booking's search values plus its legs and
    /// the day the availability screen shows.
    /// </summary>
    public class GoBookingModel : global::MelnoRia.Services.DllCode.MobileViewModels.Models.Booking.Booking
    {
        private static GoBookingModel _instance;

        public static GoBookingModel Instance
        {
            get => _instance ?? (_instance = new GoBookingModel());
            set => _instance = value;
        }

        /// <summary>
        /// The legs of the multi-city search, in order; null when the search is not multi-city.
        /// </summary>
        public List<TripPlaces> ListofMultiCity { get; set; }

        /// <summary>
        /// The day the availability screen currently shows.
        /// </summary>
        public IDayViewModel CurrentPage { get; set; }
    }
}
