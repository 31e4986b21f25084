namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The device's public IP address as an outside service last reported it.
    /// </summary>
    public class IPAddress
    {
        private static IPAddress _instance;

        public static IPAddress Instance => _instance ?? (_instance = new IPAddress());

        public string IPv4Address { get; set; }
    }
}
