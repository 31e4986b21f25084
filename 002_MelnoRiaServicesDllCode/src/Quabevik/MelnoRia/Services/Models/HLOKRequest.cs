namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The health declaration (HLOK) form filled at check-in, kept until the boarding pass step
    /// sends it; its pnr is emptied once sent.
    /// </summary>
    public static class HLOKRequest
    {
        public static G8PassengerAddressRequest Instance { get; set; }
    }
}
