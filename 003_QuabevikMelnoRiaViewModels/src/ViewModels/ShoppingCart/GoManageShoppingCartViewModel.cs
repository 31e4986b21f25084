/*
 * A cart view model that turns off the convenience fee and passes false to
 * GoShoppingCartViewModel's constructor.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart
{
    public class GoManageShoppingCartViewModel : GoShoppingCartViewModel
    {
        public override bool ShouldIncludeConvenienceFee => false;

        public GoManageShoppingCartViewModel() : base(false)
        {
        }
    }
}
