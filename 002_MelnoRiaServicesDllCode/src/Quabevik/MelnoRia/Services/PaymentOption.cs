/*
 * Extends the shared Option model with a card image, card year and card month.
 */
namespace Quabevik.MelnoRia.Services
{
    public class PaymentOption: global::MelnoRia.Services.DllCode.MobileServices.Models.Option
    {
       public string CardImage { get; set; }
        public string CardYear { get; set; }
        public object CardMonth { get; set; }
    }
}
