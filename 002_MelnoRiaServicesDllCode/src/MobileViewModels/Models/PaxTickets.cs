namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The tickets of the passengers on a segment.
    /// </summary>
    public class PaxTickets
    {
    }
}
