namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The device's address as seen from outside.
    /// </summary>
    public class ExternalIPAddressModel
    {
        public string Ip { get; set; }
    }
}
