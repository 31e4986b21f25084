namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// A segment seats were assigned on, by flight designator.
    /// </summary>
    public class SeatSegmentKey
    {
        public string flightDesignator { get; set; }
    }
}
