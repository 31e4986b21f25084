namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Represents dates for Multi Date View
    /// </summary>
    public class Trip
    {
        /// <summary>
        /// Gets or sets the destination.
        /// </summary>
        /// <value>The destination.</value>
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        /// <value>The origin.</value>
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets the flight dates.
        /// </summary>
        /// <value>The flight dates.</value>
        public System.Collections.Generic.List<FlightDate> FlightDates { get; set; } = new System.Collections.Generic.List<FlightDate>();
    }
}
