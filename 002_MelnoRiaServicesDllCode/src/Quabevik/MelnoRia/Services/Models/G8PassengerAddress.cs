namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A passenger address for the G8 address form: the address plus its type and station.
    /// </summary>
    public class G8PassengerAddress : PassengerAddressRequest
    {
        public string typeCode { get; set; }

        public string stationCode { get; set; }
    }
}
