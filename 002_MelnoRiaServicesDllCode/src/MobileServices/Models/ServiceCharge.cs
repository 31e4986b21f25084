namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A charge as the app models read it; the booking model's service charge.
    /// </summary>
    public class ServiceCharge : Booking.nsk.ServiceCharge
    {
    }
}
