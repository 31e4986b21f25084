namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Answer of the airline API to the passengers' addresses.
    /// </summary>
    public class G8PassengerAddressResponse
    {
        public bool isSuccess { get; set; }
    }
}
