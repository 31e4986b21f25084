namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Details of one past or future trip as the airline API returns them.
    /// </summary>
    public class PastfutureTrip
    {
    }
}
