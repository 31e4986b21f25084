/*
 * Shopping cart view model for managing a booking that never lists the passengers.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage
{
    public class ManageShoppingCartViewModel : ShoppingCartViewModel
    {
        public ManageShoppingCartViewModel() : base() { }

        public override bool ShouldShowPassengers()
        {
            return false;
        }
    }
}
