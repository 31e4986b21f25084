namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The wheelchair SSR asked for a passenger.
    /// </summary>
    public class PassengerWheelChair
    {
        public string PassengerKey { get; set; }

        public string WheelChairCode { get; set; }
    }
}
