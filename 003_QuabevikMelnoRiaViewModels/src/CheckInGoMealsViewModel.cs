/*
 * Calls the purchased-meal removal helper and then the add helper, both scoped to
 * SsrBoughtFrom.CheckIn, in that order.
 */
using Quabevik.MelnoRia.ViewModels.ViewModels;

namespace Quabevik.MelnoRia.ViewModels
{
    public class CheckInGoMealsViewModel : GoMealsViewModel
    {
        protected override void UpdatePurchasedMealsSegment()
        {
            RemoveItemsFromPurchasedMeals(SsrBoughtFrom.CheckIn);
            AddItemsToPurchasedMeals(SsrBoughtFrom.CheckIn);
        }
    }
}
