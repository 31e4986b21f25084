namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A card the member stored with the payment gateway.
    /// </summary>
    public class StoredCards
    {
        public string cardToken { get; set; }

        public string cardNumber { get; set; }

        public string cardType { get; set; }

        public string nameOnCard { get; set; }

        public string expiry { get; set; }
    }
}
