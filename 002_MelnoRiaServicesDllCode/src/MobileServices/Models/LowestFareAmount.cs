namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The amounts that make up a lowest fare, as the lowest fare view model shows them.
    /// </summary>
    public class LowestFareAmount
    {
        public decimal FareAmount { get; set; }
        public decimal FarePointAmount { get; set; }
        public decimal TaxesAndFeesAmount { get; set; }
    }
}
