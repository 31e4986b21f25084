namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A seat picked for a passenger, with the journey and segment it belongs to.
    /// </summary>
    public class GoPassengerSeat : global::MelnoRia.Services.DllCode.MobileServices.Models.PassengerSeat
    {
        public int JourneyIndex { get; set; }

        public int SegmentIndex { get; set; }

        public string JourneyKey { get; set; }

        public string SegmentKey { get; set; }
    }
}
