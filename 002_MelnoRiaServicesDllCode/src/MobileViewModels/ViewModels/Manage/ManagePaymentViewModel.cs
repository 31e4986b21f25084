/*
 * Payment view model for managing a booking that skips collecting address and contact details.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage
{
    public class ManagePaymentViewModel : PaymentViewModel
    {
        public ManagePaymentViewModel() : base()
        {
            ShouldCollectAddressAndContact = false;
        }
    }
}
