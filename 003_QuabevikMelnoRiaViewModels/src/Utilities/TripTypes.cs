namespace Quabevik.MelnoRia.ViewModels.Utilities
{
    /// <summary>
    /// Types of of journey detail strips
    /// </summary>
    public enum TripTypes
    {
        /// <summary>
        /// One Way
        /// </summary>
        Oneway,

        /// <summary>
        /// Round Trip
        /// </summary>
        RoundTrip
    }
}
