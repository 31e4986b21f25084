using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models.Booking
{
    /// <summary>
    /// Represents a class that is able to track <see cref="BookingDetail"></see> Instances
    /// </summary>
    public class BookingDataModel
    {
        /// <summary>
        /// Gets or sets the collection of booking information that the user has saved.
        /// </summary>
        /// <value>The collection of booking information that the user has saved.</value>
        public List<BookingDetail> BookingData { get; set; } = new List<BookingDetail>();
    }
}
