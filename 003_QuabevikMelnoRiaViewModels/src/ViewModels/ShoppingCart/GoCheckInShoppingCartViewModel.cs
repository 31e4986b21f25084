/*
 * Reuses GoManageShoppingCartViewModel unchanged, adding no members of its own.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart
{
    public class GoCheckInShoppingCartViewModel : GoManageShoppingCartViewModel
    {
        public GoCheckInShoppingCartViewModel()
        {

        }
    }
}
