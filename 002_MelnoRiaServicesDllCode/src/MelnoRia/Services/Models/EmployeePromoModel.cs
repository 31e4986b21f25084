namespace MelnoRia.Services.Models
{
    /// <summary>
    /// The employee promotion of the signed-in member and whether it is applied to the booking.
    /// </summary>
    public class EmployeePromoModel
    {
        public string EmployeePromoCode { get; set; }

        public string BookingPromoCode { get; set; }

        public bool IsPromoApplied { get; set; }
    }
}
