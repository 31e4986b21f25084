namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Class PriceSummary.
    /// </summary>
    public class PriceSummary
    {
        /// <summary>
        /// Gets or sets the balance due.
        /// </summary>
        /// <value>The balance due.</value>
        public decimal BalanceDue { get; set; }

        /// <summary>
        /// Gets or sets the fare total.
        /// </summary>
        /// <value>The fare total.</value>
        public decimal FareTotal { get; set; }

        /// <summary>
        /// Gets or sets the booking currency.
        /// </summary>
        /// <value>The booking currency.</value>
        public string BookingCurrency { get; set; }

        /// <summary>
        /// Gets or sets the fare total tax.
        /// </summary>
        /// <value>The fare total tax.</value>
        public decimal FareTotalTax { get; set; }

        /// <summary>
        /// Gets or sets the fare taxes and fees.
        /// </summary>
        /// <value>The fare taxes and fees.</value>
        public decimal FareTaxesAndFees { get; set; }

        /// <summary>
        /// Gets or sets the special services taxes.
        /// </summary>
        /// <value>The special services taxes.</value>
        public decimal SpecialServicesTaxes { get; set; }

        /// <summary>
        /// Gets or sets the promotion code.
        /// </summary>
        /// <value>The promotion code.</value>
        public string PromotionCode { get; set; }

        /// <summary>
        /// Gets or sets the journeys.
        /// </summary>
        /// <value>The journeys.</value>
        public System.Collections.Generic.List<Journey> Journeys { get; set; } = new System.Collections.Generic.List<Journey>();
    }
}
