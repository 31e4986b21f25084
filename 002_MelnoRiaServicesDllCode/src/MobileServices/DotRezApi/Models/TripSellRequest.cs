namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Request to sell journeys into the booking in state.
    /// </summary>
    public partial class TripSellRequest
    {
    }
}
