using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.TaxesAndFees
{
    /// <summary>
    /// One row of the taxes and fees table; the first row holds the column titles.
    /// </summary>
    public class TaxFeeItemViewModel
    {
        public string Date { get; set; }
        public string Airport { get; set; }
        public string Flight { get; set; }
        public string Code { get; set; }
        public string PaxType { get; set; }
        public string Description { get; set; }
        public string Amount { get; set; }
        public FontAttributes FontAttributes { get; set; } = FontAttributes.None;
        /// <summary>
        /// -1 leaves the label at its default size.
        /// </summary>
        public double FontSize { get; set; } = -1;
    }
}
