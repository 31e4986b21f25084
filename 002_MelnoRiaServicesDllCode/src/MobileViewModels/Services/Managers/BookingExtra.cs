namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    /// <summary>
    /// An extra service on the booking: its notes, service code, quantity and price.
    /// </summary>
    public class BookingExtra
    {
        public string UserNotes { get; set; }

        public string ServiceCode { get; set; }

        public int Quantity { get; set; }

        public decimal? Price { get; set; }
    }
}
