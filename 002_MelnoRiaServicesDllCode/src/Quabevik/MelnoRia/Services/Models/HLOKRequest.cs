namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The health declaration (HLOK) form filled at check-in, kept until the boarding pass step
    /// sends it; its pnr is emptied once sent. It starts as an empty form, which the home page clears at start.
    /// </summary>
    public static class HLOKRequest
    {
        public static G8PassengerAddressRequest Instance { get; set; } = new G8PassengerAddressRequest();
    }
}
