/*
 * Calls the purchased-meal removal helper and then the add helper, both scoped to
 * SsrBoughtFrom.Manage, in that order.
 */
using Quabevik.MelnoRia.ViewModels.ViewModels;

namespace Quabevik.MelnoRia.ViewModels
{
    public class ManageGoMealsViewModel : GoMealsViewModel
    {
        protected override void UpdatePurchasedMealsSegment()
        {
            RemoveItemsFromPurchasedMeals(SsrBoughtFrom.Manage);
            AddItemsToPurchasedMeals(SsrBoughtFrom.Manage);
        }
    }
}
