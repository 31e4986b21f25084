namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// A unit (seat) of a compartment.
    /// </summary>
    public partial class UnitInformation
    {
    }
}
