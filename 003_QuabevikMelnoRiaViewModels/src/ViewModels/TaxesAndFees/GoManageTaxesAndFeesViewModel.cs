/*
 * A taxes-and-fees view model that reports that no convenience fee should be included.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels.TaxesAndFees
{
    public class GoManageTaxesAndFeesViewModel : GoTaxesAndFeesViewModel
    {
        public override bool ShouldIncludeConvenienceFee => false;
    }
}
