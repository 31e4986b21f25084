namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A seat bought on the booking, as the airline API lists it.
    /// </summary>
    public class PurchasedSeat
    {
    }
}
