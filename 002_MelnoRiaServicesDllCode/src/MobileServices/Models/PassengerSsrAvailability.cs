namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// An SSR offered to one passenger: its keys, name and price for that passenger.
    /// </summary>
    public class PassengerSsrAvailability
    {
        public string SsrKey { get; set; }

        public string SsrCode { get; set; }

        public string PassengerKey { get; set; }

        public string DisplayName { get; set; }

        public decimal Price { get; set; }
    }
}
