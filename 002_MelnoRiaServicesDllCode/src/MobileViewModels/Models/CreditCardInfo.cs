/*
 * Holds card details for a payment: holder name, number, CVV, card type, and expiry month and year
 * as integers.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class CreditCardInfo
    {
        public string CardholderName { get; set; }

        public string CardNumber { get; set; }

        public string Cvv { get; set; }
        public string CardType { get; set; }

        public int ExpiryMonth { get; set; }

        public int ExpiryYear { get; set; }
    }
}
