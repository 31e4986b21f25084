namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Request to upgrade the booking in state.
    /// </summary>
    public partial class TripUpgradeBaseRequest
    {
    }
}
