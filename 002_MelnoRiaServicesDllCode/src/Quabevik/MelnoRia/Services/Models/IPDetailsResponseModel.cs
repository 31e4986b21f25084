namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Location of the device's address.
    /// </summary>
    public class IPDetailsResponseModel
    {

        public string city { get; set; }

        public string country { get; set; }
    }
}
