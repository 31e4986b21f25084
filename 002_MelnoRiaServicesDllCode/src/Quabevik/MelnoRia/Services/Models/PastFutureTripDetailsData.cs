namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// One booking of a member's trip list.
    /// </summary>
    public class PastFutureTripDetailsData : SubjourneysDetails
    {
        public int PaymentStatus { get; set; }
    }
}
