namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Records what happened to a bank promotion code on a booking.
    /// </summary>
    public class TrackPromoPayload
    {
        public long requestId { get; set; }

        public string recordLocator { get; set; }

        public string promoCode { get; set; }

        public string accountNumber { get; set; }

        public string loggedInAgentId { get; set; }

        public bool applyPromo { get; set; }

        public bool exitPromo { get; set; }

        public string status { get; set; }

        public string remarks { get; set; }

        public decimal discount { get; set; }
    }
}
