/*
 * Chooses the shopping cart model for the current flow. NewBooking builds the base cart with false
 * passed to its constructor, CheckIn and Manage build their subclasses, and every other flow
 * throws.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

using System;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.Factories
{
    public class GoShoppingCartViewModelFactory
    {
        public static ShoppingCart.GoShoppingCartViewModel CreateShoppingCartViewModel()
        {
            switch (BookingManager.Instance.Flow)
            {
                // This matches Flows.NewBooking, whereas the page factories match Flows.Booking.
                case BookingManager.Flows.NewBooking:
                    return new ShoppingCart.GoShoppingCartViewModel(false);
                case BookingManager.Flows.CheckIn:
                    return new ShoppingCart.GoCheckInShoppingCartViewModel();
                case BookingManager.Flows.Manage:
                    return new ShoppingCart.GoManageShoppingCartViewModel();
                default:
                    throw new Exception("Flow is not supported in shopping cart.");
            }
        }
    }
}
