/*
 * Reuses the managed-booking taxes-and-fees behaviour unchanged, so the convenience fee is also
 * left out here.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels.TaxesAndFees
{
    public class GoCheckInTaxesAndFeesViewModel : GoManageTaxesAndFeesViewModel
    {
    }
}
