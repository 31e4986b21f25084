using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using SQLite;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A payment method the app offers, by its reservation system code.
    /// </summary>
    public class PaymentTag
    {
        [PrimaryKey]
        public string PaymentMethodCode { get; set; }

        public string Name { get; set; }

        public PaymentMethodType PaymentMethodType { get; set; }
    }
}
